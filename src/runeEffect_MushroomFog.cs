/*
 * Fog overlay that reacts while held: pressing stops this object's particle emission and releasing
 * restarts it. The controller's mushroom fog switch gets the opposite of the press state, so
 * holding passes false. Once combat finishes, Update schedules destruction half a second later.
 */
using UnityEngine;

public class runeEffect_MushroomFog : MonoBehaviour {
	
	private sceneCtl_combat controller;
	
	// Use this for initialization
	void Start () {
		controller = GameObject.Find("Camera").GetComponent<sceneCtl_combat>();
	}
	
	// Update is called once per frame
	void Update () {
		
		if(controller.combatFinish){
			DestroyObject(transform.gameObject,0.5f);
		}
	}
	
	void OnPress(bool isPressed){
		
		ParticleSystem effect = transform.GetComponent<ParticleSystem>();
		Debug.Log("runeEffect_MushroomFog OnPress " + isPressed);
		
		if(isPressed){
			effect.enableEmission = false;
		}else{
			effect.enableEmission = true;
		}
		
		controller.mushroomFogSwitch(!isPressed);
	}
}
