/*
 * Drives the main menu scene. On load it initialises global game data if needed, starts the menu
 * music, shows or hides the mission-complete hint, and replays a highlight animation on the go
 * label every five seconds. Button callbacks toggle music and sound, recording each choice in
 * global data, and reverse the main buttons' position tweens. Escape opens the exit confirmation
 * window, and a language-switch flag makes the button labels reload their fonts.
 */
using UnityEngine;

public class sceneCtl_mainMenu : MonoBehaviour {

	public GameObject[] mainBtn;
	public UISubLabel[] btnLabel;

	// Music / sound button
	public GameObject btn_musicOn;
	public GameObject btn_musicOff;
	public GameObject btn_soundOn;
	public GameObject btn_soundOff;
	
	public UILabel versionLabel;
	
	// label get beight effect
	public GameObject label_misionComplete;
	public TweenColor label_go;
	public TweenAlpha sprite_goAlpha;
	public TweenPosition sprite_goPos;

	// exit confirm window
	public TweenAlpha exitConfirmWindow;

	private void Awake ()
	{
		// Initialisation runs only while the global flag reports that it has not been done yet.
		if(!GlobatData.gv().gameInitDone)
		{
			GlobatData.gameDataInit(false);
		}
		
		updateMusicSoundBtn();
		
		// BGM 播放
		audio_manager.playBGM(audio_manager.BGMList.BGM_MAIN_MENU);
	}

	private void Start ()
	{
		// 角色音效(等五秒才出現新的)
		audio_manager.playUISoundClip(audio_manager.SoundList.main_menu_Character);
		
		// 設定預設不是guide
		GlobatData.gv().isGuideCombat = false;
		
		// 任務完成的提示
		if(GlobatData.getGlobalMission().progress == Mission.MissionProgress.MP_COMPLETE)
			label_misionComplete.SetActive(true);
		else
			label_misionComplete.SetActive(false);
		
		// label get beight!
		InvokeRepeating("goLabelBeight", 5.0f, 5.0f);
	}

	private void Update ()
	{
		// switch language
		if(GlobatData.gv().resetLocalizeFont)
		{
			foreach(UISubLabel label in btnLabel)
			{
				label.fontIsSet = false;
			}
			GlobatData.gv().resetLocalizeFont = false;
		}
		
		// back to exit
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			// A value of 0 means the window is fully transparent. Pressing Escape while it is
			// visible or fading in therefore does not restart the tween.
			if(exitConfirmWindow.value == 0)
				exitConfirmWindow.PlayForward();
		}
	}

	public void exitGame()
	{
		Application.Quit();
	}

	public void addWorldStory()
	{
		GlobatData.giveStory(WorldStory.WorldStoryID.WS_GEOGRAPHY_000);
	}

	public void pressAnyBtn()
	{
		// Each button's reverse tween lasts 0.05 s longer than the one before, so with three
		// buttons the durations are 0.25, 0.30 and 0.35 s, staggering their exit. Disabling
		// UIButton first blocks further presses.
		float _duration = 0.25f;
		
		foreach(GameObject go in mainBtn)
		{
			go.transform.GetComponent<UIButton>().enabled = false;
			TweenPosition tween = go.GetComponent<TweenPosition>();
			
			tween.delay = 0.0f;
			tween.duration = _duration;
			tween.PlayReverse();
			
			_duration += 0.05f;
		}
	}

	private void goLabelBeight()
	{
		label_go.Toggle();
		sprite_goAlpha.ResetToBeginning();
		sprite_goPos.ResetToBeginning();
		sprite_goAlpha.PlayForward();
		sprite_goPos.PlayForward();
	}
	
	public void updateMusicSoundBtn()
	{
 		// Only the button that matches the stored state is activated here. The other button is
 		// left as it was set in the scene.
 		if(GlobatData.GetMusicOnOff())
		{
			btn_musicOn.SetActive(true);
		}
		else
		{
			btn_musicOff.SetActive(true);
		}
		
		if(GlobatData.GetSoundOnOff())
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
}
