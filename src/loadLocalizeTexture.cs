using UnityEngine;

public class loadLocalizeTexture : MonoBehaviour {

	public Texture2D texture_CT;
	public Texture2D texture_EN;		// EN and JP use same graphics
	
	void Awake() {
		
		string language = Localization.Get("Language");        	
		// Both Chinese language names use the CT texture; everything else uses EN.
		if (language.Equals ("繁中") || language.Equals ("简中")) {
			transform.GetComponent<UITexture> ().mainTexture = texture_CT;
		} else {
			transform.GetComponent<UITexture> ().mainTexture = texture_EN;			
		}		

		audio_manager.playBGM (audio_manager.BGMList.BGM_GAME_TITLE);
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
