using UnityEngine;

public class runeEffect_Web : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// A click only plays a sound. Removal goes through destoryEffect on the parent.
	/// </summary>
	void OnClick(){
		audio_manager.playRuneSoundClip( audio_manager.RuneSoundList.effect_web_click ) ;
	}
	
	public void destoryEffect(){
		
		TweenAlpha alpha = transform.parent.GetComponent<TweenAlpha>();
		alpha.PlayForward();
		Destroy(transform.parent.gameObject,alpha.duration);
	}
}
