/*
 * Shows a confirmation dialog for applying or resetting rune crystal changes. applyBtn and
 * cancelBtn record which action was chosen and fade the dialog in; pressYesBtn then carries out
 * that action through the scene controller.
 */
using UnityEngine;

public class playerSum_ApplyCancelAbilityChange : MonoBehaviour {

	public TweenAlpha panel_Enhance;
	public TweenAlpha panel_Info;
	public sceneCtl_characterSum controlScript;
	public playerSum_btnInfo btn_Info;
	public UILabel mMessage;
	
	/// <summary>
	/// Set by displayConfirmMessage and read by pressYesBtn to choose the branch.
	/// </summary>
	private bool mIsReset;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	private void displayConfirmMessage(bool isReset) {
		mIsReset = isReset;
		if(isReset)
			mMessage.text = Localization.Get("UI_ResetAbility");
		else
			mMessage.text = Localization.Get("UI_ApplyAbility");
		transform.GetComponent<TweenAlpha>().PlayForward();
	}
	
	public void pressYesBtn() {
		// A reset only redraws the crystal displays and fades the dialog out. An apply commits the
		// change first and refreshes the info button, but does not fade the dialog here.
		if(mIsReset) {
			controlScript.setRuneCrystalDisplay();
			controlScript.setRuneCrystalPercentageDisplay();
			transform.GetComponent<TweenAlpha>().PlayReverse();
		}
		else {
			controlScript.applyRuneCrystalChange();
			controlScript.setRuneCrystalDisplay();
			controlScript.setRuneCrystalPercentageDisplay();
			btn_Info.updateDisplayInfo();
		}
	}
	
	public void applyBtn() {
		displayConfirmMessage(false);
	}
	
	public void cancelBtn() {
		displayConfirmMessage(true);
	}
}
