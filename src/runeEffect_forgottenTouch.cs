/*
 * Sits under a button and adds a TweenScale to that parent, set to shrink it from full size to
 * zero over two seconds. Three seconds after Start, the parent is deactivated and this object
 * destroyed.
 */
using UnityEngine;

public class runeEffect_forgottenTouch : MonoBehaviour {
	
	private Transform parentBtn;
	
	// Use this for initialization
	void Start () {
		
		parentBtn = transform.parent;
		
		TweenScale TS_pressSkillBtn_skillBtn_scale = parentBtn.gameObject.AddComponent<TweenScale>();
		TS_pressSkillBtn_skillBtn_scale.from = new Vector3(1,1,1);
		TS_pressSkillBtn_skillBtn_scale.to = new Vector3(0,0,0);
		TS_pressSkillBtn_skillBtn_scale.duration = 2.0f;
		
		Invoke("destoryEffect",3.0f);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void destoryEffect(){
		parentBtn.gameObject.SetActive(false);
		DestroyObject(transform.gameObject);
	}
}
