using UnityEngine;

/// <summary>
/// Plays a UI sound when the NGUI widget is clicked.
/// </summary>
public class playSoundOnClick : MonoBehaviour {
	public audio_manager.SoundList sound;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnClick(){
		audio_manager.playUISoundClip(sound);
	}
}
