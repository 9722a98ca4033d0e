using UnityEngine;

/// <summary>
/// A language button of the logo's first-start panel: keeps the choice and goes on as the logo does
/// for a known language.
/// </summary>
public class setLanguage : MonoBehaviour {
	public string language;		// "繁中", "简中" or "English"

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnClick () {
		Localization.language = language;
		GlobatData.setLocalizeLanguage (language);

		sceneCtl_Logo logoCtl = GameObject.Find ("Camera").GetComponent<sceneCtl_Logo> ();
		logoCtl.languageSelectPanel.SetActive (false);
		logoCtl.enableIAPWarningMessage ();
	}
}
