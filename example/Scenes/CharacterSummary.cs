// CharacterSummary: skill slots, the rune list with its type and OK buttons, rune info, the ability panel, the guide and
// the first-visit hint.
using UnityEngine;

public static partial class SceneTable
{
	/// <summary>
	/// Index order shared by the object names and by OppositeCrystal; index 2 is Blue.
	/// </summary>
	static readonly string[] CrystalNames = { "Red", "Green", "Blue", "Yellow", "White", "Purple" };
	// The colour each add-ability button takes points back from: red-blue, green-yellow, white-purple.
	static readonly int[] OppositeCrystal = { 2, 3, 0, 1, 5, 4 };

	static partial void CharacterSummary(GameObject camera, GameObject root)
	{
		// This camera becomes the controlcamera of the skill slots, the info button and both OK
		// buttons.
		Camera cam = camera.GetComponent<Camera>();
		sceneCtl_characterSum ctl = camera.AddComponent<sceneCtl_characterSum>();

		ListView list = Button<ListView>(root, "ScrollView_Rune");
		list.listItem = new GameObject[5];
		for (int i = 0; i < list.listItem.Length; i++) {
			list.listItem[i] = Engine.Placeholder("RuneItem" + (i + 1), list.transform);
			list.listItem[i].AddComponent<ListViewItem>();
		}

		// Slots are numbered 1 to 6 through btnNum. The same objects are later handed to the guide
		// overlay.
		ctl.skillButtons = new GameObject[6];
		for (int i = 0; i < 6; i++) {
			pressRuneBtn slot = Button<pressRuneBtn>(root, "Btn_Skill" + (i + 1));
			slot.btnNum = i + 1;
			slot.controlcamera = cam;
			ctl.skillButtons[i] = slot.gameObject;
		}

		// groups and groupNames are parallel, giving buttons such as Btn_TypeAttack for
		// RUNE_GROUP_1_ATTACK.
		Rune.RuneGameList[] groups = { Rune.RuneGameList.RUNE_GROUP_1_ATTACK, Rune.RuneGameList.RUNE_GROUP_3_RECOVERY,
			Rune.RuneGameList.RUNE_GROUP_4_BUFFER, Rune.RuneGameList.RUNE_GROUP_5_DEBUFFER };
		string[] groupNames = { "Attack", "Recovery", "Buffer", "Debuffer" };
		ctl.runeTypeButtons = new GameObject[groups.Length];
		for (int i = 0; i < groups.Length; i++) {
			playerSum_btnRuneType type = Button<playerSum_btnRuneType>(root, "Btn_Type" + groupNames[i]);
			type.type = groups[i];
			ctl.runeTypeButtons[i] = type.gameObject;
		}

		playerSum_btnInfo info = Button<playerSum_btnInfo>(root, "Btn_Info");
		info.controlcamera = cam;

		// The ability panel: count, percentage, bonus and bar of each crystal colour.
		ctl.label_crystalValue = new UILabel[6];
		ctl.label_crystalPercentage = new UILabel[6];
		ctl.label_crystalAddValue = new UILabel[6];
		ctl.sprite_crystal = new UISprite[6];
		for (int i = 0; i < 6; i++) {
			// For i = 2 this makes Label_CrystalBlue, Label_PercentBlue, Label_AddBlue and
			// Sprite_Blue.
			ctl.label_crystalValue[i] = Button<UILabel>(root, "Label_Crystal" + CrystalNames[i]);
			ctl.label_crystalPercentage[i] = Button<UILabel>(root, "Label_Percent" + CrystalNames[i]);
			ctl.label_crystalAddValue[i] = Button<UILabel>(root, "Label_Add" + CrystalNames[i]);
			ctl.sprite_crystal[i] = Button<UISprite>(root, "Sprite_" + CrystalNames[i]);
		}
		UIButton[] enhanceButtons = new UIButton[6];
		for (int i = 0; i < 6; i++) {
			// For i = 0 (Red), o = 2, so Btn_AddRed gets Red's labels and sprite as its own,
			// Blue's as the opposite ones, and oppType (crystalType)2.
			int o = OppositeCrystal[i];
			playerSum_btnAddAbility add = Button<playerSum_btnAddAbility>(root, "Btn_Add" + CrystalNames[i]);
			add.oppType = (GlobatData.crystalType)o;
			add.crystal_value_mine = ctl.label_crystalValue[i];
			add.crystal_value_opp = ctl.label_crystalValue[o];
			add.crystal_percentage_mine = ctl.label_crystalPercentage[i];
			add.crystal_percentage_opposite = ctl.label_crystalPercentage[o];
			add.crystal_addValue_mine = ctl.label_crystalAddValue[i];
			add.crystal_addValue_opposite = ctl.label_crystalAddValue[o];
			add.crystal_sprite_mine = ctl.sprite_crystal[i];
			add.crystal_sprite_opposite = ctl.sprite_crystal[o];
			// Each add button's UIButton is kept in order and handed to Btn_RuneLvUp as
			// enhancePanelBtn.
			enhanceButtons[i] = add.gameObject.AddComponent<UIButton>();
		}
		Button<playerSum_ApplyCancelAbilityChange>(root, "Panel_AbilityConfirm");
		Button<playerSum_btnRuneLvUp>(root, "Btn_RuneLvUp").enhancePanelBtn = enhanceButtons;

		// The guide overlay, with its own row showing the first rune.
		platerSum_GameGuide guide = Button<platerSum_GameGuide>(root, "Panel_GameGuide");
		guide.skillButtons = ctl.skillButtons;
		guide.skillItem = Engine.Placeholder("GuideSkillItem", guide.transform).AddComponent<ListViewItem>();
		ctl.gameGuidePanel = guide.gameObject;

		playerSum_btnOK ok = Button<playerSum_btnOK>(root, "Btn_OK");
		ok.controlcamera = cam;
		ok.isSet = true;
		// The OK button reads the guide's own row, not a row of ScrollView_Rune.
		ok.runeListItem = guide.skillItem;
		Button<playerSum_btnOKNoSkill>(root, "Btn_OKNoSkill").controlcamera = cam;
		// This menu's hint bit lives in guide word 1.
		FirstVisitHint(root, "Panel_CharacterHint", GlobatData.GameGuideList.OPTION_GUIDE_CHARACTER, 1);
	}
}
