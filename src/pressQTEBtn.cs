/*
 * Quick-time button that passes its btnNum to the combat controller's descreaseQteSymbols on each
 * click.
 */
using UnityEngine;

public class pressQTEBtn : MonoBehaviour {

	public int btnNum;

	public TweenByPosition[] runeBtns;
	public TweenByPosition[] qteBtns;

	private sceneCtl_combat controller;

	public bool TAG_WEB_EFFECT = false;

	void Start () {
		controller = GameObject.Find("Camera").GetComponent<sceneCtl_combat>();
	}

	void Update () {
	    
	}

	void OnClick(){
		controller.descreaseQteSymbols(btnNum);
	}
}
