using UnityEngine;

[RequireComponent(typeof(UIButton))]

public class btnClickTempDisable : MonoBehaviour {
    public float enableDelay = 0.5f;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Blocks repeat clicks by disabling the button for enableDelay seconds, 0.5 by default.
    /// </summary>
    void OnClick() {
        transform.GetComponent<UIButton>().isEnabled = false;
        Invoke("enableBtn", enableDelay);
    }

    void enableBtn() {
        transform.GetComponent<UIButton>().isEnabled = true;
    }
}
