/*
 * Shows a guide panel once per flag. On Start it checks the flag bit for checkItem in set 1 or 2
 * (checkBit). If the bit is clear, it sets it and fades in; otherwise the panel destroys itself.
 * The character guide is dropped when either rune guide flag is already set. After two seconds the
 * continue label appears, and dismissSelf can then fade out, destroy the panel and fire
 * onFinished.
 */
using UnityEngine;
using System.Collections.Generic;

public class optionFirstGuidePanel : MonoBehaviour {
    public GlobatData.GameGuideList checkItem;
    public GameObject tabContinueLabel;
    public int checkBit;

	// Use this for initialization
	void Start () {
        if (checkItem == GlobatData.GameGuideList.OPTION_GUIDE_CHARACTER ) {
            if (GlobatData.gv().gameGuide_RuneEnhance || GlobatData.gv().gameGuide_RuneEquip) {
                Destroy(transform.gameObject);
                return;
            }
        }
        // The bit is set before showing, so a second visit finds it set; a checkBit other than 1
        // or 2 always destroys.
        if (checkBit == 1 && !GlobatData.ChkGameGuide01Bit(checkItem)) {
            GlobatData.SetGameGuide01Bit(checkItem);
            transform.GetComponent<TweenAlpha>().PlayForward();
            Invoke("enableDismiss", 2f);
        } else if (checkBit == 2 && !GlobatData.ChkGameGuide02Bit(checkItem)) {
            GlobatData.SetGameGuide02Bit(checkItem);
            transform.GetComponent<TweenAlpha>().PlayForward();
            Invoke("enableDismiss", 2f);
        } else {
            Destroy(transform.gameObject);
        }
	}

    void enableDismiss() {
        tabContinueLabel.SetActive(true);
        canDismiss = true;
    }

    /// <summary>
    /// Stays false until enableDismiss and is reset on dismissal, so the fade and callbacks run
    /// only once.
    /// </summary>
    bool canDismiss = false;
    public void dismissSelf() {
        Debug.Log("dismissSelf");
       if (canDismiss) {
          transform.GetComponent<TweenAlpha>().PlayReverse();
          Destroy(transform.gameObject, 0.5f);

          canDismiss = false;

          if (onFinished != null)
          {
	            // Swapping in a fresh list first means delegates added while executing land in the
	            // new list, not the one being iterated.
	            mTemp = onFinished;
		        onFinished = new List<EventDelegate>();
		        EventDelegate.Execute(mTemp);

		        for (int i = 0; i < mTemp.Count; ++i)
		        {
			      EventDelegate ed = mTemp[i];
			      // Only non-one-shot delegates are carried over, so one-shot ones fire just this
			      // time.
			      if (ed != null && !ed.oneShot) EventDelegate.Add(onFinished, ed, ed.oneShot);
		        }
		        mTemp = null;
	      }
       }
    }

    public List<EventDelegate> onFinished = new List<EventDelegate>();
    List<EventDelegate> mTemp = null;
}
