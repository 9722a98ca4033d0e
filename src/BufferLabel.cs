/*
 * Shows a localized message on a label after a delay, then destroys the label three seconds after
 * it appears.
 */
using UnityEngine;

public class bufferLabel: MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	public void setupBufferMessage(string message, float enableDelay){
		this.transform.GetComponent<UILabel>().text = Localization.Get(message);
		
		Transform screenTransform = this.transform.parent;
		// Inverting the parent's scale cancels it: a parent at 0.5 gives 2 here, so the label nets
		// scale 1.
		this.transform.localScale = new Vector3(1 /screenTransform.localScale.x, 1/ screenTransform.localScale.y, 1/ screenTransform.localScale.z );
		
		this.Invoke("enableSelf",enableDelay);
	}
	
	void enableSelf(){
		transform.gameObject.SetActive(true);
		Object.DestroyObject(transform.gameObject,3f);
	}
	
	void Update () {
	
	}
}
