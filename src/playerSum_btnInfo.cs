/*
 * Fills the rune information panel for the rune selected in the scene controller. It shows the
 * icon texture, name, level, cost, cooldown, class and type, description, and the rune's
 * percentage for each of the six crystal colours. A click marks the panel as shown on the
 * controller before refreshing it.
 */
using UnityEngine;

public class playerSum_btnInfo : MonoBehaviour {

	public Camera controlcamera;

	public UITexture texture_runeIcon;

	public UISubLabel label_Name;

	public UISubLabel label_Level;

	public UISubLabel label_Cost;

	public UISubLabel label_CoolDown;

	public UISubLabel label_Type;

	public UISubLabel label_Description;
	
	public UISubLabel label_ability_Red;

	public UISubLabel label_ability_Green;

	public UISubLabel label_ability_Pruple;
	
	public UISubLabel label_ability_White;

	public UISubLabel label_ability_Yellow;

	public UISubLabel label_ability_Blue;

	/// <summary>
	/// Scene controller taken from controlcamera in Start; it supplies selectedRune and receives
	/// panelInfoIsDisplay.
	/// </summary>
	sceneCtl_characterSum controlScript;
	
	void OnClick() {
		controlScript.panelInfoIsDisplay = true;
		updateDisplayInfo();
	}

	void Start() {
		controlScript = controlcamera.GetComponent<sceneCtl_characterSum>();

	}

	void Update() {

	}

	public void updateDisplayInfo() {

		Rune rune = Rune.getPlayerRune(controlScript.selectedRune);

		string imagePath = GlobatData.getRuneImage(rune.ID);

		// Loads the icon from the Resources path that GlobatData gives for the rune ID.
		Texture2D image = (Texture2D)Resources.Load(imagePath, typeof(Texture2D));
		texture_runeIcon.mainTexture = image;
		
		label_Name.setTextContent(rune.name);
		// The label prefixes come from Localization; the cooldown is shown with one decimal.
		label_Level.setTextContent(Localization.Get("Info_Lv") + rune.LV.ToString());
		label_Cost.setTextContent(Localization.Get("Info_Cost") + rune.cost.ToString() );
		label_CoolDown.setTextContent(Localization.Get("Info_Cooldown") + rune.coolDown.ToString("F1"));
		label_Description.setTextContent(Rune.runeDescription(rune.ID, rune.LV, false));
		label_Type.setTextContent(Rune.runeClassName(rune.ID) +" - "+ Rune.runeTypeName(rune));
		setAbilityDisplay();

	}

	void setAbilityDisplay() {
		// Reads the percentages per crystal colour from GlobatData for the selected rune and shows
		// them as whole numbers with a % sign.
		Rune.RuneGameList g_id = controlScript.selectedRune;

		int red = GlobatData.getRuneCrystalPercentage(g_id, GlobatData.crystalType.CRYSTAL_RED);
		int green = GlobatData.getRuneCrystalPercentage(g_id, GlobatData.crystalType.CRYSTAL_GREEN);
		int blue = GlobatData.getRuneCrystalPercentage(g_id, GlobatData.crystalType.CRYSTAL_BLUE);
		int yellow = GlobatData.getRuneCrystalPercentage(g_id, GlobatData.crystalType.CRYSTAL_YELLOW);
		int white = GlobatData.getRuneCrystalPercentage(g_id, GlobatData.crystalType.CRYSTAL_WHITE);
		int purple = GlobatData.getRuneCrystalPercentage(g_id, GlobatData.crystalType.CRYSTAL_PURPLE);

		label_ability_Red.setTextContent(red.ToString() + "%");
		label_ability_Green.setTextContent(green.ToString() + "%");
		label_ability_Pruple.setTextContent(purple.ToString() + "%");
		label_ability_White.setTextContent(white.ToString() + "%");
		label_ability_Yellow.setTextContent(yellow.ToString() + "%");
		label_ability_Blue.setTextContent(blue.ToString() + "%");
	}
}
