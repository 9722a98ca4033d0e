using UnityEngine;

/// <summary>
/// Rune temple: the god buttons, of which one at a time is marked.
/// </summary>
public class sceneCtl_runeTemple : MonoBehaviour {

	public btn_runeTemple[] godButtons;

	// No button is marked before the first tap.
	private int currentBtnNumber = -1;

	public int checkCurrentBtnNumber() {
		return currentBtnNumber;
	}

	/// <summary>
	/// Unmarks the current button by reversing its select tween.
	/// </summary>
	public void disableCurrentBtn() {
		foreach(btn_runeTemple btn in godButtons) {
			if(btn.myBtnNumber == currentBtnNumber)
				btn.selectSprite.PlayReverse();
		}
	}

	public void setCurrentBtnNumber(int number) {
		currentBtnNumber = number;
	}
}
