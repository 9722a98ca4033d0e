/*
 * Confirm button that saves the selected rune to the selected skill slot and closes the list and
 * button panels at once. It then switches off the type buttons, locks the list view and refreshes
 * the controller's buttons.
 */
using UnityEngine;

public class playerSum_btnOKNoSkill : MonoBehaviour {

	public Camera controlcamera;
	public ListView scrollView;
	public TweenAlpha panel_list;
	public TweenAlpha panel_btn;
	public TweenAlpha bright_bg;
		
	sceneCtl_characterSum controlScript;

	void Start() {
		controlScript = controlcamera.GetComponent<sceneCtl_characterSum>();
	}

	void OnClick() {
		GlobatData.setPlayerSkill(controlScript.selectedBtn,controlScript.selectedRune);		
		panel_list.PlayReverse();
        panel_btn.PlayReverse();
		controlScript.switchTypeButton(false);
		scrollView.setListViewLock(true);
		controlScript.setButton();
	}
}
