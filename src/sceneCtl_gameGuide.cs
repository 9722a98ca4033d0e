/*
 * Runs the introductory guide scene as a series of steps advanced by nextGuide. If the first-play
 * guide bit is already set, Start jumps to step 2. Otherwise it starts at step 0 and fills in the
 * message and the yes/no choice. skipGuide sets that bit, gives starting rewards and goes to the
 * main menu. startGide starts the guide combat and uses timed Invoke calls to chain the
 * exclamation, the monster reveal and the combat music.
 */
using UnityEngine;

public class sceneCtl_gameGuide : MonoBehaviour {
	

	public UILabel label_message;
	public UILabel label_select;

	public UnityEngine.GameObject object_message;

	public UIPlayTween black_layer;
	public TweenAlpha panel_select;
	public TweenAlpha panel_clickStageHint;


	public UISubLabel label_yes_btn;
	public UISubLabel label_no_btn;

	public Animator exclamationAnimate;
	public GameObject monsterImage;
	public GameObject monsterName;
	public TweenAlpha monsterPlane;

	/// <summary>
	/// The current step. nextGuide runs the case for this value and then always adds one, so values
	/// above 3 match no case but still keep increasing.
	/// </summary>
	private int currentGuideIndex = 0;



	// Use this for initialization
	void Start () { 
	
		if ( GlobatData.ChkGameGuide01Bit(GlobatData.GameGuideList.GAME_GUIDE_FIRST_PLAY) ){
			currentGuideIndex = 2;
			label_message.text = Localization.Get("GAME_GUIDE_MSG011");
			black_layer.tweenGroup = 1;
			black_layer.Play (true);
			audio_manager.playBGM(audio_manager.BGMList.BGM_DUNGEON_EXPLORE);
		}else{
			audio_manager.stopBGM();
			audio_manager.playUISoundClip(audio_manager.SoundList.GameGuideStart);
			label_message.text = Localization.Get("GAME_GUIDE_MSG001");
			label_select.text = Localization.Get("GAME_GUIDE_MSG003");
			label_yes_btn.setTextContent ( Localization.Get("OPTION_Do") );
			label_no_btn.setTextContent ( Localization.Get("OPTION_Donot") );
		}


	}
	
	// Update is called once per frame
	void Update () { 
	
	}
		

	public void nextGuide(){

		switch(currentGuideIndex){

		case 0:
			label_message.text = Localization.Get("GAME_GUIDE_MSG002");
			black_layer.tweenGroup = 1;
			black_layer.Play (true);
			audio_manager.playBGM(audio_manager.BGMList.BGM_DUNGEON_EXPLORE);
			break;

		case 1:
			object_message.SetActive(false);
			panel_select.PlayForward();

			break;

		case 2:
			label_message.text = Localization.Get("GAME_GUIDE_MSG012");
			black_layer.tweenGroup = 2;
			black_layer.Play (true);
			break;

		case 3:
			object_message.SetActive(false);
			panel_clickStageHint.PlayForward();
			break;
		}

		currentGuideIndex++;
	}


	public void skipGuide(){
		label_select.text = Localization.Get("GAME_GUIDE_MSG008");
		GlobatData.SetGameGuide01Bit ( GlobatData.GameGuideList.GAME_GUIDE_FIRST_PLAY );

			label_yes_btn.transform.parent.gameObject.SetActive(false);
			label_no_btn.transform.parent.gameObject.SetActive(false);

		GlobatData.giveRune (Rune.RuneGameList.RUNE_ATTACK_DMG_WP_DAGGER);
		GlobatData.setPlayerSkill (6, Rune.RuneGameList.RUNE_ATTACK_DMG_WP_DAGGER);
		
		// Gold is set to 300 here, not added to, so any earlier amount is replaced.
		GlobatData.setGold(300);
		GlobatData.setPlayerLV(1);
		
		string targetScene = GlobatData.getSceneName(GlobatData.sceneList.scene_MainMenu);
			GlobatData.setLevelTranslation (3, 1f, 1f, targetScene);
	}
	/// <summary>
	/// The transition starts at once, while the Invoke calls fire later: the exclamation after 1 s,
	/// the monster reveal after 2.25 s, and the combat sound 0.75 s after that, at about 3 s.
	/// </summary>
	public void startGide(){
		panel_select.PlayReverse();
		
		Invoke("exclamationJump",1);
		Invoke("displayMonsterImage",2.25f);
		
		string targetScene = GlobatData.getSceneName(GlobatData.sceneList.scene_CombatScreen);
		// The guide-combat flag is set before the transition, so the combat scene can see it.
		GlobatData.gv().isGuideCombat = true;
		GlobatData.setLevelTranslation (4, 0.5f, 0.5f, targetScene);
	}

	void exclamationJump(){
		exclamationAnimate.SetTrigger("startJump");
		audio_manager.playEventSoundClip ( audio_manager.EventSoundList.explore_event_happen2 );
		monsterPlane.PlayForward();
		
	}


	void displayMonsterImage(){
		// The guide battle is always against the weak rat, and the player's HP is stored for that
		// fight.
		GlobatData.gv().combatEnemy = Monster.getMonsterByID(Monster.MonsterList.MON999_WEAK_RAT, false);
		GlobatData.gv().adventure_HP =  GlobatData.playerHP();
		
		monsterImage.SetActive(true);
		monsterName.SetActive(true);
		Invoke("playCombatSound",0.75f);
		
	}

	void playCombatSound(){
		
		audio_manager.randomizeCombatBGM ();
		GlobatData.gv().combatBGM_normal = audio_manager.BGMList.BGM_COMBAT_NORMAL01;
		
		// If either boss flag is set, the boss music plays. Only the normal path plays the
		// encounter sound.
		if ( !GlobatData.gv().isBossFight && !GlobatData.gv().lastCombatIsBoss ) {
			
			audio_manager.playUISoundClip ( audio_manager.SoundList.explore_combat_normal );
			
			audio_manager.playCombatNormalBGM ();
		}else {
			audio_manager.playCombatBossBGM ();
		}
	}
}
