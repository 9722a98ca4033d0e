/*
 * Thorns effect with no once-only flag. Every tap while not paused and before combat ends passes
 * damage to runeEffect_Thorns_press and shows a localised message. destoryEffect fades out the
 * parent object and destroys it after the fade's duration.
 */
using UnityEngine;

public class runeEffect_Thorns : MonoBehaviour {
	
	public int damage = 1;
	
	private sceneCtl_combat controlScript;
	
	// Use this for initialization
	void Start () {
		controlScript = GameObject.Find("Camera").GetComponent<sceneCtl_combat>();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnClick(){
		
		if(controlScript.gameIsPause() || controlScript.combatFinish){
			return ;
		}

		Debug.Log("runeEffect_Thorns click");
		controlScript.runeEffect_Thorns_press(damage);
		controlScript.displayNormalMessage(Localization.Get("Combat_MessagePressThrons"));
	}
	
	public void destoryEffect(){
		
		TweenAlpha alpha = transform.parent.GetComponent<TweenAlpha>();
		alpha.PlayForward();
		Destroy(transform.parent.gameObject,alpha.duration);
	}
}
