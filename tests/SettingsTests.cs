// The settings screen, the world-story book, the monster collection and its practice fight,
// the user manual and the debug panel.
using System.Linq;
using UnityEngine;
using Xunit;

public class SettingsTests : GameTest
{
	static sceneCtl_Setting Setting() { return Find<sceneCtl_Setting>(); }

	// a started game on the settings screen
	static void OpenSettings()
	{
		// A started game, so the switches and other settings have saved values.
		GlobatData.gameDataInit(true);
		Load("SettingScreen");
	}

	/// <summary>
	/// UISubLabel keeps its text on a UILabel on the same object.
	/// </summary>
	static string Text(UISubLabel label) { return label.GetComponent<UILabel>().text; }

	[Fact]
	public void MusicAndSoundSwitchesAreSaved()
	{
		OpenSettings();
		Assert.True(Setting().btn_musicOn.activeSelf);
		Setting().musicOff();
		// Each switch saves its value and swaps which of its two buttons shows.
		Setting().soundOff();
		Assert.False(GlobatData.GetMusicOnOff());
		Assert.False(GlobatData.GetSoundOnOff());
		Assert.True(Setting().btn_musicOff.activeSelf && !Setting().btn_musicOn.activeSelf);
		Setting().soundOn();
		Assert.True(GlobatData.GetSoundOnOff());
		Assert.True(Setting().btn_soundOn.activeSelf && !Setting().btn_soundOff.activeSelf);
	}

	[Fact]
	public void AMissingSwitchReadsAsOff()
	{
		// With no data init there are no saved switches, and both show as off.
		Load("SettingScreen");
		Assert.True(Setting().btn_musicOff.activeSelf);
		Assert.True(Setting().btn_soundOff.activeSelf);
	}

	[Fact]
	public void ResetWipesTheGameAndTheNextStartAsksForTheLanguage()
	{
		OpenSettings();
		GlobatData.setLocalizeLanguage("English");
		GlobatData.addGold(500);
		GlobatData.setPlayerLV(12f);
		Setting().musicOff();
		// The reset clears gold and level, turns music back on and sets the language to "Unknown",
		// so the next start asks for it.
		Click("btn_resetData");
		Assert.Equal(0u, GlobatData.getGold());
		Assert.Equal(0f, GlobatData.playerLV());
		Assert.True(GlobatData.GetMusicOnOff());
		Assert.Equal("Unknown", GlobatData.getLocalizeLanguage());
		// the refresh only switches buttons on: the off button stays beside the on button
		Assert.True(Setting().btn_musicOn.activeSelf && Setting().btn_musicOff.activeSelf);
	}

	[Fact]
	public void RatingSavesTheFlagAndOpensTheStorePage()
	{
		OpenSettings();
		// Rating saves the HAS_RATE_GAME bit and opens the store page for the app.
		Setting().rateGame();
		Assert.True(GlobatData.ChkGameGuide02Bit(GlobatData.GameGuideList.HAS_RATE_GAME));
		Assert.Contains(Engine.OpenedUrls, u => u.Contains("play.google.com/store/apps/details"));
	}

	[Fact]
	public void FacebookShareWithoutLoginLiftsTheBlockAndGivesNoGem()
	{
		OpenSettings();
		// Without a login, the share marks the SDK as ready, re-enables the screen and lifts the
		// block layer, without giving a gem or setting the share bit.
		Setting().InviteFBFriend();
		Advance(0.1f);
		Assert.True(GlobatData.gv().FBInitDone);
		Assert.True(Setting().enabled);
		Assert.False(Setting().fbBlockLayer.activeSelf);
		Assert.Equal(0u, GlobatData.getGem());
		Assert.False(GlobatData.ChkGameGuide02Bit(GlobatData.GameGuideList.OPTION_GUIDE_FB_SHARE_DIAMOND));

		// a login answered with an error text, not a JSON object, lifts the block too
		Setting().fbBlockLayer.SetActive(true);
		// LoginCallback is private, so it is invoked through reflection with an empty-text result.
		typeof(sceneCtl_Setting).GetMethod("LoginCallback", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
			.Invoke(Setting(), new object[] { new Facebook.FBResult("") });
		Assert.False(Setting().fbBlockLayer.activeSelf);
	}

	// the book open on the god stories, with the first and the third one owned
	static GameObject OpenBook()
	{
		OpenSettings();
		// Story 3 joins WS_GOD_001, which the first start gives.
		GlobatData.giveStory((WorldStory.WorldStoryID)3);
		Setting().displayWSTypeButton();
		Advance(0.1f);
		return Engine.FindAny("Panel_WorldStoryPrefabs(Clone)");
	}

	static string Row(GameObject book, int i) { return book.GetComponent<ListView_WorldStory>().listItem[i].GetComponent<ListViewItem_WorldStory>().label_title.text; }

	[Fact]
	public void WorldStoryPageNextAndPreviousOverOwnedStoriesATabSwitchClosesIt()
	{
		GameObject book = OpenBook();
		settingScreen_WorldStoryDetail page = book.GetComponent<settingScreen_WorldStoryDetail>();
		// Stories not owned are listed as "???".
		Assert.Equal(new[] { "WS_0001_Title", "???", "WS_0003_Title" }, Enumerable.Range(0, 3).Select(i => Row(book, i)));
		Assert.True(GlobatData.checkNewWorldStory((WorldStory.WorldStoryID)3));
		// Opening story 3 shows its page and clears its new mark.
		Click("listItem2");
		Assert.Equal("WS_0003_Title", Text(page.label_story_title));
		Assert.True(page.textBackground.activeSelf);
		Assert.False(GlobatData.checkNewWorldStory((WorldStory.WorldStoryID)3));
		// Next from the last owned story wraps to index 0, and previous from 0 wraps back to 2.
		page.nextStory();
		Assert.Equal(0, page.currentIdx);
		page.preStory();
		Assert.Equal(2, page.currentIdx);
		Click("btn_ws_legend");                         // a tab switch with the page open closes the page first
		Assert.False(page.particleEffect.activeSelf);
		// No legend story is owned, so its first row reads "???".
		Assert.Equal("???", Row(book, 0));
		Click("btn_ws_god");
		Assert.False(book.GetComponent<ListView_WorldStory>().listItem[2].GetComponent<ListViewItem_WorldStory>().newMark.activeSelf);
	}

	[Fact]
	public void GeographyStoriesShowOnTheMapAndSomeForcesAsUnknown()
	{
		GameObject book = OpenBook();
		// WS_GEOGRAPHY_000 is listed as WS_1001 in the first geography row.
		GlobatData.giveStory(WorldStory.WorldStoryID.WS_GEOGRAPHY_000);
		GlobatData.giveStory(WorldStory.WorldStoryID.WS_FORCE_002);
		Click("btn_ws_geography");
		Assert.Equal("WS_1001_Title", Row(book, 0));
		Click("listItem0");
		settingScreen_WorldStoryDetail page = book.GetComponent<settingScreen_WorldStoryDetail>();
		// A geography story opens on the map, and only that story's note is lit.
		Assert.True(page.mapBackground.activeSelf && page.mapNote[0].activeSelf);
		Assert.Equal("<WS_1001_Title>\nWS_1001_Content", page.label_area_description.text);
		page.setWorldStoryDetail(49);               // the row of 1050, scrolled down to
		// Moving to row 49 lights note 49 and turns note 0 off.
		Assert.True(page.mapNote[49].activeSelf && !page.mapNote[0].activeSelf);
		Assert.Equal("WS_1050_Title" + Localization.Get("WS_FORCE_UNKNOWN"), Text(page.mapNote[49].GetComponent<settingScreen_ForceIcon>().iconLabel));
	}

	// the collection open with the rat and the ghost collected
	static settingScreen_MonsterCollectDetail OpenCollection()
	{
		OpenSettings();
		// The rat and the ghost are collected; every other monster is left uncollected.
		GlobatData.giveMonsterCollect(Monster.MonsterList.MON001_RAT);
		GlobatData.giveMonsterCollect(Monster.MonsterList.MON017_GHOST);
		Setting().displayTypeButton();
		Advance(0.1f);
		return Engine.FindAny("Panel_MonsterCollectPrefabs(Clone)").GetComponent<settingScreen_MonsterCollectDetail>();
	}

	[Fact]
	public void MonsterPageShowsFiguresSkillsStillBufferAndLoot()
	{
		settingScreen_MonsterCollectDetail page = OpenCollection();
		// Row 0 is the collected rat and row 1 is not collected, so it reads "???".
		Assert.Equal("M001", page.listView.listItem[0].GetComponent<ListViewItem_MonsterCollect>().label_name.text);
		Assert.Equal("???", page.listView.listItem[1].GetComponent<ListViewItem_MonsterCollect>().label_name.text);
		Click("listItem0");
		Assert.Equal("M001", Text(page.label_monsterName));
		// The rat's page shows full HP, 10/10, and the rat has no still-buffer button.
		Assert.Equal("10/10", page.label_hp.text);
		Assert.False(page.stillBufBtn.activeSelf);
		page.nextMonImage();
		Monster ghost = Monster.getMonsterByID(Monster.MonsterList.MON017_GHOST, false);
		// Next skips the uncollected rows and lands on the ghost at index 16; viewing both pages
		// has cleared their new marks.
		Assert.Equal(16, page.currentIdx);
		Assert.Equal(ghost.maxHp + "/" + ghost.maxHp, page.label_hp.text);
		Assert.True(page.stillBufBtn.activeSelf);
		Assert.False(GlobatData.checkNewMonsterCollect(Monster.MonsterList.MON017_GHOST));
		Assert.False(GlobatData.checkNewMonsterCollect(Monster.MonsterList.MON001_RAT));
		Assert.Equal(3, page.lootButtons.Count(b => b.activeSelf));
		// Three loot buttons show, and the first loot container is drawn at half alpha.
		Assert.Equal(0.5f, page.lootContainers[0].GetComponent<UIWidget>().alpha);
		// The skill button shows the rune at the level the monster uses it.
		Engine.Click(page.skillButtons[0]);
		Assert.Equal(Rune.getEnhancedRune(ghost.skill01.r1, ghost.skill01.r1Lv).name,
			page.skillDescriptionLayer.transform.FindChild("Label_RuneName").GetComponent<UILabel>().text);
		// Previous from the ghost goes back to the rat at index 0.
		page.preMonImage();
		Assert.Equal(0, page.currentIdx);
	}

	[Fact]
	public void AnEmptySkillSlotIgnoresTaps()
	{
		settingScreen_MonsterCollectDetail page = OpenCollection();
		Click("listItem0");
		Engine.Click(page.skillButtons[1]);
		// The rat's second skill slot is empty, so tapping it leaves the rune name blank.
		Assert.Equal("", page.skillDescriptionLayer.transform.FindChild("Label_RuneName").GetComponent<UILabel>().text);
	}

	[Fact]
	public void PracticeFightStartsAgainstTheCollectedMonster()
	{
		settingScreen_MonsterCollectDetail page = OpenCollection();
		Click("listItem0");
		// testCombat sets isTestCombat, makes the rat the enemy and loads CombatScreen within a
		// second.
		page.testCombat();
		Assert.True(GlobatData.gv().isTestCombat);
		Assert.Equal(Monster.MonsterList.MON001_RAT, GlobatData.gv().combatEnemy.ID);
		Advance(1f);
		Assert.Equal("CombatScreen", Engine.LoadedLevel);
	}

	[Fact]
	public void UserManualEntriesShowTitleAndText()
	{
		Load("SettingScreen");
		Click("btn_manual");
		Advance(0.5f);
		userManual_titleBtn entry = Engine.FindAny("UserManual_Combat").GetComponent<userManual_titleBtn>();
		Assert.Equal(Localization.Get("UserManual_Combat"), entry.title.text);
		Assert.Equal(Localization.Get("UserManual_Combat_C"), entry.description.text);
		// The description is the localized text, not the bare key.
		Assert.NotEqual("UserManual_Combat_C", entry.description.text);
		Click("btn_back");
		Advance(0.3f);
		// Back removes the manual's UI Root Sub.
		Assert.Null(GameObject.Find("UI Root Sub"));
	}

	[Fact]
	public void DebugPanelTogglesFlagsAndGivesTestData()
	{
		GlobatData.gameDataInit(true);
		Load("sceneCtl_Debug");
		sceneCtl_Debug panel = Find<sceneCtl_Debug>();
		// The flag's label is drawn at alpha 0.5 while the flag is off and at 1 once it is on.
		Assert.Equal(0.5f, panel.label_TEST_FLAG_CRITICAL_TEST.alpha);
		panel.setTEST_FLAG_CRITICAL_TEST();
		Assert.True(GlobatData.gv().TEST_FLAG_CRITICAL_TEST);
		Assert.Equal(1f, panel.label_TEST_FLAG_CRITICAL_TEST.alpha);
		panel.setTEST_FLAG_SHOW_ALL_WORLD_STORY();
		// Showing all world stories also gives story 4050.
		Assert.True(GlobatData.checkHaveStory((WorldStory.WorldStoryID)4050));
		panel.log_test();
		Assert.True(GlobatData.checkHaveRuneGem(Rune.RuneGameList.RUNE_BUFFER_DIR_SK_SHIELD));
		panel.enableAllStage();
		// enableAllStage opens all six dungeons.
		Assert.Equal(6, GlobatData.getDungeonProgress());
		panel.giveTestResource();
		// Test resources set gems to 999 and purple crystals to 105.
		Assert.Equal(999u, GlobatData.getGem());
		Assert.Equal(105u, GlobatData.getCrystal(GlobatData.crystalType.CRYSTAL_PURPLE));
		panel.setLV25();
		Assert.Equal(25f, GlobatData.playerLV());
	}
}
