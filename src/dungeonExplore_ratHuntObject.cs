/*
 * Drives one rat in the rat hunt. Start picks two different points from the panel's ratStartPoint
 * list, tweens between them and rotates the rat along that path. A press adds meatNumber to the
 * panel's score, blinks the rat and destroys it. moveEnd destroys an unpressed rat. isBeenPressed
 * makes sure scoring and destruction each happen once.
 */
using UnityEngine;
using System.Collections;

public class dungeonExplore_ratHuntObject : MonoBehaviour {

	public int meatNumber;

	public ParticleSystem 	destoryEffectParticle;
	public UITexture 		ratTexture;
	
	/// <summary>
	/// Must be assigned before Start runs; the panel sets it right after creating the rat.
	/// </summary>
	[HideInInspector]
	public dungeonExplore_ratHuntPanel controlScript;

	private bool isBeenPressed;

	void Awake () {

	}
	
	// Use this for initialization
	void Start () {

		int startIndex	= GlobatData.rndValue( 0, 3 );

		GameObject startMarkObj		= controlScript.ratStartPoint[startIndex];
		GameObject moveEndMarkObj;

		transform.localPosition = startMarkObj.transform.localPosition;
		transform.GetComponent <TweenPosition>().from = startMarkObj.transform.localPosition;

		int endIndex = GlobatData.rndValue( 0, 3 );
		
		// Re-rolls until the end point differs from the start, so the roll must be able to produce
		// at least two distinct indices.
		while( endIndex == startIndex ){
			endIndex = GlobatData.rndValue( 0, 3 );
		}
		
		moveEndMarkObj = controlScript.ratStartPoint[endIndex];
		transform.GetComponent <TweenPosition>().to = moveEndMarkObj.transform.localPosition;

		// Speed becomes tenths of a second; for example, a roll of 15 gives a 1.5s crossing. Rats
		// worth more than one meat always take 0.9s.
		int speed	= GlobatData.rndValue(10, 20);
		
		if( meatNumber > 1 )
			speed	= 9;

		float duration	= speed / 10.0f;

		transform.GetComponent <TweenPosition>().duration = duration;
		
		
		audio_manager.playMonsterSoundClip( audio_manager.MonsterSoundList.m04老鼠 );
		
		// The direction points from the end point to the start. When its angle is beyond 90
		// degrees either way, the texture is flipped vertically to offset the rotation.
		Vector3	dirVector	= transform.GetComponent <TweenPosition>().from - transform.GetComponent <TweenPosition>().to;

		if(dirVector != Vector3.zero){
			float angle = Mathf.Atan2(dirVector.y, dirVector.x) * Mathf.Rad2Deg;
			if( Mathf.Abs(angle) > 90.0f ){
				ratTexture.flip = UIBasicSprite.Flip.Vertically;
			}
			transform.rotation = Quaternion.AngleAxis(angle, Vector3.forward);
		}
	}
	
	/// <summary>
	/// Ignored once the rat was pressed, so a pressed rat finishes its blink before it is
	/// destroyed.
	/// </summary>
	public void moveEnd(){
		if( isBeenPressed ){
			return;
		}
		
		isBeenPressed = true;
		
		Destroy( transform.gameObject );
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// OnPress fires on both press and release; the flag lets only the first one score. Disabling
	/// the tween freezes the rat where it was hit.
	/// </summary>
	void OnPress(bool isPressed){
		
		if( isBeenPressed ){
			return;
		}
		
		isBeenPressed = true;

		if( controlScript != null ){
			controlScript.addScore(meatNumber);
		}
		
		transform.GetComponent <TweenPosition>().enabled	= false;

		StartCoroutine( clickBlink() );
		destoryEffect();
	}

	/// <summary>
	/// Hides and shows the Texture_rat child twice at 0.1s steps, then destroys the rat about 0.4s
	/// after the press.
	/// </summary>
	IEnumerator clickBlink () {
		
		transform.FindChild("Texture_rat").GetComponent <TweenRotation>().enabled = false;
		transform.FindChild("Texture_rat").gameObject.SetActive(false);

		yield return new WaitForSeconds(0.1f);

		transform.FindChild("Texture_rat").gameObject.SetActive(true);

		yield return new WaitForSeconds(0.1f);

		transform.FindChild("Texture_rat").gameObject.SetActive(false);

		yield return new WaitForSeconds(0.1f);

		transform.FindChild("Texture_rat").gameObject.SetActive(true);

		yield return new WaitForSeconds(0.1f);

		Destroy( transform.gameObject );

	}
	
	public void destoryEffect(){
		// Also sets the flag, so moveEnd cannot destroy the rat while the effect plays.
		isBeenPressed = true;
		
		audio_manager.playRuneSoundClip(audio_manager.RuneSoundList.effect_corpse);
		
		destoryEffectParticle.Play();
	}
}
