using UnityEngine;

/// <summary>
/// Close button for an event popup; it hands the close request to the scene controller.
/// </summary>
public class btn_DE_eventClose : MonoBehaviour {
	
	private sceneCtl_dungeonExplore controlScript;

	// Use this for initialization
	void Start () {
		// Looks up the scene controller by the object name "Camera" once at start, so the scene
		// must contain an object with that exact name.
		controlScript = GameObject.Find("Camera").GetComponent <sceneCtl_dungeonExplore>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnClick(){
		controlScript.closeEventDisplay();
	}
}
