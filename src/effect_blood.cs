/*
 * Shows a blood sprite with a random name and destroys its object on destorySelf.
 */
using UnityEngine;

public class effect_blood : MonoBehaviour {
	void Start () {
		transform.GetComponent<UISprite>().spriteName = "blood0"+GlobatData.rndValue(1,4);
	}

	void Update () {
	    
	}

	public void destorySelf(){
		DestroyObject(transform.gameObject);
	}
}
