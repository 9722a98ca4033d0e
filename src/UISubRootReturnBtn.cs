using UnityEngine;

public class UISubRootReturnBtn : MonoBehaviour {


	// Use this for initialization
	void Start () {
        // Hides this button when the scene has no object named "UI Root".
        GameObject uiRoot = GameObject.Find("UI Root");
        if (uiRoot == null) {
            transform.gameObject.SetActive(false);
        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
