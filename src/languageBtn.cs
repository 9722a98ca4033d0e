using UnityEngine;

public class languageBtn : MonoBehaviour
{
	bool sw = true;
	
	// Use this for initialization
	void Start ()
    {
	}
	
	// Update is called once per frame
	void Update ()
    {
	}

    /// <summary>
    /// Alternates between the two languages, starting with 繁中, and asks GlobatData to reset
    /// localized fonts.
    /// </summary>
    void OnClick()
    {
        if (sw)
        {
            Localization.language = "繁中";
        }
        else
        {
            Localization.language = "简中";
        }
        
        GlobatData.gv().resetLocalizeFont = true;
        sw = !sw;
    }
}
