/*
 * Confirm button that assigns the selected rune to the selected skill slot on the scene
 * controller. When isSet is true, it saves the choice, recolours the list item and disables itself
 * for 0.75 s before closing the list and button panels. Otherwise it only switches the type
 * buttons off. Both paths lock the list view and refresh the controller's buttons.
 */
using UnityEngine;

public class playerSum_btnOK : MonoBehaviour {

	public Camera controlcamera;
	public ListView scrollView;
	public TweenAlpha panel_list;
	public TweenAlpha panel_btn;
	public TweenAlpha bright_bg;
	public UITexture itemBg;
	public bool isSet;
	public ListViewItem runeListItem;
	
	sceneCtl_characterSum controlScript;

	void Start() {
		controlScript = controlcamera.GetComponent<sceneCtl_characterSum>();
	}

	void OnClick() {
		if(isSet) {
			GlobatData.setPlayerSkill(controlScript.selectedBtn, controlScript.selectedRune);
			runeListItem.setCompomentColor(new Color32(255, 255, 255, 255),Color.black);
			// The name passed to Invoke must match delaySeitchUI exactly, or the delayed close
			// never runs.
			Invoke("delaySeitchUI",0.75f);
			transform.GetComponent<UIButton>().isEnabled = false;
		} else {
			controlScript.switchTypeButton(false);
		}

		scrollView.setListViewLock(true);
		controlScript.setButton();

	}

	void delaySeitchUI(){
           panel_list.PlayReverse();
           panel_btn.PlayReverse();
		   transform.GetComponent<UIButton>().isEnabled = true;
		   controlScript.switchTypeButton(false);
	}

	void itemBgOff(){
		 itemBg.alpha = 0.5f;
	}

	void itemBgOn(){
		 itemBg.alpha = 1f;
	}
}
