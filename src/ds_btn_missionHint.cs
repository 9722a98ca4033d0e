using UnityEngine;

public class ds_btn_missionHint : MonoBehaviour {
	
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
	/// The hint panel itself is owned by the scene controller found on the object named "Camera".
	/// </summary>
	void OnClick () {
		Debug.Log("ds_btn_missionHint");
		controlScript.displayMissionInfo();
	}
}
