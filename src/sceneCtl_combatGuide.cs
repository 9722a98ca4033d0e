using UnityEngine;

/// <summary>
/// Tutorial overlay of the guided fight: explains the first skill press and the first monster
/// attack. The combat scene pauses itself before firstBeAttacked; a tap on the overlay resumes it.
/// </summary>
public class sceneCtl_combatGuide : MonoBehaviour {

	public gameGuide guideMessage;

	public bool firstBeAttack = false;
	public bool firstPressSkillBtn = false;

	private sceneCtl_combat controller;

	void Start () {
		controller = GameObject.Find("Camera").GetComponent<sceneCtl_combat>();
		// The overlay is only used in the guided fight.
		if(!GlobatData.gv().isGuideCombat){
			guideMessage.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// The first skill press of the guide: tell the player to tap the symbols in order.
	/// </summary>
	public void pressSkillBtn(){
		if(firstPressSkillBtn)
			return;
		firstPressSkillBtn = true;
		guideMessage.gameObject.SetActive(true);
		guideMessage.setMessage(Localization.Get("GAME_GUIDE_MSG004"));
	}

	/// <summary>
	/// The monster attacks for the first time: the fight is paused and the block is explained.
	/// </summary>
	public void firstBeAttacked(){
		firstBeAttack = true;
		// Game time stops with the fight, so the block button waits for the player.
		Time.timeScale = 0;
		guideMessage.gameObject.SetActive(true);
		guideMessage.setMessage(Localization.Get("GAME_GUIDE_MSG005"));
	}

	/// <summary>
	/// A tap on the overlay hides the message and resumes a fight paused by the guide.
	/// </summary>
	void OnClick(){
		guideMessage.gameObject.SetActive(false);
		if(controller.gameIsPause()){
			controller.pauseByPauseBtn(false);
		}
	}
}
