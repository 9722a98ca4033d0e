// The rune forge, the rune temple's buttons and the rune info view.
using UnityEngine;
using Xunit;

public class RuneForgeTests : GameTest
{
	const Rune.RuneGameList Dagger = Rune.RuneGameList.RUNE_ATTACK_DMG_WP_DAGGER;
	const Rune.RuneGameList Knife = Rune.RuneGameList.RUNE_ATTACK_DMG_WP_KNIFE;
	const Rune.RuneGameList HundredFist = Rune.RuneGameList.RUNE_COMPOSE_HUNDRED_FIST;

	/// <summary>
	/// Gives the rune, sets its saved level and puts it in the slot, so the forge shows a button
	/// for that slot.
	/// </summary>
	static void Equip(uint slot, Rune.RuneGameList rune, int lv)
	{
		GlobatData.giveRune(rune);
		GlobatData.setRuneLv(rune, lv);
		GlobatData.setPlayerSkill(slot, rune);
	}

	static sceneCtl_runeForge Forge() { return Find<sceneCtl_runeForge>(); }

	[Fact]
	public void EnhanceRuneThenGoToResult()
	{
		Equip(1, Dagger, 1);
		Load("Scene_RuneEnhanceForge");
		// Only slot 1 holds a rune, so there is no forge button for slot 2.
		Assert.Null(GameObject.Find("Btn_ForgeSkill2"));
		string name = Rune.getBaseRune(Dagger).name;
		Click("Btn_ForgeSkill1");
		Assert.Equal("Enhance " + name + " Lv.1 at the forge?", Forge().label_confirmMessage.text);
		// Confirming raises the saved level from 1 to 2, and the result label says so.
		Forge().pressConfirmYesButton();
		int lv = GlobatData.getRuneLv(Dagger);
		Assert.Equal(2, lv);
		Assert.Equal(name + " gained 1 levels and is now Lv.2!", Forge().label_enhanceResult.GetComponent<UILabel>().text);

		Forge().enableResultLabel();              // the forge animation's event
		// A tap during the result does not leave the scene yet; after 4 seconds a second tap moves
		// to CombatResult with isBossFight set.
		Click("tapLayer");
		Assert.Equal("Scene_RuneEnhanceForge", Engine.LoadedLevel);
		Advance(4f);
		Click("tapLayer");
		Advance(1f);
		Assert.Equal("CombatResult", Engine.LoadedLevel);
		Assert.True(GlobatData.gv().isBossFight);
	}

	[Fact]
	public void ARunsBlessShowsButIsNotSavedIntoTheRune()
	{
		Equip(1, Dagger, 1);
		// The run's bless adds one level to what the forge shows: a level-1 rune is shown as Lv.2
		// and its result as Lv.3.
		GlobatData.gv().gStillBuffer_runeS_Bless = 1;
		Load("Scene_RuneEnhanceForge");
		Click("Btn_ForgeSkill1");
		Assert.EndsWith(" Lv.2 at the forge?", Forge().label_confirmMessage.text);
		Forge().pressConfirmYesButton();
		Assert.EndsWith(" gained 1 levels and is now Lv.3!", Forge().label_enhanceResult.GetComponent<UILabel>().text);
		GlobatData.gv().gStillBuffer_runeS_Bless = 0;           // the run ends
		// Once the bless is cleared, the saved level is 2: the enhancement counted, the bless did
		// not.
		Assert.Equal(2, GlobatData.getRuneLv(Dagger));
	}

	[Fact]
	public void ComposeRuneStopsAtLevelFive()
	{
		// Compose runes stop at level 5, so level 4 can gain only one level.
		Equip(1, HundredFist, 4);
		Load("Scene_RuneEnhanceForge");
		Click("Btn_ForgeSkill1");
		Engine.Seed(2);                           // rolls 3, clamped to 1
		Forge().pressConfirmYesButton();
		Assert.Equal(5, GlobatData.getRuneLv(HundredFist));
		Assert.EndsWith(" gained 1 levels and is now Lv.5!", Forge().label_enhanceResult.GetComponent<UILabel>().text);
	}

	[Fact]
	public void NoEquippedRuneCanBeEnhanced()
	{
		// Level 20 is the dagger's highest, so no equipped rune can be enhanced and only the exit
		// button shows.
		Equip(1, Dagger, 20);
		Load("Scene_RuneEnhanceForge");
		Assert.Equal("None of your equipped runes can be enhanced.", Forge().label_confirmMessage.text);
		Assert.False(Forge().btn_confirmYES.activeSelf);
		Assert.False(Forge().btn_confirmNO.activeSelf);
		Assert.True(Forge().btn_exit.activeSelf);
	}

	[Fact]
	public void RuneAtCapHasNoYes()
	{
		Equip(1, Dagger, 20);
		// The knife can still be enhanced, so the forge opens normally, and the dagger's button
		// reports that it is at its highest level.
		Equip(2, Knife, 1);
		Load("Scene_RuneEnhanceForge");
		Click("Btn_ForgeSkill1");
		Assert.Equal("This rune is already at its highest level.", Forge().label_confirmMessage.text);
		Assert.False(Forge().btn_confirmYES.activeSelf);
		Assert.Equal(20, GlobatData.getRuneLv(Dagger));
	}

	[Fact]
	public void TempleButtonMarksItselfAndClearsThePrevious()
	{
		Load("SubScene_RuneTemple");
		sceneCtl_runeTemple temple = Find<sceneCtl_runeTemple>();
		Click("Btn_God1");
		// Tapping god 3 after god 1 makes index 2 the current button.
		Click("Btn_God3");
		// 1.1 seconds let the tweens finish: the first select sprite is back at 0 and the third's
		// is at 1.
		Advance(1.1f);
		Assert.Equal(2, temple.checkCurrentBtnNumber());
		Assert.Equal(0f, temple.godButtons[0].selectSprite.tweenFactor);
		Assert.Equal(1f, temple.godButtons[2].selectSprite.tweenFactor);
	}

	[Fact]
	public void RuneInfoShowsTheNamedRune()
	{
		GlobatData.giveRune(Knife);
		GlobatData.gv().runeInfo_runeID = Knife;
		// The info panel is built on a placeholder object and shows the rune named by
		// runeInfo_runeID.
		sceneCtl_runeInfo info = Engine.Placeholder("Panel_RuneInfo").AddComponent<sceneCtl_runeInfo>();
		Advance(0.1f);
		Assert.Equal(Rune.getPlayerRune(Knife).name, info.runeNameLabel.text);
	}
}
