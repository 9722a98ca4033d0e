/*
 * Rune level-up button that swaps its child "btnTexture" image between the pressed and normal
 * textures while held. On click it disables every button in enhancePanelBtn, and
 * enableEnhancePanelBtn turns them back on.
 */
using UnityEngine;

public class playerSum_btnRuneLvUp : MonoBehaviour {

	public Texture2D normalImage;
	public Texture2D pressedImage;
	public UIButton[] enhancePanelBtn;
	void Start () {
	
	}

	void Update () {
	
	}

	void OnPress(bool isPressed) {
		UITexture btnTexture = transform.FindChild("btnTexture").GetComponent<UITexture>();
		if(isPressed) {
			btnTexture.mainTexture = pressedImage;

		} else {
			btnTexture.mainTexture = normalImage;
		}
	}

	void OnClick(){
		disableEnhancePanelBtn();
	}

	public void switchEnhancePanelBtn(bool sw) {
		foreach(UIButton btn in enhancePanelBtn){
			btn.isEnabled = sw;
		}
	}

	public void enableEnhancePanelBtn() {
		switchEnhancePanelBtn(true);
	}
	public void disableEnhancePanelBtn() {
		switchEnhancePanelBtn(false);
	}
}
