/*
 * Runs once, on the first Update, to rescale and shift each direct child so a layout made for
 * parentWidth by parentHeight fits parentWidget's current size. Offsets and sizes come from the
 * same width and height ratios, and the flags pick which axes move, which scale and in which
 * direction. Children marked adjustFontSize get their font resized, doNotAdjust children keep
 * their position and scale, and with modifyTween a child's TweenPosition is re-based and started.
 */
using UnityEngine;

public class adjustToMatchBackground : MonoBehaviour {
    public UIWidget parentWidget;
    public bool adjustX;
    public bool adjustY;
    public bool scaleXflg = false;
    public bool scaleYflg = false;
    public bool XmovePlus;
    public bool YmovePlus;
    public bool modifyTween;

    public float parentWidth;
    public float parentHeight;
	// Use this for initialization
    void Awake() {
    }
	void Start () {
        
	}

	// Update is called once per frame
	void Update () {
        float movingX = 0;
        float movingY = 0;
        foreach (Transform t in transform) {
            // Ratio of actual to design size, taken anew for each child; width 1136 over 960 gives
            // about 1.18. Design sizes must be non-zero.
            float scaleX = parentWidget.width / parentWidth;
            float scaleY = parentWidget.height / parentHeight; 
            if (adjustX) {
                // The offset is (1 - ratio) times the position: x 100 with ratio 1.2 gives -20,
                // and without XmovePlus it flips to +20, moving the child out to 120.
                movingX = t.localPosition.x - scaleX * t.localPosition.x;
                if (!XmovePlus) {
                    movingX *= -1;
                }
            }
            if (adjustY) {
                movingY = t.localPosition.y - scaleY * t.localPosition.y;
                if (!YmovePlus) {
                    movingY *= -1;
                }
            }
            
            // The ratio has already fed the offsets, so clearing a scale flag leaves only the size
            // and font unscaled.
            if (!scaleXflg ) {
                scaleX = 1.0f;
            }
            if (!scaleYflg) {
                scaleY = 1.0f;
            }
            scaleX = GlobatData.Round(scaleX);
            scaleY = GlobatData.Round(scaleY);

            if (t.GetComponent<adjustFontSize>() != null) {
                UILabel myLabel = t.GetComponent<UILabel>();
                if (myLabel != null) {
                        // The product is truncated to int, and this runs even for doNotAdjust
                        // children.
                        myLabel.fontSize = (int)(myLabel.fontSize * scaleX);
                }
            }
            if (t.GetComponent<doNotAdjust>() != null) {
            	continue;
            }

            // Offsets are cut to whole units by the int casts.
            t.transform.localPosition = new Vector3(t.transform.localPosition.x + (int)movingX, t.transform.localPosition.y + (int)movingY, t.transform.localPosition.z);
            t.transform.localScale = new Vector3(t.transform.localScale.x * scaleX, t.transform.localScale.y * scaleY, t.transform.localScale.z);
            TweenPosition tweenPosition = t.GetComponent<TweenPosition>();
            if (tweenPosition != null && modifyTween) {
                tweenPosition.from = new Vector3(t.transform.localPosition.x , t.transform.localPosition.y , t.transform.localPosition.z );
                tweenPosition.to = new Vector3(scaleX * tweenPosition.to.x , scaleY * tweenPosition.to.y , tweenPosition.to.z );
                tweenPosition.enabled = true;
            }
          }
        // Disabling stops Update, so each child is adjusted once rather than every frame.
        enabled = false;
    }
}
