/*
 * Drives the settings screen: music and sound toggles, buttons that open other lists or lock the
 * menu, and a Facebook share flow. Music and sound choices are saved through GlobatData. The share
 * flow is a chain of callbacks. InviteFBFriend shows a blocking layer and starts the SDK if
 * needed. SetInit logs in if needed, and SetInit or LoginCallback then reach OnLoggedIn, which
 * posts a feed story. appRequestCallback hides the layer and may grant a one-time gem reward.
 */
using UnityEngine;
using System.Collections.Generic;
using Facebook;
using Facebook.MiniJSON;

public class sceneCtl_Setting : MonoBehaviour
{
    public GameObject btn_musicOn;
    public GameObject btn_musicOff;
    public GameObject btn_soundOn;
    public GameObject btn_soundOff;

    public GameObject btn_mail;
    public GameObject btn_language;
    public GameObject btn_credit;
    public GameObject btn_return;
    public GameObject btn_resetData;
    public GameObject btn_bar;
    public GameObject btn_rate;
    public GameObject btn_monsterCollect;
    public GameObject btn_worldStory;
    public TweenAlpha btn_panel01;
    public GameObject fbBlockLayer;

    void Awake()
    {
        updateMusicSoundBtn();
    }

    // Use this for initialization
    void Start()
    {
        // A pending transfer notice is shown once and the flag is cleared, so coming back to this
        // screen does not repeat it. The random suffix picks a numbered message key; for example,
        // 2 gives UI_DialogMsg_Transfer02.
        if (GlobatData.gv().isBeenTransfer)
        {
            StartCoroutine(GlobatData.displayMessageDialogDelay(
                Localization.Get("UI_DialogMsg_Transfer0" + GlobatData.rndValue(1, 3).ToString()), 1));
            GlobatData.gv().isBeenTransfer = false;
        }
    }

    // Update is called once per frame
    void Update()
    {
    }

    void pressResetDataBtn(bool sw)
    {
        disableAllBtn(sw);
    }

    /// <summary>
    /// Passing false greys out five main buttons through UIButton.isEnabled but hides the mail,
    /// credit and return buttons entirely; true restores both groups.
    /// </summary>
    public void disableAllBtn(bool sw)
    {
        btn_bar.GetComponent<UIButton>().isEnabled = sw;
        btn_resetData.GetComponent<UIButton>().isEnabled = sw;
        btn_rate.GetComponent<UIButton>().isEnabled = sw;
        btn_worldStory.GetComponent<UIButton>().isEnabled = sw;
        btn_monsterCollect.GetComponent<UIButton>().isEnabled = sw;
        btn_mail.SetActive(sw);
        btn_credit.SetActive(sw);
        btn_return.SetActive(sw);
    }

    public void disableLanguageBtn(bool sw)
    {
        btn_language.SetActive(sw);
    }

    public void displayTypeButton()
    {
        GlobatData.displayMonsterCollect();
    }

    void switchMainBtn(bool sw)
    {
        btn_resetData.GetComponent<UIButton>().isEnabled = sw;
        btn_bar.GetComponent<UIButton>().isEnabled = sw;
        btn_rate.GetComponent<UIButton>().isEnabled = sw;
        btn_monsterCollect.GetComponent<UIButton>().isEnabled = sw;
        btn_worldStory.GetComponent<UIButton>().isEnabled = sw;
    }

    public void displayWSTypeButton()
    {
        GlobatData.displayWorldStoryList();
    }

    public void InviteFBFriend()
    {
        // Disabling the component and showing fbBlockLayer holds the screen while the SDK works;
        // SetInit turns the component back on.
        this.enabled = false;
        fbBlockLayer.SetActive(true);
        // FBInitDone is stored in GlobatData and set in SetInit, so after one successful init,
        // later visits skip FB.Init.
        if (!GlobatData.gv().FBInitDone)
        {
            FB.Init(this.SetInit, this.OnHideUnity);
        }
        else
        {
            SetInit();
        }
    }

    private void SetInit()
    {
        Debug.Log("SetInit");
        GlobatData.gv().FBInitDone = true;
        this.enabled = true; // "enabled" is a property inherited from MonoBehaviour

        // An existing session skips the login dialog. Otherwise, login asks for email and
        // publishing permissions, and LoginCallback continues the flow.
        if (FB.IsLoggedIn)
        {
            Debug.Log("Already logged in");
            OnLoggedIn();
        }
        else
        {
            FB.Login("email,publish_actions", this.LoginCallback);
        }
    }

    private void OnHideUnity(bool isGameShown)
    {
        Debug.Log("OnHideUnity");
        // The SDK calls this when its overlay hides or shows the game. timeScale 0 freezes
        // time-based gameplay while the overlay is up, and 1 resumes it.
        if (!isGameShown)
        {
            // Pause the game - we will need to hide
            Debug.Log("FB lock");
            Time.timeScale = 0;
            fbBlockLayer.SetActive(true);
        }
        else
        {
            // Resume the game - we're getting focus again
            Debug.Log("FB unlock");
            Time.timeScale = 1;
            fbBlockLayer.SetActive(false);
        }
    }

    private void LoginCallback(FBResult result)
    {
        Debug.Log("LoginCallback");
        if (result != null)
        {
            // result.Text is expected to be a JSON object; any other text counts as an invalid
            // result. A "is_logged_in" value that is not a bool makes the cast throw.
            var dict = Json.Deserialize(result.Text) as Dictionary<string, object>;
            Debug.Log(result.Text);
            object isLoggedInValue = 0;

            // A missing or false is_logged_in only hides the blocking layer here; the
            // FB.IsLoggedIn check below still decides whether the flow continues.
            if (dict != null && dict.TryGetValue("is_logged_in", out isLoggedInValue))
            {
                bool isLogIn = (bool)isLoggedInValue;
                if (!isLogIn)
                {
                    Debug.Log("Login fail");
                    fbBlockLayer.SetActive(false);
                }
            }
            else
            {
                Debug.Log("Login result invalid");
                fbBlockLayer.SetActive(false);
            }
        }
        // This check runs even when result is null, so a session that is live by now still goes on
        // to the feed post.
        if (FB.IsLoggedIn)
        {
            OnLoggedIn();
        }
    }

    void OnLoggedIn()
    {
        Debug.Log("Logged in. ID: " + FB.UserId);
        // Shows the block layer again, since the checks in LoginCallback may have hidden it, and
        // keeps it up until the feed callback hides it.
        fbBlockLayer.SetActive(true);
        onBragClicked();
    }

    void onChallengeClicked()
    {
        // Sends an app request carrying only a message. It reuses appRequestCallback, so a result
        // with an id is handled the same way as a posted feed story.
        FB.AppRequest(
            "test invite",null,null,null,null,string.Empty,string.Empty
            , new FacebookDelegate(this.appRequestCallback));
    }

    void onBragClicked()
    {
        string vName = Localization.Get("APP_NAME");
        // The feed story's name, caption and description all come from the localized APP_NAME; the
        // result arrives in appRequestCallback.
        FB.Feed(
            string.Empty, 
            "https://play.google.com/store/apps/details?id=belbefen.runerebirth", 
            Localization.Get("APP_NAME"),
            Localization.Get("APP_NAME"),
            vName,
            "https://files.example/runerebirth_icon.png",
            string.Empty,
            string.Empty,
            string.Empty,
            string.Empty,
            null,
            new FacebookDelegate(this.appRequestCallback));
    }

    private void appRequestCallback(FBResult result)
    {
        Debug.Log("appRequestCallback");
        if (result != null)
        {
            var dict = Json.Deserialize(result.Text) as Dictionary<string, object>;
            Debug.Log(result.Text);
            object value = 0;
            // A cancelled key means the user backed out, and an id key means the post went
            // through. Any other result just falls through to hiding the layer.
            if (dict.TryGetValue("cancelled", out value))
            {
                Debug.Log("Request cancelled");
            }
            else if (dict.TryGetValue("id", out value))
            {
                // The guide bit records the reward. The first successful share shows the diamond
                // message, sets the bit and adds 3 gems; later shares only show a thank-you.
                if (GlobatData.ChkGameGuide02Bit(GlobatData.GameGuideList.OPTION_GUIDE_FB_SHARE_DIAMOND))
                {
                    GlobatData.displayCenterMessageDialog(Localization.Get("UI_FBShareThank"));
                }
                else
                {
                    GlobatData.displayCenterMessageDialog(Localization.Get("UI_FBShareDiamond"));
                    GlobatData.SetGameGuide02Bit(GlobatData.GameGuideList.OPTION_GUIDE_FB_SHARE_DIAMOND);
                    GlobatData.addGem(3);
                }

                Debug.Log("Request sent");
            }
        }
        // The layer is hidden on every outcome, which ends the flow that InviteFBFriend began.
        fbBlockLayer.SetActive(false);
    }

    public void rateGame()
    {
        GlobatData.rateGame();
    }

    public void melvivioFB()
    {
        Application.OpenURL("https://m.facebook.com/melvivio");
    }

    public void updateMusicSoundBtn()
    {
        // Only the matching button of each pair is activated; the other keeps its scene state
        // until a toggle handler below sets both.
        if (GlobatData.GetMusicOnOff())
        {
            btn_musicOn.SetActive(true);
        }
        else
        {
            btn_musicOff.SetActive(true);
        }

        if (GlobatData.GetSoundOnOff())
        {
            btn_soundOn.SetActive(true);
        }
        else
        {
            btn_soundOff.SetActive(true);
        }
    }

    public void musicOff()
    {
        // musicOff stops the current track before saving the choice, whereas musicOn saves first
        // and then starts the main-menu track.
        audio_manager.stopBGM();
        Debug.Log("musicOff");
        btn_musicOn.SetActive(false);
        btn_musicOff.SetActive(true);
        GlobatData.SetMusicOnOff(false);
    }

    public void musicOn()
    {
        Debug.Log("musicOn");
        btn_musicOn.SetActive(true);
        btn_musicOff.SetActive(false);
        GlobatData.SetMusicOnOff(true);
        audio_manager.playBGM(audio_manager.BGMList.BGM_MAIN_MENU);
    }

    public void soundOff()
    {
        Debug.Log("soundOff");
        btn_soundOn.SetActive(false);
        btn_soundOff.SetActive(true);
        GlobatData.SetSoundOnOff(false);
    }

    public void soundOn()
    {
        Debug.Log("soundOn");
        btn_soundOn.SetActive(true);
        btn_soundOff.SetActive(false);
        GlobatData.SetSoundOnOff(true);
    }

    public void stopBGMAfterReset()
    {
        audio_manager.stopBGM();
    }
}
