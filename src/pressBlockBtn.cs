/*
 * Block prompt. Pressing it reports a successful block to the combat controller and fades the
 * parent sprite. destorySelf counts the block down on the controller and destroys the parent.
 */
using UnityEngine;

public class pressBlockBtn : MonoBehaviour {

	private sceneCtl_combat controller;

	public GameObject parentSprite;
	
	public float disappearDelay;

	void Start () {
		controller = GameObject.Find("Camera").GetComponent<sceneCtl_combat>();
		Invoke("destorySelf", disappearDelay);
		Invoke ("destorySelf", disappearDelay+1.0f);
		UISprite mySprite = transform.gameObject.GetComponent<UISprite>();
		// Depth 100 over the parent's 99 keeps this button drawn above its parent sprite.
		mySprite.depth = 100;
		UISprite pSprite = transform.parent.gameObject.GetComponent<UISprite>();
		pSprite.depth = 99;
	}

	void Update () {
	    
	}

	//檢查玩家是否有按下
	void OnPress(bool isPressed)
	{
		if (isPressed)
		{
			controller.setPlayerBlockSuccess();
			beginToDisappear();
			Invoke("destorySelf", 1.0f);
		}
	}

	//慢慢消失
	void beginToDisappear()
	{
		TweenAlpha TA = parentSprite.GetComponent<TweenAlpha>();
		TA.enabled = true;
	}

	//消失
	void destorySelf()
	{
		controller.blockCountDown();
		DestroyObject(parentSprite);
	}
}
