/*
 * Tap catcher: enableTapAfter shows it with the message hidden and, after the given seconds,
 * enables tapping and shows the message. A tap then calls tapScreen if set and hides the object.
 */
using UnityEngine;

public class tapToContinue : MonoBehaviour {
    public delegate void TapScreen ();
    public TapScreen tapScreen;
    public GameObject messageLabel;
    bool enableTapFlg = false;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

    void OnClick() {
        if (enableTapFlg) {
          if (tapScreen != null) {
              tapScreen();
          } 
          transform.gameObject.SetActive(false);
      }
    }
    
    public void enableTapAfter(float seconds) {
        enableTapFlg = false;
        // With zero seconds nothing is scheduled, so taps stay ignored.
        if (seconds != 0f) {
           Invoke("enableTap", seconds);
        }
        messageLabel.SetActive(false);
        transform.gameObject.SetActive(true);
    }

    void enableTap() {
        enableTapFlg = true;
        messageLabel.SetActive(true);
    }
}
