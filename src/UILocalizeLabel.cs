using UnityEngine;

/// <summary>
/// While localizeFont is on and fontIsSet is off, applies GlobatData's localized font each frame to
/// this label and its direct child labels. It also sets letter spacing by language.
/// </summary>
public class UILocalizeLabel : MonoBehaviour {
    public bool fontIsSet = false;
    private UILabel selfLabel;
    public bool localizeFont = true;
    private int xSpace_CT = 10;
    private int xSpace_EN = 1;
    void Start() {
        selfLabel = gameObject.GetComponent<UILabel>();
    }

    void Update() {
        if (localizeFont && !fontIsSet) {
            // When no font is ready, nothing changes and the check repeats next frame.
            Font localFont = GlobatData.getLocalizeFont();
            if (localFont != null) {
                selfLabel.trueTypeFont = GlobatData.getLocalizeFont();
                foreach (Transform child in transform) {
                    UILabel childLabel = child.gameObject.GetComponent<UILabel>();
                    if (childLabel != null) {
                        childLabel.trueTypeFont = localFont;
                    }
                }
                // English gets spacing 1. Every other language name gets 10.
                if (Localization.language.Equals("English")) {
                    selfLabel.spacingX = xSpace_EN;
                }
                else {
                    selfLabel.spacingX = xSpace_CT;
                }
            }
        }
    }
}
