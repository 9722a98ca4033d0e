using UnityEngine;

/// <summary>
/// Holds the label and blink sprite for one force icon on the world-story area map.
/// </summary>
public class settingScreen_ForceIcon : MonoBehaviour {

    public UISubLabel iconLabel;
    public GameObject blinkSprite;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
