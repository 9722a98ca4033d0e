/*
 * Arrow effect that gets a random rotation from rndValue(0, 360) on Start. The first tap while not
 * paused passes damage to runeEffect_FeatherArrow_press, shows a localised message and fades out
 * the parent, destroying it after the fade.
 */
using UnityEngine;

public class runeEffect_featherArrow : MonoBehaviour {
	
	public int damage = 1;
	
	private bool isPressed;
	
	private sceneCtl_combat controlScript;
	
	// Use this for initialization
	void Start () {
		controlScript = GameObject.Find("Camera").GetComponent<sceneCtl_combat>();
		
		transform.localRotation = Quaternion.Euler(0,0,GlobatData.rndValue(0,360));
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnClick(){
		
		if(isPressed || controlScript.gameIsPause() ){
			return ;
		}

		// Set first so that taps during the fade-out are ignored.
		isPressed = true;
		
		Debug.Log("runeEffect_featherArrow click");
		
		controlScript.runeEffect_FeatherArrow_press(damage);
		controlScript.displayNormalMessage(Localization.Get("Combat_MessagePressFeatherArow"));
		
		this.destoryEffect();
	}
	
	public void destoryEffect(){
		
		TweenAlpha alpha = transform.parent.GetComponent<TweenAlpha>();
		alpha.PlayForward();
		Destroy(transform.parent.gameObject,alpha.duration);
	}
}
