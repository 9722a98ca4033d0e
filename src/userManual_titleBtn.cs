using UnityEngine;

public class userManual_titleBtn : MonoBehaviour {

	public UILabel title;		
	public UILabel description;
	// Use this for initialization
	
	void Start () {			
		// The object's name is the localization key; the description uses the same key with "_C".
		title.text = Localization.Get(transform.name);
		description.text = Localization.Get(transform.name + "_C");		
	}
	
	// Update is called once per frame	
	void Update () {
	
	}
}
