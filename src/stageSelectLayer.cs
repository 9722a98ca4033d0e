/*
 * Implements a two-click stage selector. The first click hides the hint and fades in the stage
 * button. The second click grants the dagger rune and moves to the main menu.
 */
using UnityEngine;


public class stageSelectLayer : MonoBehaviour {

	public UnityEngine.GameObject label_hint;
	public TweenAlpha btn_stage;

	bool doOnce = false;
	bool doTransfer = false;

	// Use this for initialization
	void Start () { 
	
	}
	
	// Update is called once per frame
	void Update () { 
	
	}

	void OnClick() {

		// After the first click, the doTransfer flag lets the transfer run only once; any later
		// click returns at once.
		if ( doOnce ){
			
			if ( doTransfer )
				return;
				
				doTransfer = true;
			
			audio_manager.playUISoundClip ( audio_manager.SoundList.main_menu_Advenure );

			GlobatData.giveRune (Rune.RuneGameList.RUNE_ATTACK_DMG_WP_DAGGER);
			GlobatData.setPlayerSkill (6, Rune.RuneGameList.RUNE_ATTACK_DMG_WP_DAGGER);
				
			string targetScene = GlobatData.getSceneName(GlobatData.sceneList.scene_MainMenu);
						GlobatData.setLevelTranslation (0, 0.5f, 1f, targetScene);
						
			return;
		}
		
		// This is the first-click path: it only reveals the stage button and arms the next click.
		audio_manager.playUISoundClip ( audio_manager.SoundList.UI_paper_short );
		
			doOnce = true;
			label_hint.SetActive(false);
			btn_stage.PlayForward();
	}
	
}
