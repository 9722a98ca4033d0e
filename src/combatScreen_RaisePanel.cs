/*
 * Runs a two-step combat panel: Start shows a guide message with the close button hidden,
 * pressNextBtn swaps in the raise message and starts boss or normal music, and pressCloseBtn fades
 * the panel out, unpauses the combat controller and destroys the panel.
 */
using UnityEngine;

public class combatScreen_RaisePanel : MonoBehaviour {

	public GameObject nextBtn;
	public GameObject closeBtn;
	public UILabel messageLabel;
	public ParticleSystem sparkEffect;
	public TweenAlpha firstBlockBtnLayer;

	sceneCtl_combat controller;

	void Start () {
		controller = GameObject.Find ("Camera").GetComponent<sceneCtl_combat>();
		messageLabel.text = Localization.Get ("GAME_GUIDE_MSG002");
		audio_manager.playUISoundClip(audio_manager.SoundList.combat_raise_wait);
		closeBtn.SetActive(false);
		// Forces normal time speed so the panel's tweens and effects run.
		Time.timeScale = 1;
	}
	
	// Update is called once per frame
	void Update () {

	}

	public void pressNextBtn(){
		messageLabel.text = Localization.Get ("Combat_MessageRaise");
		firstBlockBtnLayer.PlayForward ();
		nextBtn.SetActive(false);
		closeBtn.SetActive(true);
		sparkEffect.gameObject.SetActive (false);
		if (GlobatData.gv ().isBossFight || GlobatData.gv ().lastCombatIsBoss) {
						audio_manager.playCombatBossBGM ();
				} else {
						audio_manager.playCombatNormalBGM ();
				}
	}

	public void pressCloseBtn (){
		transform.GetComponent<TweenAlpha>().PlayForward();
		controller.pauseByExitConfirm (false);
		sparkEffect.Stop ();
		closeBtn.SetActive (false);
		// The one-second delay gives the fade-out tween time to play before the panel is removed.
		GameObject.DestroyObject (transform.gameObject,1);
	}
}
