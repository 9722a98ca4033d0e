/*
 * Drives the monster's picture in combat. setContainerScale grows the container by 0.1 over a
 * quarter-second lerp in Update, but only while its x scale is below 0.9. startAttack and
 * endAttack swap the texture pivot between center and bottom. Hit sounds are forwarded to the
 * combat controller. beHit flickers the shadow and breath textures off and on twice, 0.1 s apart.
 */
using UnityEngine;
using System.Collections;

public class combatScreen_monsterImage : MonoBehaviour {

	private sceneCtl_combat ctlScript;

	public Transform monsterContainer;
	public UITexture monsterShadow;
	public UITexture monsterBreath;


	private bool startScale = false;
	private float curScaleValue;
	private float newScaleValue;
	private float currentScaleTime;

	void Start () {
		ctlScript = GameObject.Find("Camera").GetComponent<sceneCtl_combat>();
	}

	void Update () {

		if(startScale){
			currentScaleTime += Time.deltaTime;
			// Mathf.Lerp clamps t at 1, so after 0.25 s curValue equals newScaleValue exactly.
			// That lets the exact comparison below end the animation.
			float curValue = Mathf.Lerp(curScaleValue, newScaleValue, currentScaleTime/0.25f);
			monsterContainer.localScale = new Vector3(curValue, curValue, monsterContainer.localScale.z);

			if(curValue == newScaleValue){
				startScale = false;
				currentScaleTime = 0;
			}
		}
	}

	public void setContainerScale(){
		// For example, from 0.85 the target becomes 0.95, while at 0.9 or more nothing starts, so
		// growth stops past 0.9.
		if(monsterContainer.localScale.x < 0.9f){
			curScaleValue = monsterContainer.localScale.x;
			newScaleValue = monsterContainer.localScale.x + 0.1f;
			startScale = true;
		}
	}

	public void playHitSound(){
		ctlScript.playHitSound_Enemy();
	}

	public void startAttack(){
		Debug.Log("startAttack");
		transform.GetComponent<UITexture>().pivot = UIWidget.Pivot.Center;
	}

	public void endAttack(){
		Debug.Log("endAttack");
		transform.GetComponent<UITexture>().pivot = UIWidget.Pivot.Bottom;
	}

	public void beHit(){
		StartCoroutine(beHitEffect());
	}

	IEnumerator beHitEffect(){
		float delay = 0.1f;
		monsterShadow.enabled = false;
		monsterBreath.enabled = false;
		yield return new WaitForSeconds(delay);
		monsterShadow.enabled = true;
		monsterBreath.enabled = true;
		yield return new WaitForSeconds(delay);
		monsterShadow.enabled = false;
		monsterBreath.enabled = false;
		yield return new WaitForSeconds(delay);
		monsterShadow.enabled = true;
		monsterBreath.enabled = true;
	}
}
