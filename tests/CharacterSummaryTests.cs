// The character sheet: equip a rune, rune info, ability points, the level-up button and the sheet's guide.
using UnityEngine;
using Xunit;

/// <summary>
/// Checks the character sheet's rune and crystal rules against GlobatData. OpenSheet gives three
/// runes, fills slots 1 and 2 and loads CharacterSummary, and the tests then click named buttons
/// and read labels, list rows and saved values. Crystal clicks change only the labels until the
/// apply dialog's Yes writes crystals and percentages, and cancel restores the applied values. The
/// list filters by rune type, marks runes in use and locks after an equip. Two guide flags drive
/// scripted walkthroughs that clear themselves when finished.
/// </summary>
public class CharacterSummaryTests : GameTest
{
	const Rune.RuneGameList Dagger = Rune.RuneGameList.RUNE_ATTACK_DMG_WP_DAGGER;
	const Rune.RuneGameList Knife = Rune.RuneGameList.RUNE_ATTACK_DMG_WP_KNIFE;
	const Rune.RuneGameList Herb = Rune.RuneGameList.RUNE_HEAL_HEL_HERB;
	const GlobatData.crystalType Red = GlobatData.crystalType.CRYSTAL_RED;
	const GlobatData.crystalType Blue = GlobatData.crystalType.CRYSTAL_BLUE;

	// Three runes held, the dagger in slot 1 and the knife in slot 2; the sheet open on slot 1.
	static void OpenSheet(bool pickSlot1 = true)
	{
		GlobatData.giveRune(Dagger);
		GlobatData.giveRune(Knife);
		GlobatData.giveRune(Herb);
		GlobatData.setPlayerSkill(1, Dagger);
		GlobatData.setPlayerSkill(2, Knife);
		Load("CharacterSummary");
		// pickSlot1 is false in the guide tests, which pick their own slot.
		if (pickSlot1) Click("Btn_Skill1");
	}

	static string Text(string name) { return GameObject.Find(name).GetComponent<UILabel>().text; }
	static string Text(UISubLabel label) { return label.GetComponent<UILabel>().text; }
	/// <summary>
	/// Rows are found by name, RuneItem plus a 1-based index.
	/// </summary>
	static ListViewItem Row(int n) { return GameObject.Find("RuneItem" + n).GetComponent<ListViewItem>(); }

	[Fact]
	public void EquipRuneInSlot()
	{
		OpenSheet();
		Assert.True(GameObject.Find("Btn_TypeRecovery").activeSelf);
		// The list holds all three given runes in the order they were given.
		Assert.Equal(new[] { Dagger, Knife, Herb }, Find<ListView>().runeItemArray.ToArray());
		Assert.True(Row(2).inUsedMark.activeSelf);           // the knife sits in slot 2
		Click("RuneItem2");
		// Clicking the knife's row, which carries the in-use mark, leaves the selection on slot
		// 1's dagger.
		Assert.Equal(Dagger, Find<sceneCtl_characterSum>().selectedRune);

		Click("Btn_TypeRecovery");
		// The recovery filter leaves only the herb, in row 1.
		Assert.Equal(Herb, Row(1).itemRuneID);
		Assert.Null(GameObject.Find("RuneItem2"));
		Click("RuneItem1");
		Click("Btn_OK");
		// Choosing the herb and pressing OK puts it in slot 1.
		Assert.Equal(Herb, GlobatData.getPlayerSkill(1));
		// OK stays disabled for about 0.8 s after an equip, and afterwards the type buttons are
		// gone and the list is locked.
		Assert.False(GameObject.Find("Btn_OK").GetComponent<UIButton>().isEnabled);
		Advance(0.8f);
		Assert.True(GameObject.Find("Btn_OK").GetComponent<UIButton>().isEnabled);
		Assert.Null(GameObject.Find("Btn_TypeRecovery"));
		Assert.True(Find<ListView>().getListViewLock());
	}

	[Fact]
	public void TheSheetOpensOnTheFirstSlotHoldingARune()
	{
		GlobatData.giveRune(Dagger);
		GlobatData.setPlayerSkill(6, Dagger);
		Load("CharacterSummary");
		// With only slot 6 filled the sheet opens on that slot, so Info shows the dagger without a
		// slot click.
		Click("Btn_Info");
		Assert.Equal(Rune.getPlayerRune(Dagger).name, Text(Find<playerSum_btnInfo>().label_Name));
	}

	[Fact]
	public void ShowRuneInfo()
	{
		GlobatData.giveRune(Dagger);
		GlobatData.setRuneLv(Dagger, 3);
		// Red at 12% and blue untouched at 0% are what the info panel is expected to show.
		GlobatData.setRuneCrystalPercentage(Dagger, Red, 12);
		OpenSheet();
		Click("Btn_Info");
		playerSum_btnInfo info = Find<playerSum_btnInfo>();
		Rune rune = Rune.getPlayerRune(Dagger);
		Assert.True(Find<sceneCtl_characterSum>().panelInfoIsDisplay);
		Assert.Equal(rune.name, Text(info.label_Name));
		Assert.Equal("Lv.3", Text(info.label_Level));
		Assert.Equal("Cost: " + rune.cost, Text(info.label_Cost));
		Assert.Equal("Cooldown: " + rune.coolDown.ToString("F1"), Text(info.label_CoolDown));
		Assert.Equal(Rune.runeClassName(Dagger) + " - " + Rune.runeTypeName(rune), Text(info.label_Type));
		Assert.Equal("12%", Text(info.label_ability_Red));
		Assert.Equal("0%", Text(info.label_ability_Blue));

		Click("Btn_Skill3");                                  // an empty slot: no rune to show
		Click("Btn_Info");
		// An empty slot blanks the name and resets the percentages.
		Assert.True(string.IsNullOrEmpty(Text(info.label_Name)));
		Assert.Equal("0%", Text(info.label_ability_Red));
	}

	[Fact]
	public void AddAbilityThenApplyOrCancel()
	{
		GlobatData.setCrystal(Red, 3);
		GlobatData.setCrystal(Blue, 10);
		GlobatData.giveRune(Dagger);
		GlobatData.setRuneCrystalPercentage(Dagger, Blue, 5);
		OpenSheet();
		Assert.Equal(Dagger, GlobatData.gv().selectedRuneID);
		Click("Btn_AddRed");
		Click("Btn_AddRed");
		Assert.Equal("1", Text("Label_CrystalRed"));
		// Two clicks spend 2 of the 3 red crystals and move 2 percent from blue to red, so blue
		// drops from 5% to 3%.
		Assert.Equal("2%", Text("Label_PercentRed"));
		Assert.Equal("3%", Text("Label_PercentBlue"));
		Assert.Equal("10", Text("Label_CrystalBlue"));     // the refund is clamped to the 10 held
		Assert.Equal(3u, GlobatData.getCrystal(Red));       // labels only until Apply

		playerSum_ApplyCancelAbilityChange confirm = Find<playerSum_ApplyCancelAbilityChange>();
		confirm.applyBtn();
		Assert.Equal("Apply the new ability values? The crystals used are spent.", confirm.mMessage.text);
		// Yes commits the change: red crystals 1, red 2%, blue 3%.
		confirm.pressYesBtn();
		Assert.Equal(1u, GlobatData.getCrystal(Red));
		Assert.Equal(2, GlobatData.getRuneCrystalPercentage(Dagger, Red));
		Assert.Equal(3, GlobatData.getRuneCrystalPercentage(Dagger, Blue));

		Click("Btn_AddRed");
		Assert.Equal("3%", Text("Label_PercentRed"));
		// Cancel then Yes throws away the pending 3%, restores 2% and 1 crystal, and saves
		// nothing.
		confirm.cancelBtn();
		confirm.pressYesBtn();
		Assert.Equal("2%", Text("Label_PercentRed"));
		Assert.Equal("1", Text("Label_CrystalRed"));
		Assert.Equal(2, GlobatData.getRuneCrystalPercentage(Dagger, Red));

		Click("Btn_Skill3");                                  // an empty slot: Apply spends nothing
		Assert.Equal("0%", Text("Label_PercentBlue"));
		Click("Btn_AddRed");
		confirm.applyBtn();
		confirm.pressYesBtn();
		// Nothing is spent, and the dagger keeps its 2%.
		Assert.Equal(1u, GlobatData.getCrystal(Red));
		Assert.Equal("1", Text("Label_CrystalRed"));
		Assert.Equal(2, GlobatData.getRuneCrystalPercentage(Dagger, Red));
	}

	[Fact]
	public void AddAbilityStopsAtHundredPercent()
	{
		GlobatData.setCrystal(Red, 5);
		GlobatData.giveRune(Dagger);
		GlobatData.setRuneCrystalPercentage(Dagger, Red, 99);
		OpenSheet();
		Click("Btn_AddRed");
		Click("Btn_AddRed");
		// From 99% the first click reaches 100% for one crystal (5 to 4), and the second is
		// refused with its sound disabled.
		Assert.Equal("100%", Text("Label_PercentRed"));
		Assert.Equal("4", Text("Label_CrystalRed"));
		Assert.False(Find<playerSum_btnAddAbility>().addAbilitySound.enabled);
	}

	[Fact]
	public void AddAbilityStopsWithoutCrystals()
	{
		GlobatData.setCrystal(Red, 1);
		OpenSheet();
		Click("Btn_AddRed");
		Click("Btn_AddRed");
		Assert.Equal("0", Text("Label_CrystalRed"));
		// One crystal buys one percent, and the second click has nothing to spend.
		Assert.Equal("1%", Text("Label_PercentRed"));
	}

	[Fact]
	public void LevelUpButtonLocksEnhancePanel()
	{
		GlobatData.setCrystal(Red, 5);
		OpenSheet();
		Click("Btn_RuneLvUp");
		// Level-up locks every enhance button, so a later add click spends nothing and red stays
		// at 5.
		Assert.All(Find<playerSum_btnRuneLvUp>().enhancePanelBtn, b => Assert.False(b.isEnabled));
		Click("Btn_AddRed");
		Assert.Equal("5", Text("Label_CrystalRed"));
	}

	[Fact]
	public void EnhanceGuideStepsThroughAndClears()
	{
		GlobatData.gv().gameGuide_RuneEnhance = true;
		OpenSheet(false);
		platerSum_GameGuide guide = Find<platerSum_GameGuide>();
		Assert.Equal("Tap the dagger rune to enhance it.", guide.labelHintMessage.text);
		// The enhance guide leaves only slot 1's button.
		Assert.True(GameObject.Find("Btn_Skill1") != null);
		Assert.Null(GameObject.Find("Btn_Skill2"));
		guide.pressSkillBtn();
		Assert.True(guide.enhanceBtn.activeSelf);
		guide.pressEnhanceBtn();
		guide.pressLevelUpBtn();
		guide.pressLevelUpYesBtn();
		Assert.Equal("The dagger rune is now stronger.", guide.labelMessage.text);
		// Two Next presses reach the closing message, and the guide flag is cleared.
		guide.pressNextBtn();
		guide.pressNextBtn();
		Assert.Equal("Good luck on your journey!", guide.labelMessage.text);
		Assert.True(guide.closeBtn.activeSelf);
		Assert.False(GlobatData.gv().gameGuide_RuneEnhance);
	}

	[Fact]
	public void EquipGuideStepsThroughAndClears()
	{
		GlobatData.gv().gameGuide_RuneEquip = true;
		OpenSheet(false);
		platerSum_GameGuide guide = Find<platerSum_GameGuide>();
		// The equip guide hides slot 1 and works on the empty slot 3.
		Assert.Null(GameObject.Find("Btn_Skill1"));
		Click("Btn_Skill3");
		guide.pressSkillBtn();
		Assert.True(guide.typeBtn.activeSelf);
		guide.pressTypeBtn();
		// 0.2 s lets the list fill before its first item is read, and the later 0.8 s covers the
		// equip delay.
		Advance(0.2f);
		Assert.Equal(Dagger, guide.skillItem.itemRuneID);
		guide.pressSelectSkillBtn();
		Advance(0.8f);
		Assert.Equal("The rune is now in your skill slot.", guide.labelMessage.text);
		guide.pressNextBtn();
		guide.pressNextBtn();
		Assert.False(GlobatData.gv().gameGuide_RuneEquip);
	}
}
