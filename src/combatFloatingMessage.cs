using UnityEngine;

public class combatFloatingMessage : MonoBehaviour {
    public UILabel label_message;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Shows the message and removes the object three seconds later.
    /// </summary>
    public void setDisplayString(string message) {
        label_message.text = message;
        Destroy(transform.gameObject, 3f);
        transform.gameObject.SetActive(true);
    }

}
