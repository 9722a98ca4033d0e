/*
 * Capture effect that forwards taps to sceneCtl_combat via runeEffect_Capture_press, after playing
 * the skill button sound. Taps are ignored while paused, dazed or after combat. destoryEffect
 * fades out the parent object and destroys it when the fade's duration ends.
 */
using UnityEngine;

public class runeEffect_Capture : MonoBehaviour {
	
	private sceneCtl_combat controlScript;
	
	// Use this for initialization
	void Start () {
		controlScript = GameObject.Find("Camera").GetComponent<sceneCtl_combat>();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnClick(){
		
		if( controlScript.gameIsPause() || controlScript.checkPlayerDazeFlag() || controlScript.combatFinish)
		{
			return;
		}
		
		audio_manager.playUISoundClip( audio_manager.SoundList.UI_skill_button ) ;
		
		controlScript.runeEffect_Capture_press();
	}
	
	public void destoryEffect(){
		
		// This works on the parent, so the component sits on a child of the object being faded and
		// removed.
		TweenAlpha alpha = transform.parent.GetComponent<TweenAlpha>();
		alpha.PlayForward();
		Destroy(transform.parent.gameObject,alpha.duration);
	}
}
