using UnityEngine;

public class messageDialog : MonoBehaviour {
    public UILabel label_message;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void setDisplayString(string message) {
        label_message.text = message;
        // The text appears after 0.3 seconds, and the dialog is removed after four.
        Invoke("enableMessageLabel", 0.3f);
        Destroy(transform.gameObject, 4f);
        transform.gameObject.SetActive(true);
    }

    void enableMessageLabel() {
        label_message.gameObject.SetActive(true);
    }
}
