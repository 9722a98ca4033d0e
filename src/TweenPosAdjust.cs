/*
 * On its first frame, sets the TweenPosition to slide from the current x to x minus the widget's
 * width, then disables itself.
 */
using UnityEngine;

public class TweenPosAdjust : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	void Update () {
		UIWidget widget = this.transform.GetComponent<UIWidget>();
		TweenPosition tween = this.transform.GetComponent<TweenPosition>();
		
		tween.from = new Vector3(transform.localPosition.x, tween.from.y, tween.from.z);
		// For example, x 100 and width 40 give a tween from 100 to 60; y and z keep the tween's
		// own values.
		tween.to = new Vector3(transform.localPosition.x - widget.localSize.x, tween.to.y, tween.to.z);
		
		this.enabled = false;
	}
}
