using UnityEngine;

public class ds_closeBtn : MonoBehaviour {
	
	private sceneCtl_dungeonSelect controlScript = null;
	// Use this for initialization
	void Start () {
		GameObject cameraObj = GameObject.Find("Camera");
		controlScript = cameraObj.GetComponent<sceneCtl_dungeonSelect>();
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	/// <summary>
	/// Restores the page arrows that the stage-button panel hid, then closes that panel.
	/// </summary>
	void OnClick () {
		controlScript.arrow_leftContainer.SetActive(true);
		controlScript.arrow_rightContainer.SetActive(true);
		controlScript.switchStageBtn(false);
	}
}
