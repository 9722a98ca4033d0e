/*
 * Object that damages on a timer. Update adds frame time, and once it passes damageInterval
 * seconds, with combat still running, it sends damageValue to runeEffect_DevilFetus_damage. It
 * then replays the scale pulse from the start and zeroes the timer. destoryEffect reverses the
 * fade, plays its particle and destroys the object after the particle duration.
 */
using UnityEngine;

public class runeEffect_devilFetus : MonoBehaviour {
	
	public ParticleSystem destoryEffectParticle;
	
	public int damageInterval;
	
	public int damageValue;
	
	private float curInterval;
	
	private sceneCtl_combat controlScript;
	
	
	// Use this for initialization
	void Start () {
		controlScript = GameObject.Find("Camera").GetComponent<sceneCtl_combat>();
        audio_manager.playRuneSoundClip(audio_manager.RuneSoundList.effect_corpse_appear);
	}
	
	// Update is called once per frame
	void Update () {
		curInterval += Time.deltaTime;
		
		// The comparison is strict and the overshoot is dropped when the timer is zeroed. With an
		// interval of 3, each tick comes on the first frame past 3 s, so ticks drift slightly
		// later. After combat ends, time keeps adding up but no damage is sent.
		if(curInterval > damageInterval && !controlScript.combatFinish){
			
			controlScript.runeEffect_DevilFetus_damage(damageValue);
			
			transform.GetComponent<TweenScale>().ResetToBeginning();
			transform.GetComponent<TweenScale>().PlayForward();
			
			curInterval = 0;
			
		}
		
	}
	
	public void destoryEffect(){
		
		TweenAlpha alpha = transform.GetComponent<TweenAlpha>();
        audio_manager.playRuneSoundClip(audio_manager.RuneSoundList.effect_corpse);
		alpha.PlayReverse();
		
		destoryEffectParticle.Play();
		Destroy(transform.gameObject,destoryEffectParticle.duration);
	}
}
