/*
 * Runs the logo scene. On a first launch with no language chosen, it resets the game data and
 * shows the language selection panel. Otherwise it fills the IAP warning and headphone labels from
 * localization and shows the warning. The public methods chain the later steps: the logo
 * background appears one second after enableLogo, a key-hit sound plays a second after that, and
 * the appear sound and logo fade follow a second later.
 */
using UnityEngine;
using System.Collections;

public class sceneCtl_Logo : MonoBehaviour {

	
	public GameObject logoBG;
	public GameObject label_IAPWarning;
	public TweenAlpha logo;
	public GameObject languageSelectPanel;
	public GameObject label_headphoneContainer;
	public GameObject label_headphone;

	// init data
	void  Awake() {
		if (!GlobatData.gv ().gameInitDone) {
			GlobatData.gameDataInit (false);
		}
	}
	
	// Use this for initialization	
	void Start () {
		// Select language or not
		if (GlobatData.getLocalizeLanguage().Equals("Unknown")) {
			GlobatData.gameDataInit(true);
			languageSelectPanel.SetActive(true);
		} else {			
			label_IAPWarning.GetComponent<UILabel>().text = Localization.Get("UI_MsgIAPWarning");
			label_headphone.GetComponent<UILabel>().text = Localization.Get("UI_MsgHeadphone");
			label_IAPWarning.SetActive(true);
		}
	}
	
	// Update is called once per frame	
	void Update () {
	}

	public void enableIAPWarningMessage() {
		StartCoroutine(enableIAPWarningMessageDelay());
	}

	IEnumerator enableIAPWarningMessageDelay() {
		// Polls every half second until localization returns something other than the key itself,
		// which is taken to mean the text has not been loaded yet.
		while (Localization.Get("UI_MsgIAPWarning").Equals("UI_MsgIAPWarning")) {
			Debug.Log ("Localization.language = " + Localization.language);
			yield return new WaitForSeconds(0.5f);
		}
		label_IAPWarning.GetComponent<UILabel>().text = Localization.Get("UI_MsgIAPWarning");
		label_headphone.GetComponent<UILabel>().text = Localization.Get("UI_MsgHeadphone");
		label_IAPWarning.SetActive(true);
	}	

	public void enableHeadphoneMessage() {
		label_headphoneContainer.SetActive (true);
	}
	
	public void enableLogo() {
		Invoke ("enableLogoDelay", 1.0f);
	}
	
	void enableLogoDelay() {
		logoBG.SetActive (true);

		Invoke ("playHitKeySound", 1.0f);
		Invoke ("playAppearSound", 2.0f);
	}

	void playHitKeySound(){
		audio_manager.playUISoundClip(audio_manager.SoundList.Logo_keyHit);
	}

	void playAppearSound(){
		audio_manager.playUISoundClip(audio_manager.SoundList.Logo_Appear);
		logo.PlayForward ();
	}
}
