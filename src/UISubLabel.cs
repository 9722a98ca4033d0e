using UnityEngine;

/// <summary>
/// Gives a label and its direct child labels one font, text and size, choosing the font by the
/// current language. Update applies the font once and then sets fontIsSet so it stops.
/// setTextContent chooses the font again on every call and copies the text to each child.
/// setFontSize copies a size the same way.
/// </summary>
public class UISubLabel : MonoBehaviour {
    public bool fontIsSet = false;
    public Font fixFont_EN;
    public Font fixFont_CT;
    public Font fixFont_CS;
    private UILabel selfLabel;
    public bool localizeFont = true;
    
   

    void Start() {
        selfLabel = gameObject.GetComponent<UILabel>();
    }

    void Update() {
        if (localizeFont && !fontIsSet) {
            Font localFont = null;
            // A fixed font wins only when one is assigned for the current language. Otherwise the
            // global localized font is used. If that is null too, nothing changes and the check
            // repeats next frame.
            if (GlobatData.getLocalizeValue() == GlobatData.localizeValue.Language_CT && fixFont_CT != null) {
                localFont = fixFont_CT;
            }
            else if (GlobatData.getLocalizeValue() == GlobatData.localizeValue.Language_CS && fixFont_CS != null) {
                localFont = fixFont_CS;
            }
            else if (GlobatData.getLocalizeValue() == GlobatData.localizeValue.Language_EN && fixFont_EN != null) {
                localFont = fixFont_EN;
            }
            else if (GlobatData.getLocalizeFont() != null) {
                localFont = GlobatData.getLocalizeFont();
            }
            if (localFont != null) {
                selfLabel.trueTypeFont = localFont;
                foreach (Transform child in transform) {
                    UILabel childLabel = child.gameObject.GetComponent<UILabel>();
                    if (childLabel == null)
                        continue;
                    childLabel.trueTypeFont = localFont;
                }
                fontIsSet = true;
            }
        }
    }

    public void setTextContent(string text) {
        Font localFont = null;

        // Fetched here because this can be called before Start has run.
        if (selfLabel == null) {
            selfLabel = gameObject.GetComponent<UILabel>();
        }
        if (localizeFont) {
            if (GlobatData.getLocalizeValue() == GlobatData.localizeValue.Language_CT && fixFont_CT != null) {
                localFont = fixFont_CT;
            }
            else if (GlobatData.getLocalizeValue() == GlobatData.localizeValue.Language_CS && fixFont_CS != null) {
                localFont = fixFont_CS;
            }
            else if (GlobatData.getLocalizeValue() == GlobatData.localizeValue.Language_EN && fixFont_EN != null) {
                localFont = fixFont_EN;
            }
            else if (GlobatData.getLocalizeFont() != null) {
                localFont = GlobatData.getLocalizeFont();
            }
        }
        // With no font found, the labels keep their current font but still receive the text.
        if( localizeFont && localFont!=null ){
            selfLabel.trueTypeFont = localFont;
        }
        selfLabel.text = text;
        foreach (Transform child in transform) {
            UILabel childLabel = child.gameObject.GetComponent<UILabel>();
            if (childLabel == null)
                continue;
            childLabel.text = text;
            if (localizeFont && localFont != null) {
                childLabel.trueTypeFont = localFont;
            }
        }
    }

    public void setFontSize(int size) {
        // Relies on selfLabel having been set by Start or by an earlier setTextContent call.
        selfLabel.fontSize = size;
        foreach (Transform child in transform) {
            UILabel childLabel = child.gameObject.GetComponent<UILabel>();
            if (childLabel == null)
                continue;
            childLabel.fontSize = size;
        }
    }
}
