/*
 * Handles a click on the guide's stage button by granting the dagger rune and starting the
 * transition back to the main menu scene.
 */
using UnityEngine;

public class gameGuide_stageBtn : MonoBehaviour {

	// Use this for initialization
	void Start () { 
	
	}
	
	// Update is called once per frame
	void Update () { 
	
	}

	void OnClick() {
		Debug.Log("click");

		// The button is disabled first, so a repeated click cannot grant the rune or start the
		// transition a second time.
		transform.GetComponent<UIButton> ().isEnabled = false;
		audio_manager.playUISoundClip (audio_manager.SoundList.main_menu_Advenure);

		GlobatData.giveRune (Rune.RuneGameList.RUNE_ATTACK_DMG_WP_DAGGER);
		GlobatData.setPlayerSkill (6, Rune.RuneGameList.RUNE_ATTACK_DMG_WP_DAGGER);
			
		string targetScene = GlobatData.getSceneName(GlobatData.sceneList.scene_MainMenu);
		GlobatData.setLevelTranslation (0, 0.5f, 1f, targetScene);
	}
	
}
