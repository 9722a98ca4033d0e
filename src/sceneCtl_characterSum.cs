using UnityEngine;

/// <summary>
/// Character summary: the six skill slots, the rune list's type buttons and the crystal ability
/// panel of the selected rune.
/// </summary>
public class sceneCtl_characterSum : MonoBehaviour {

	public GameObject[] skillButtons;
	public GameObject[] runeTypeButtons;
	public GameObject gameGuidePanel;

	// Ability panel, one entry per GlobatData.crystalType: red, green, blue, yellow, white, purple.
	public UILabel[] label_crystalValue;
	public UILabel[] label_crystalPercentage;
	public UILabel[] label_crystalAddValue;
	public UISprite[] sprite_crystal;

	[HideInInspector]
	public uint selectedBtn;
	[HideInInspector]
	public Rune.RuneGameList selectedRune;
	[HideInInspector]
	public bool panelInfoIsDisplay;

	void Awake() {
		// The guide overlay is shown only while one of the rune guides is pending.
		gameGuidePanel.SetActive(GlobatData.gv().gameGuide_RuneEnhance || GlobatData.gv().gameGuide_RuneEquip);
	}

	void Start() {
		// The sheet opens on the first slot holding a rune, which the info and ability panels show.
		for(uint i=1; i<=skillButtons.Length && selectedRune == Rune.RuneGameList.RUNE_GEM_NONE; i++) {
			selectedBtn = i;
			selectedRune = GlobatData.getPlayerSkill(i);
		}
		setButton();
		switchTypeButton(false);
		setRuneCrystalDisplay();
		setRuneCrystalPercentageDisplay();
	}

	void Update() {
		// A slot or a list row picked another rune, so the ability panel follows it; unapplied
		// label changes are dropped.
		if(selectedRune != GlobatData.gv().selectedRuneID) {
			setRuneCrystalDisplay();
			setRuneCrystalPercentageDisplay();
		}
	}

	public void switchTypeButton(bool sw) {
		foreach(GameObject btn in runeTypeButtons)
			btn.SetActive(sw);
	}

	public void setButton() {
		// Skill slots are numbered from 1, so button i shows skill i+1.
		for(uint i=0; i<skillButtons.Length; i++)
			setButtonIcon(i, GlobatData.getPlayerSkill(i+1));
	}

	private void setButtonIcon(uint btnNum, Rune.RuneGameList runeID) {
		GameObject button = skillButtons[btnNum];
		pressRuneBtn buttonScript = button.GetComponent<pressRuneBtn>();
		UITexture btnTexture = button.transform.FindChild("btnTexture").GetComponent<UITexture>();

		// An empty slot hides its texture; pressRuneBtn then scales the button on press.
		if(runeID == Rune.RuneGameList.RUNE_GEM_NONE) {
			btnTexture.enabled = false;
			return;
		}
		btnTexture.enabled = true;
		string imagePath = GlobatData.getRuneImage(runeID);
		buttonScript.normalImage = (Texture2D)Resources.Load(imagePath, typeof(Texture2D));

		imagePath = GlobatData.getRunePressedImage(runeID);
		buttonScript.pressedImage = (Texture2D)Resources.Load(imagePath, typeof(Texture2D));

		btnTexture.mainTexture = buttonScript.normalImage;
	}

	/// <summary>
	/// The stored crystal counts, which the add-ability buttons then edit as text.
	/// </summary>
	public void setRuneCrystalDisplay() {
		for(int i=0; i<label_crystalValue.Length; i++)
			label_crystalValue[i].text = GlobatData.getCrystal((GlobatData.crystalType)i).ToString();
	}

	/// <summary>
	/// The stored percentages of the selected rune with their bonus and bar. The rune becomes
	/// gv().selectedRuneID, which the add-ability buttons read. An empty slot selects no rune,
	/// whose figures read 0 without a lookup.
	/// </summary>
	public void setRuneCrystalPercentageDisplay() {
		GlobatData.gv().selectedRuneID = selectedRune;
		bool hasRune = selectedRune != Rune.RuneGameList.RUNE_GEM_NONE;
		Rune rune = hasRune ? Rune.getPlayerRune(selectedRune) : Rune.getBaseRune(selectedRune);
		for(int i=0; i<label_crystalPercentage.Length; i++) {
			int percentage = hasRune ? GlobatData.getRuneCrystalPercentage(selectedRune, (GlobatData.crystalType)i) : 0;
			label_crystalPercentage[i].text = percentage.ToString() + "%";
			label_crystalAddValue[i].text = "(+" + Rune.getAbilityEffectAddedValue(rune, percentage).ToString("F2") + ")";
			sprite_crystal[i].fillAmount = (float)percentage/100.0f;
		}
	}

	/// <summary>
	/// Saves what the labels hold: the crystal counts and the percentages of gv().selectedRuneID.
	/// With no rune selected nothing is saved, so no crystal is spent.
	/// </summary>
	public void applyRuneCrystalChange() {
		if(GlobatData.gv().selectedRuneID == Rune.RuneGameList.RUNE_GEM_NONE)
			return;
		for(int i=0; i<label_crystalValue.Length; i++) {
			GlobatData.crystalType type = (GlobatData.crystalType)i;
			GlobatData.setCrystal(type, uint.Parse(label_crystalValue[i].text));
			GlobatData.setRuneCrystalPercentage(GlobatData.gv().selectedRuneID, type, int.Parse(label_crystalPercentage[i].text.Split('%')[0]));
		}
	}
}
