using UnityEngine;

public class gameGuide : MonoBehaviour {

    public UILabel messageLabel;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	}

    /// <summary>
    /// Sets the guide panel's text; messageLabel must be assigned.
    /// </summary>
    public void setMessage(string msg)
    {
        messageLabel.text = msg;
    }
}
