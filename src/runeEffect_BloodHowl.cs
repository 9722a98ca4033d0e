/*
 * Blood howl overlay that reacts while held. On press, all three particle systems stop emitting
 * and the controller's blood eye switch receives false; on release, emission resumes and the
 * switch receives true. Once combat finishes, Update schedules the object's destruction half a
 * second later.
 */
using UnityEngine;

public class runeEffect_BloodHowl : MonoBehaviour {
	
	public ParticleSystem p1;
	public ParticleSystem p2;
	public ParticleSystem p3;
	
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
		
		Debug.Log("runeEffect_BloodHowl OnPress " + isPressed);
		
		if(isPressed){
			p1.enableEmission = false;
			p2.enableEmission = false;
			p3.enableEmission = false;
		}else{
			p1.enableEmission = true;
			p2.enableEmission = true;
			p3.enableEmission = true;			
		}
		
		controller.bloodEyeSwitch(!isPressed);
	}
}
