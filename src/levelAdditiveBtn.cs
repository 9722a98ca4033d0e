/*
 * On click, loads the chosen scene additively through GlobatData and disables this UIButton for
 * two seconds, so repeat clicks are blocked meanwhile.
 */
using UnityEngine;

public class levelAdditiveBtn : MonoBehaviour {
    public GlobatData.sceneList levelToTransfer;

    void OnClick() {
      string sceneName = GlobatData.getSceneName(levelToTransfer);
       transform.GetComponent<UIButton>().isEnabled = false;
       GlobatData.setAdditiveLevel(0f, 0.5f, 0.5f, sceneName);  
       Invoke("enableButton", 2f);
    }

    void enableButton() {
       transform.GetComponent<UIButton>().isEnabled = true;
    }
	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {
	}
}
