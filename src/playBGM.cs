using UnityEngine;

/// <summary>
/// Switches background music when the NGUI widget is clicked.
/// </summary>
public class playBGM : MonoBehaviour {
	public audio_manager.BGMList BGM;
	public bool directSwitch;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnClick(){
		// When true, the track starts through the direct playback path instead of playBGM.
		if( directSwitch ){
			audio_manager.playDirectBGM(BGM);
		}else{
			audio_manager.playBGM(BGM);
		}
	}
}
