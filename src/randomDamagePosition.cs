/*
 * Animates one floating damage number. Start randomises where the label's position tween ends,
 * within xRange and yRange, and delays the position, scale and alpha tweens by startDelay. It
 * makes the label visible at startDelay and destroys it two seconds after the alpha delay. Block
 * and dodge replace the number with localised text and a short straight move upward; a critical
 * hit turns red, doubles its scale target and rises higher.
 */
using UnityEngine;

public class randomDamagePosition : MonoBehaviour {
	
	public int xRange;
	public int yRange;
	
	public int damageNumber;
	
	public float startDelay;
	
	public bool isCritical;
	
	public bool isBlock;
	
	public bool isDodge;

	public bool attackerIsPlayer;
	
	// Use this for initialization
	void Start () {
		
		TweenByPosition position = transform.GetComponent<TweenByPosition>();
		TweenAlpha	alpha = transform.GetComponent<TweenAlpha>();
		TweenScale	scale = transform.GetComponent<TweenScale>();
		UILabel labelDamageNum = transform.GetComponent<UILabel>();

		// For monster attacks, the vertical target is halved and the font shrinks to 80%, so size
		// 30 becomes 24.
		if (!attackerIsPlayer) {
			//monster
			position.to = new Vector3(0f, position.to.y/2.0f, 0f);
			labelDamageNum.fontSize = (int)(labelDamageNum.fontSize * 0.8);
		}
		
		// The x target is replaced outright by a random offset, while the y target has one added.
		// Block, dodge and critical later overwrite the whole target, discarding both.
		position.to.x = GlobatData.rndValue(xRange * -1,xRange);
		position.to.y = position.to.y + GlobatData.rndValue(yRange * -1,yRange);

		position.delay = startDelay;
		scale.delay = startDelay;
		// Alpha adds startDelay on top of its own configured delay, while position and scale take
		// startDelay as their delay.
		alpha.delay = alpha.delay + startDelay;

		Invoke("destorySelf",alpha.delay + 2.0f);
		Invoke("displaySelf",startDelay);
		
		labelDamageNum.text = (damageNumber).ToString();
		
		if(isBlock){
			labelDamageNum.text = Localization.Get("Combat_Block");
			position.to = new Vector3(0f, 25f, 0f);
			
			position.duration = position.duration/2;
			scale.duration = scale.duration/2;
			
		}else if(isDodge){
			labelDamageNum.text = Localization.Get("Combat_Dodge");
			position.to = new Vector3(0f, 25f, 0f);
			
			position.duration = position.duration/2;
			scale.duration = scale.duration/2;
			
		}else if(isCritical){
			labelDamageNum.color = Color.red;
			position.to = new Vector3(0f, 50f, 0f);

			position.duration = position.duration/2;
			scale.to = new Vector3(scale.to.x*2,scale.to.y*2,scale.to.z*2);
			scale.duration = scale.duration/2;
		}

		// The tweens are enabled only after every field is set, so they start from the final
		// values.
		position.enabled = true;
		scale.enabled = true;
		alpha.enabled = true;
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void displaySelf(){
		AnimatedAlpha alpha = transform.GetComponent<AnimatedAlpha>();
		alpha.alpha = 1.0f;
	}
	
	void destorySelf(){
		DestroyObject(transform.gameObject);
	}
}
