/*
 * Gluttony object placed on one of the controller's qteButtons in Awake and given a random outward
 * target. Movement begins only when startToMove enables the position tween, and it does so only on
 * the first call. Reaching the end calls moveEnd, which reports healNumber to
 * gluttonyObjectMoveDone and destroys the object with the eat sound. A press before that destroys
 * it with the corpse sound and no heal report.
 */
using UnityEngine;

public class runeEffect_gluttony : MonoBehaviour {
	
	public int healNumber;
	
	public ParticleSystem destoryEffectParticle;
	
	private sceneCtl_combat controlScript;
	
	private bool isInitDone;
	
	private bool isBeenPressed;
	// Use this for initialization
	void Awake () {
		controlScript = GameObject.Find("Camera").GetComponent<sceneCtl_combat>();
	
		// The button index picks the target. Indices below 3 go to x -100 and the rest to x 100; 1
		// and 4 go to y 0, 2 and 5 to y -100, and 0 and 3 keep y 100. For example, button 4 moves
		// toward (100, 0).
		int randomButton = GlobatData.rndValue(0,5);
		
		GameObject randomGameObject = controlScript.qteButtons[randomButton];
		
		TweenPosition position = transform.GetComponent<TweenPosition>();
		
		position.from = randomGameObject.transform.localPosition;
		
		int toX = 100;
		int toY = 100;
		if(randomButton < 3){
			toX = -100;
		}
		
		if(randomButton == 1 || randomButton == 4){
			toY = 0;
		}else if(randomButton == 2 || randomButton == 5){
			toY = -100;
		}
		
		position.to = new Vector3(toX,toY,0);
		
		// The travel time is drawn in tenths of a second; for example, 15 gives 1.5 s.
		int durationTenths  = GlobatData.rndValue(10,20);
		
		float duration = durationTenths / 10.0f;
		
		position.duration = duration;
		
		transform.localPosition = randomGameObject.transform.localPosition;
		
		TweenRotation rotation = transform.GetComponent<TweenRotation>();
		// The rotation period is a whole number of seconds from rndValue(2, 5).
		rotation.duration = GlobatData.rndValue(2,5);
		
		transform.GetComponent<BoxCollider>().enabled = true;
	}
	
	
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// Both press-down and release reach this method, so the first press event destroys the object
	/// unless it is paused or already destroyed.
	/// </summary>
	void OnPress(bool isPressed){
		
		if(isBeenPressed || controlScript.gameIsPause()){
			return ;
		}
		
		destoryEffect(false);
		
	}
	

	public void destoryEffect(bool isEat){
		// The flag blocks further presses, and the position tween is disabled so the object stops
		// moving during its fade-out.
		isBeenPressed = true;
		
		transform.GetComponent<TweenPosition>().enabled = false;
		
		TweenAlpha alpha = transform.GetComponent<TweenAlpha>();
		
		if(isEat){
        	audio_manager.playRuneSoundClip(audio_manager.RuneSoundList.effect_gluttony);
		}else{
			audio_manager.playRuneSoundClip(audio_manager.RuneSoundList.effect_corpse);
		}
		
		alpha.PlayReverse();
		
		destoryEffectParticle.Play();
		Destroy(transform.gameObject,destoryEffectParticle.duration);
	}
	
	/// <summary>
	/// isInitDone makes every later call do nothing.
	/// </summary>
	public void startToMove(){
		if(!isInitDone){
			isInitDone = true;
			
			transform.GetComponent<TweenPosition>().enabled = true;
		}
	}
	
	public void moveEnd(){
		
		Debug.Log("moveEnd");
		controlScript.gluttonyObjectMoveDone(healNumber);
		destoryEffect(true);

	}
}
