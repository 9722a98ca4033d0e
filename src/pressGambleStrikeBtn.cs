/*
 * Gamble strike button. Clicks go to the combat controller, and while playSound is set and the
 * controller reports the button not yet pressed, a waiting sound repeats roughly once per second.
 */
using UnityEngine;

public class pressGambleStrikeBtn : MonoBehaviour {

	private sceneCtl_combat controlScript;

	private float soundCurrentInterval;
	private float soundInterval = 1.0f;
	public bool playSound = false;

	void Start () {
		controlScript = GameObject.Find("Camera").GetComponent<sceneCtl_combat>();
	}

	void Update () {
	    
		if(playSound && !controlScript.gambleBtnIsPressed){
			soundCurrentInterval += Time.deltaTime;
			if(soundCurrentInterval > soundInterval){
				soundCurrentInterval = 0.0f;
				audio_manager.playRuneSoundClip(audio_manager.RuneSoundList.effect_gamble_strike_wait);
			}
		}
	}

	void OnClick(){
		controlScript.pressGamblerStrikeBtn();
	}
}
