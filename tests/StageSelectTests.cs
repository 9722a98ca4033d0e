// Stage select: browsing the areas, picking and paying for a stage, hidden map-shard stages, the portal, the mission hint, the rune guide.
using System.Linq;
using UnityEngine;
using Xunit;

public class StageSelectTests : GameTest
{
	// A started game (as the logo's data init leaves it) with that many areas reached, then the stage-select scene.
	static void Open(int areas = 1)
	{
		// The number of areas decides which area objects exist: with 3, Area_D1 to Area_D3 are
		// built and Area_D4 is not.
		GlobatData.gameDataInit(false);
		GlobatData.setDungeonProgress(areas);
		Load("StageSelect");
	}

	// A scene object by name, active or not.
	static GameObject Obj(string name)
	{
		// Searching Engine.Objects instead of GameObject.Find also reaches inactive objects, such
		// as hidden arrows and panels.
		return Engine.Objects.Find(o => o.name == name);
	}

	static string Text(string name)
	{
		return Obj(name).GetComponent<UILabel>().text;
	}

	/// <summary>
	/// Stage buttons carry their name on a child Label_StageName; a stage not yet revealed shows
	/// ???.
	/// </summary>
	static string StageName(string button)
	{
		return Obj(button).transform.FindChild("Label_StageName").GetComponent<UILabel>().text;
	}

	// Taps an area, then one of its stage buttons.
	static void SelectStage(string area, string stage)
	{
		Click(area);
		Click(stage);
	}

	[Fact]
	public void ArrowsBrowseTheReachedAreasAndGrantTheirStories()
	{
		// With three areas reached, the left arrow starts hidden on D1 and each right arrow plus 3
		// seconds moves on one area. The right arrow hides on D3, the last area reached. Arriving
		// at D2 also stores WS_GEOGRAPHY_002 in the wsy int array.
		Open(3);
		Assert.Null(Engine.FindAny("Area_D4"));
		Assert.Equal("D1_Name", Text("nameLabel"));
		Assert.False(Obj("Btn_ArrowLeft").activeSelf);

		Click("Btn_ArrowRight");
		Advance(3);
		Assert.Equal("D2_Name", Text("nameLabel"));
		Assert.Equal("D2_Name_D", Text("descriptionLabel"));
		Assert.Contains((int)WorldStory.WorldStoryID.WS_GEOGRAPHY_002, PlayerPrefsX.GetIntArray("wsy"));

		Click("Btn_ArrowRight");
		Advance(3);
		Assert.Equal("D3_Name", Text("nameLabel"));
		Assert.False(Obj("Btn_ArrowRight").activeSelf);
		Assert.True(Obj("Btn_ArrowLeft").activeSelf);
	}

	[Fact]
	public void ReturningFromARunThatOpenedANewAreaPlaysItsCelebration()
	{
		// Coming back from D1S5 with newDungeonAppear = 2 opens on D1 with the clear effect. At 11
		// seconds the clear symbol animates; 5.5 seconds later the view is on D2, the effect is
		// gone, the flag is back to 0 and a new-monster label is shown.
		GlobatData.gameDataInit(false);
		GlobatData.setDungeonProgress(2);
		GlobatData.gv().selectedStage = DungeonList.dungeonID.STAGE_ID_D1S5;
		GlobatData.gv().isReturnFromExplore = true;
		GlobatData.gv().newDungeonAppear = 2;
		Load("StageSelect");
		Assert.Equal("D1_Name", Text("nameLabel"));
		Assert.True(Obj("clearEffectPanel").activeSelf);

		Advance(11);
		Assert.True(Obj("clearSymbolAnimate").activeSelf);
		Advance(5.5f);
		Assert.Equal("D2_Name", Text("nameLabel"));
		Assert.False(Obj("clearEffectPanel").activeSelf);
		Assert.Equal(0, GlobatData.gv().newDungeonAppear);
		Assert.Contains(Engine.Objects, o => o.GetComponents<UILabel>().Any(l => l.text == "UI_NewMonsterAppear"));
	}

	[Fact]
	public void PickingAStagePaysTheTripAndStartsTheAdventure()
	{
		// Selecting only records the stage. The 10-gold trip (100 becomes 90) is taken when
		// playExploreBGM runs, and Adventure loads 2 seconds later with a filled event list.
		Open();
		GlobatData.setGold(100);
		SelectStage("Area_D1", "Btn_Stage1");
		Assert.Equal("D1_S1_Name", StageName("Btn_Stage1"));
		Assert.Equal("???", StageName("Btn_Stage2"));
		Assert.Equal(DungeonList.dungeonID.STAGE_ID_D1S1, GlobatData.gv().selectedStage);
		Advance(0.1f);
		Assert.True(Obj("Btn_Stage1").activeInHierarchy);

		Find<sceneCtl_dungeonSelect>().playExploreBGM();
		Assert.Equal(90u, GlobatData.getGold());
		Advance(2);
		Assert.Equal("Adventure", Engine.LoadedLevel);
		Assert.Equal(DungeonList.dungeonID.STAGE_ID_D1S1, GlobatData.gv().selectedStage);
		Assert.NotEmpty(GlobatData.gv().gEventTypeList);
	}

	[Fact]
	public void WithoutEnoughGoldTheAskDialogOpensAndNothingIsPaid()
	{
		Open();
		// 5 gold is short of the 10-gold trip, so the scene stays, no gold is taken and the gold
		// ask dialog opens.
		GlobatData.setGold(5);
		SelectStage("Area_D1", "Btn_Stage1");
		Find<sceneCtl_dungeonSelect>().playExploreBGM();
		Advance(2);
		Assert.Equal(5u, GlobatData.getGold());
		Assert.Equal("StageSelect", Engine.LoadedLevel);
		Assert.Equal(Localization.Get("IAP_Message_ExchangeGold"), Find<askIAPPanel>().messageLabel.text);
	}

	[Fact]
	public void AHiddenStageWithMissingShardsIsPaidWithGems()
	{
		// Hidden stage H3 of D3 holds 1 of 3 map shards, and the two missing ones cost 2 gems, so
		// 5 gems become 3. Paying resets the stored shard progress to 0, and Adventure then loads.
		Open(3);
		GlobatData.setHiddenStageProgress("D3_Name", GlobatData.HiddenStageValue.H3, 1);
		GlobatData.setGem(5);
		Click("Btn_ArrowRight");
		Advance(3);
		Click("Btn_ArrowRight");
		Advance(3);
		SelectStage("Area_D3", "Btn_Hidden3");
		Assert.Equal("D3_H3_Name", StageName("Btn_Hidden3"));
		Assert.Equal("DS_ShortMapShardName:1/3", Obj("Btn_Hidden3").transform.FindChild("Label_StageName").FindChild("Label_MapSardName").GetComponent<UILabel>().text);

		Find<sceneCtl_dungeonSelect>().playExploreBGM();
		confirmDialogPanel dialog = Find<confirmDialogPanel>();
		Assert.Equal("Pay 2 gems for the missing map shards?", dialog.confirmMessageLabel.text);
		dialog.pressYesBtn();
		Assert.Equal(3u, GlobatData.getGem());
		Assert.Equal(0, GlobatData.getHiddenStageProgress("D3_Name", GlobatData.HiddenStageValue.H3));
		Advance(2);
		Assert.Equal("Adventure", Engine.LoadedLevel);
	}

	[Fact]
	public void ThePortalListsThePurchasedMapsAndStartsOne()
	{
		// Two purchased maps give two active portal buttons, and Btn_Map2 holds the second map
		// given, PD_7. Choosing it sets the purchase stage type; starting pays its tripCost out of
		// 1000 and flags that map for removal.
		GlobatData.gameDataInit(false);
		GlobatData.givePurchaseMap(DungeonList.purchaseDungeonID.STAGE_ID_PD_5);
		GlobatData.givePurchaseMap(DungeonList.purchaseDungeonID.STAGE_ID_PD_7);
		GlobatData.setGold(1000);
		Load("StageSelect");
		Click("Btn_Portal");
		Assert.True(Obj("Btn_ClosePortal").activeSelf);
		Assert.Equal(2, Engine.Objects.Count(o => o.activeInHierarchy && o.GetComponents<ds_btn_purchaseStage>().Length > 0));
		DungeonList map = DungeonList.getPurchaseDungeon(DungeonList.purchaseDungeonID.STAGE_ID_PD_7);
		Assert.Equal(map.keyName, Obj("Btn_Map2").GetComponent<ds_btn_purchaseStage>().label_stageName.text);

		Click("Btn_Map2");
		Assert.Equal(DungeonList.stageType.STAGE_TYPE_PURCHASE, GlobatData.gv().stageType);
		Find<sceneCtl_dungeonSelect>().playExploreBGM();
		Assert.Equal(1000u - map.tripCost, GlobatData.getGold());
		Assert.True(GlobatData.gv().gRemovePurchaseMap);
		Assert.Equal(DungeonList.purchaseDungeonID.STAGE_ID_PD_7, GlobatData.gv().selectedPurchaseStage);
		Advance(2);
		Assert.Equal("Adventure", Engine.LoadedLevel);
	}

	[Fact]
	public void TheMissionHintShowsTheCurrentMission()
	{
		GlobatData.gameDataInit(false);
		Mission m = GlobatData.getGlobalMission();
		// The mission location is written straight into the encrypted gm_loc key as D1S1, so the
		// hint's origin message names that stage. The reward label shows the mission level as a
		// number.
		EncryptedPlayerPrefs.SetInt("gm_loc", (int)DungeonList.dungeonID.STAGE_ID_D1S1);
		GlobatData.changeGlobalMissionProgress(Mission.MissionProgress.MP_ON_GOING);
		Load("StageSelect");
		SelectStage("Area_D1", "Btn_Stage1");
		Advance(0.1f);
		Click("Btn_MissionHint");
		Assert.Equal(((int)m.level).ToString(), Text("missionInfoReward"));
		Assert.Equal(Mission.getMissionTargetMessage(), Text("missionInfoTarget"));
		Assert.Contains("D1_S1_Name", Text("missionOriginalMessage"));
	}

	[Fact]
	public void TheRuneGuidePanelStepsThroughItsMessages()
	{
		GlobatData.gameDataInit(false);
		// With the rune-enhance guide flag set, the panel opens on load and steps through 015, 016
		// and then 024, where the close button appears. Closing it leaves the hint container
		// shown.
		GlobatData.gv().gameGuide_RuneEnhance = true;
		Load("StageSelect");
		ds_guidePanel guide = Find<ds_guidePanel>();
		Assert.True(guide.gameObject.activeSelf);
		Assert.Equal("GAME_GUIDE_MSG015", guide.label_guideMessage.text);
		guide.pressNextBtn();
		Assert.Equal("GAME_GUIDE_MSG016", guide.label_guideMessage.text);
		guide.pressNextBtn();
		Assert.Equal("GAME_GUIDE_MSG024", guide.label_guideMessage.text);
		Assert.True(guide.closeBtn.activeSelf);
		guide.pressCloseBtn();
		Assert.True(guide.hintContainer.activeSelf);
	}
}
