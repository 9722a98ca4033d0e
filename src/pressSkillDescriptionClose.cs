using UnityEngine;

public class pressSkillDescriptionClose : MonoBehaviour {
	
	private sceneCtl_combat controller;
	
	// Use this for initialization
	void Start () {
	
	
		controller = GameObject.Find("Camera").GetComponent<sceneCtl_combat>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Closes the skill description that a long press opened.
	/// </summary>
	void OnClick(){
		
		controller.hideSkillDescription();
	}
}
