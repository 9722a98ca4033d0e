/*
 * Runs a scripted tutorial overlay on the player summary screen. The global gameGuide_RuneEnhance
 * flag chooses between two branches: an enhance and level-up path, or a type and skill-select
 * path. Each button handler hides the control just pressed and reveals the next one. Start sets
 * the hint text and calls setButton, which fills the skill buttons from the player's rune slots
 * before any handler runs. The last message step clears both guide flags in global data.
 */
using UnityEngine;

public class platerSum_GameGuide : MonoBehaviour {

	public GameObject[] skillButtons;
	public GameObject skillBtnContainer;
	public GameObject enhanceBtn;
	public GameObject levelUpBtn;
	public TweenAlpha blockBtnLayer;
	public GameObject messageContainer;
	public UILabel labelMessage;
	public UILabel labelHintMessage;
	public GameObject nextBtn;
	public GameObject closeBtn;
	public GameObject levelUpNoBtn;
	
	public GameObject typeBtn;
	public GameObject skillSelectBtn;
	public ListViewItem skillItem;
	
	/// <summary>
	/// Counts presses of the next button. pressNextBtn uses the values 0 and 1 to pick a message,
	/// and later presses only raise the count.
	/// </summary>
	private int nextBtnPressed = 0;

	// Use this for initialization
	void Start () {
		if (GlobatData.gv().gameGuide_RuneEnhance)
			labelHintMessage.text = Localization.Get("GAME_GUIDE_MSG018"); // tap to perform more action...
		else
			labelHintMessage.text = Localization.Get("GAME_GUIDE_MSG028");
			
		setButton();
	}
	
	public void pressSkillBtn () {
		skillBtnContainer.SetActive(false);
		if (GlobatData.gv().gameGuide_RuneEnhance)
			enhanceBtn.SetActive(true);
		else
			typeBtn.SetActive(true);
	}

	public void pressTypeBtn() {
		// Invoke finds the target by method name, so renaming updateSkillScrollItem stops the
		// skill item from appearing 0.1 s later.
		Invoke("updateSkillScrollItem", 0.1f);
		typeBtn.SetActive(false);
	}
	
	private void updateSkillScrollItem() {
		skillItem.gameObject.SetActive(true);
		// The item is activated before refreshing index 0, so it is visible when its content is
		// filled.
		skillItem.updateCellContent(0);
	}
	
	public void pressSelectSkillBtn() {
		skillSelectBtn.SetActive(false);
		// Waits 0.75 s before fading out the skill item and showing the follow-up message.
		Invoke("delayFadeOutSkillItem", 0.75f);
	}
	
	private void delayFadeOutSkillItem() {
		skillItem.transform.GetComponent<TweenAlpha>().PlayForward();
		labelMessage.text = Localization.Get("GAME_GUIDE_MSG032");
		messageContainer.SetActive(true);
	}
	
	public void pressEnhanceBtn () {
		enhanceBtn.SetActive(false);
		levelUpBtn.SetActive(true);
	}
	
	public void pressLevelUpBtn () {
		// Plays the blocking layer forward to cover the buttons. pressLevelUpYesBtn plays it in
		// reverse.
		blockBtnLayer.PlayForward();
		levelUpNoBtn.SetActive(false);
		levelUpBtn.SetActive(false);			
	}
	
	public void pressLevelUpYesBtn() {
		// Returns early while the guide is inactive in the hierarchy, so the block layer and
		// message are not touched.
		if(transform.gameObject.activeInHierarchy == false)
			return;
		blockBtnLayer.PlayReverse();
		labelMessage.text = Localization.Get("GAME_GUIDE_MSG021");
		messageContainer.SetActive(true); // continue...
	}
	
	public void pressNextBtn () {
		// The first press shows the second message. The second press shows the final message,
		// swaps the next button for the close button and clears both guide flags.
		if (nextBtnPressed ==0) {
			if(GlobatData.gv().gameGuide_RuneEnhance)
				labelMessage.text = Localization.Get("GAME_GUIDE_MSG022"); // less skull...	
			else
				labelMessage.text = Localization.Get("GAME_GUIDE_MSG033");
		}
		else if (nextBtnPressed == 1) {
			if(GlobatData.gv().gameGuide_RuneEnhance)
				labelMessage.text = Localization.Get("GAME_GUIDE_MSG023"); // Good luck...
			else
				labelMessage.text = Localization.Get("GAME_GUIDE_MSG034");
			nextBtn.SetActive(false);
			closeBtn.SetActive(true);
			GlobatData.gv().gameGuide_RuneEnhance = false;
			GlobatData.gv().gameGuide_RuneEquip = false;
		}
		nextBtnPressed ++;
	}

	public void setButton() {
		// Button i shows player skill slot i+1, so slots are read 1-based. The array length sets
		// how many slots are read.
		for(uint i=0; i<skillButtons.Length; i++)
			setButtonIcon(i, GlobatData.getPlayerSkill(i+1));
	}
	
	private void setButtonIcon(uint btnNum, Rune.RuneGameList runeID) {
		GameObject button = skillButtons[btnNum];
		pressRuneBtn buttonScript = button.GetComponent<pressRuneBtn>();
		UITexture btnTexture = button.transform.FindChild("btnTexture").GetComponent<UITexture>();
		
		// In the enhance guide, only the dagger rune's button stays; every other button is hidden.
		if(runeID != Rune.RuneGameList.RUNE_ATTACK_DMG_WP_DAGGER && GlobatData.gv().gameGuide_RuneEnhance == true) {
			button.SetActive(false);
			return;
		}
		
		// In the equip guide, only buttons for empty slots stay visible with their texture on. No
		// images are loaded on this path.
		if(GlobatData.gv().gameGuide_RuneEquip == true ) {
			if(runeID != Rune.RuneGameList.RUNE_NULL) {
				button.SetActive(false);
				return;
			}
			else
				btnTexture.enabled = true;
			
		}
		else {
			// Outside the equip guide, an empty slot keeps its button but hides the texture and
			// loads no images.
			if(runeID == Rune.RuneGameList.RUNE_NULL) {
				btnTexture.enabled = false;
				return;
			}
			else
				btnTexture.enabled = true;
			// Loads the normal and pressed textures from Resources, then shows the normal one at
			// once.
			string imagePath = GlobatData.getRuneImage(runeID);
			buttonScript.normalImage = (Texture2D)Resources.Load(imagePath, typeof(Texture2D));
			
			imagePath = GlobatData.getRunePressedImage(runeID);
			buttonScript.pressedImage = (Texture2D)Resources.Load(imagePath, typeof(Texture2D));
			
			btnTexture.mainTexture = buttonScript.normalImage;
		}
	}
}
