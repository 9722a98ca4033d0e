/*
 * Corpse object that plays an appearance sound on Start. The first tap, when not paused or dazed,
 * hands this component to breakGhoulFood. destoryEffect plays a sound, reverses the alpha tween,
 * plays its particle and destroys the object once the particle duration has passed.
 */
using UnityEngine;

public class runeEffect_corpse : MonoBehaviour {
	
	public ParticleSystem destoryEffectParticle;
	
	private sceneCtl_combat controlScript;
	
	bool isPressed;
	
	// Use this for initialization
	void Start () {
		controlScript = GameObject.Find("Camera").GetComponent<sceneCtl_combat>();
        audio_manager.playRuneSoundClip(audio_manager.RuneSoundList.effect_corpse_appear);
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnClick(){
		
		if(isPressed || controlScript.gameIsPause() || controlScript.checkPlayerDazeFlag()){
			return ;
		}

		isPressed = true;
		
		controlScript.breakGhoulFood(this);
	}
	
	public void destoryEffect(){
		
		// Setting isPressed here also blocks taps that arrive while the fade and particle play
		// out.
		isPressed = true;
		TweenAlpha alpha = transform.GetComponent<TweenAlpha>();
        audio_manager.playRuneSoundClip(audio_manager.RuneSoundList.effect_corpse);
		alpha.PlayReverse();
		
		destoryEffectParticle.Play();
		Destroy(transform.gameObject,destoryEffectParticle.duration);
	}
}
