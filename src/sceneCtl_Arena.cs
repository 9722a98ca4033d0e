/*
 * Controls the arena scene, which offers a ladder mode and a death match mode. Picking a mode
 * fills the confirm panel's title and description, fades the panel in and hides the exit and close
 * buttons until the panel is closed. startArenaBattle relies on the mode that displayArena stored,
 * charges 500 gold, resets the arena counters in the shared GlobatData state, and then moves
 * either to the ladder scene or straight into combat.
 */
using UnityEngine;

public class sceneCtl_Arena : MonoBehaviour {

	public UISubLabel label_arenaTitle;
	public UISubLabel label_arenaDescription;

	public TweenAlpha tween_panelConfirm;

	public GameObject exitBtn;
	public GameObject closeBtn;

	/// <summary>
	/// Holds 1 for ladder; any other value is treated as death match. It keeps its default of 0
	/// until a display method runs, so a battle started before then would take the death match
	/// branch.
	/// </summary>
	private int currentType;

	// Use this for initialization
	void Start () {

		if ( GlobatData.gv().isBeenTransfer ){
			// The dialog text key ends in "0" plus the value from rndValue(1,3), so a different
			// transfer message can appear.
			StartCoroutine( GlobatData.displayMessageDialogDelay( Localization.Get("UI_DialogMsg_Transfer0"+GlobatData.rndValue(1,3)), 1) );
			// The flag is cleared so the transfer message shows only on the first arrival after a
			// transfer.
			GlobatData.gv().isBeenTransfer = false;
		}


		audio_manager.playBGM(audio_manager.BGMList.BGM_ARENA);

		// Entering the arena clears any adventure run still in progress.
		GlobatData.clearAdventureProgress ();
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	public void closeArenaConfirmPanel(){
		tween_panelConfirm.PlayReverse ();
		exitBtn.SetActive(true);
		closeBtn.SetActive(true);
	}

	public void displayLadderArena(){
		displayArena(1);
	}

	public void displayDeathMatchArena(){
		displayArena(2);
	}

	private void displayArena(int type){
		
		if ( type == 1 ){
			label_arenaTitle.setTextContent( Localization.Get("DS_ArenaTitle_Ladder") );
			label_arenaDescription.setTextContent( Localization.Get("DS_ArenaDescription_Ladder") );
		}else{
			label_arenaTitle.setTextContent( Localization.Get("DS_ArenaTitle_DeathMatch") );
			label_arenaDescription.setTextContent( Localization.Get("DS_ArenaDescription_DeathMatch") );
		}
		currentType = type;
		
		
		tween_panelConfirm.PlayForward ();
		
		exitBtn.SetActive(false);
		closeBtn.SetActive(false);
	}
	
	public void startArenaBattle(){
		
		
		// The entry fee is 500 gold. At 499 gold the purchase prompt opens and the method returns
		// before any gold is taken or any state is changed.
		if ( GlobatData.getGold() < 500 ){
			GlobatData.displayIAPAskMessageDialog ( 1 );
			
			audio_manager.playUISoundClip ( audio_manager.SoundList.UI_metal_btn_big );
			
			return ;
		}
		
		GlobatData.addGold( -500 );
		
		// The fight starts from the player's HP as returned by playerHP().
		GlobatData.gv().adventure_HP =  GlobatData.playerHP();
		
		GlobatData.gv().isArenaFight = true;
		GlobatData.gv().arenaRound = 0;
		GlobatData.gv().arenaGoldLoot = 0;
		
		audio_manager.playUISoundClip ( audio_manager.SoundList.explore_combat_normal );
		
		
		// A value of 1 opens the ladder scene at rank 1. Any other value starts the death match in
		// the combat scene against the monster chosen for round 0.
		if ( currentType == 1 ){
			GlobatData.gv().arenaRank = 1;
			
			string targetScene = GlobatData.getSceneName(GlobatData.sceneList.Scene_LadderArena);
			GlobatData.setLevelTranslation (0, 1f, 0.5f, targetScene);
		}else{
			
						audio_manager.randomizeCombatBGM ();
			 GlobatData.gv().combatEnemy = Monster.getArenaMonster( GlobatData.gv().arenaRound );
			
			string targetScene = GlobatData.getSceneName(GlobatData.sceneList.scene_CombatScreen);
			
			audio_manager.stopBGM ();
			
			GlobatData.setLevelTranslation (0, 1f, 0.5f, targetScene);
		}
		
		
	}
}
