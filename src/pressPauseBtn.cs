/*
 * Toggles its own pause flag on each click and passes the new state to the combat controller's
 * pauseByPauseBtn.
 */
using UnityEngine;

public class pressPauseBtn : MonoBehaviour {

	private sceneCtl_combat controller;

	private bool isPause = false;

	void Start () {
		controller = GameObject.Find("Camera").GetComponent<sceneCtl_combat>();
	}

	void Update () {
	    
	}

	void OnClick(){
		if(isPause){
			isPause = false;
		}else{
			isPause = true;
		}

		controller.pauseByPauseBtn(isPause);
	}
}
