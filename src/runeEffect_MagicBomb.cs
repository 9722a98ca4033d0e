/*
 * One-shot bomb. The first tap while not paused sets isPressed, passes damage to
 * runeEffect_MagicBomb_press, shows a localised message, plays the mine sound and explodes.
 * explosion fades the object, activates the particle child and destroys the object after the
 * particle duration. destoryEffect does the fade and removal without the particle.
 */
using UnityEngine;

public class runeEffect_MagicBomb : MonoBehaviour {
	
	public ParticleSystem p;
	public bool isPressed;
	
	private sceneCtl_combat controlScript;
	
	public int damage = 1;
	
	// Use this for initialization
	void Start () {
		controlScript = GameObject.Find("Camera").GetComponent<sceneCtl_combat>();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnClick(){
		
		if(isPressed || controlScript.gameIsPause()){
			
			return ;
		}

		isPressed = true;
		
		Debug.Log("runeEffect_MagicBomb click");

		controlScript.runeEffect_MagicBomb_press(damage);
		controlScript.displayNormalMessage(Localization.Get("Buffer_MessageMagicBomeExplosion"));
		
        audio_manager.playRuneSoundClip(audio_manager.RuneSoundList.effect_goblin_mine);
		
		explosion();
	}
	
	public void explosion(){
		
		TweenAlpha alpha = transform.GetComponent<TweenAlpha>();
		alpha.PlayForward();
		p.gameObject.SetActive(true);
		Destroy(transform.gameObject,p.duration);
	}
	
	public void destoryEffect(){
		
		TweenAlpha alpha = transform.GetComponent<TweenAlpha>();
		alpha.PlayForward();
		Destroy(transform.gameObject,alpha.duration);
	}
}
