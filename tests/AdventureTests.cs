// Adventure: the run (sceneCtl_dungeonExplore) from GO through its fights and events (chest, rat hunt, story, bless, map shard,
// mine, forge, black market) to the boss, its result (CombatResult, sceneCtl_combatResult) and back at StageSelect.
using System.Linq;
using UnityEngine;
using Xunit;

public class AdventureTests : GameTest
{
	// A started game (as the logo's data init leaves it) with a level-30 player, the dagger at level 20 in slot 6 and 1000 gold.
	public AdventureTests()
	{
		GlobatData.gameDataInit(false);
		GlobatData.setPlayerLV(30);
		GlobatData.giveRune(Rune.RuneGameList.RUNE_ATTACK_DMG_WP_DAGGER);
		GlobatData.setRuneLv(Rune.RuneGameList.RUNE_ATTACK_DMG_WP_DAGGER, 20);
		GlobatData.setPlayerSkill(6, Rune.RuneGameList.RUNE_ATTACK_DMG_WP_DAGGER);
		GlobatData.setGold(1000);
	}

	// StageSelect: the area, the stage and GO, as a player picks them (closing the stage panel a run's return opens);
	// the run starts.
	static void Go(string area, string stage)
	{
		Load("StageSelect");
		Advance(0.5f);
		if (GameObject.Find("Btn_CloseStage") != null) Click("Btn_CloseStage");
		Click(area);
		Click(stage);
		Find<sceneCtl_dungeonSelect>().playExploreBGM();
		Advance(2);
		Assert.Equal("Adventure", Engine.LoadedLevel);
	}

	static sceneCtl_dungeonExplore Run() { return Find<sceneCtl_dungeonExplore>(); }

	static GV V { get { return GlobatData.gv(); } }

	// The event window is open and waits for a choice.
	static bool EventOpen()
	{
		return Engine.LoadedLevel == "Adventure" && Run().isPause && Find<eventOptionPanel>().GetComponent<TweenAlpha>().value > 0.99f;
	}

	// Walks on until an event opens or the scene changes.
	static void WalkToEvent()
	{
		for (int i = 0; i < 1500 && Engine.LoadedLevel == "Adventure" && !EventOpen(); i++) Engine.Frame();
	}

	// Lays the run out as thirty events, then passes each by its no until the window offers that kind.
	static void Offer(sceneCtl_dungeonExplore.exploreEvent kind)
	{
		V.sortExploreEvent(0, 30);
		for (int i = 0; i < 30; i++) {
			WalkToEvent();
			Assert.True(EventOpen());
			if (Find<eventOptionPanel>().label_message.text.Contains(Localization.Get("evmsg_" + kind))) return;
			Click("Btn_No");
		}
		Assert.Fail("no " + kind + " event");
	}

	// Takes the offered event that leaves the scene; `scene` is where it leads.
	static void Take(sceneCtl_dungeonExplore.exploreEvent kind, string scene)
	{
		Offer(kind);
		Click("Btn_Yes");
		Advance(2);
		Assert.Equal(scene, Engine.LoadedLevel);
	}

	// What the run carries: gold, shards and crystals.
	static uint RunLoot()
	{
		return V.adventure_Gold + V.adventure_Shard + V.adventure_Crystal_Red + V.adventure_Crystal_Green
			+ V.adventure_Crystal_Blue + V.adventure_Crystal_Yellow + V.adventure_Crystal_White + V.adventure_Crystal_Purple;
	}

	// What the save holds of the same, past the gold it had.
	static uint Saved(uint goldBefore)
	{
		uint saved = GlobatData.getGold() - goldBefore + GlobatData.getShard();
		foreach (GlobatData.crystalType t in System.Enum.GetValues(typeof(GlobatData.crystalType))) saved += GlobatData.getCrystal(t);
		return saved;
	}

	// Wins the fight on screen with the dagger and waits for the scene after it.
	static void WinFight()
	{
		Advance(0.5f);
		sceneCtl_combat c = Find<sceneCtl_combat>();
		for (int i = 0; i < 200 && !c.combatFinish; i++) {
			Click("Skill_6");
			foreach (char d in Symbols(c)) Click("QTE_" + d);
			Advance(0.5f);
		}
		Assert.True(c.enemy.hp <= 0, "the fight was lost");
		Advance(6);
	}

	// Plays on as a player would, passing each event by its no and winning each fight, until the scene is `until`.
	static void PlayTo(string until)
	{
		for (int i = 0; i < 100 && Engine.LoadedLevel != until; i++) {
			if (Engine.LoadedLevel == "CombatScreen") WinFight();
			else if (EventOpen()) Click("Btn_No");
			else WalkToEvent();
		}
		Assert.Equal(until, Engine.LoadedLevel);
	}

	// The result screen's tap, once it takes taps: back to StageSelect.
	static void LeaveResult()
	{
		Advance(6);
		Click("tapLayer");
		Advance(2);
		Assert.Equal("StageSelect", Engine.LoadedLevel);
	}

	static string Text(string name) { return GameObject.Find(name).GetComponent<UILabel>().text; }

	[Fact]
	public void ARunWalksItsFightsAndEventsToTheBossThenBanksTheLootAndOpensTheNextStage()
	{
		Go("Area_D1", "Btn_Stage1");
		Assert.Equal(990u, GlobatData.getGold());
		Assert.Equal(new[] { 1, 2, 2, 1 }, V.gEventTypeList);

		// the walk stops at the first entry's percent, a fight against the stage's monster, not the boss
		Advance(1);
		Assert.True(V.explorePercent > 0 && V.explorePercent < V.gEventPercentList[0]);
		PlayTo("CombatScreen");
		Assert.Equal((uint)V.gEventPercentList[0], V.explorePercent);
		Assert.False(V.isBossFight);
		WinFight();

		// won, the run goes on from there to the next entry, an event; its no goes on with the run
		Assert.Equal("Adventure", Engine.LoadedLevel);
		Assert.Single(V.adventure_Rune);
		WalkToEvent();
		Assert.True(EventOpen());
		Assert.Equal((uint)V.gEventPercentList[1], V.explorePercent);
		Click("Btn_No");
		Assert.False(Run().isPause);

		// the other entries, then the boss
		PlayTo("CombatResult");
		Assert.True(V.isBossFight);
		Assert.Equal(100u, V.explorePercent);

		// the result banks the run's gold, the stage's EXP and its runes; the next stage is open
		uint runGold = V.adventure_Gold;
		Assert.True(runGold > 0);
		Advance(1);
		Assert.Equal(990u + runGold, GlobatData.getGold());
		Assert.Equal("x" + runGold, Text("label_Gold"));
		Assert.Equal("x30", Text("label_EXP"));
		Assert.Equal(3, GlobatData.getStageProgress("D1_Name"));
		Assert.NotEmpty(V.adventure_Rune);
		Assert.All(V.adventure_Rune, r => Assert.True(GlobatData.checkHaveRuneGem(r)));

		// a tap leaves for StageSelect, which shows the area with the new stage
		LeaveResult();
		Advance(3);
		Assert.True(GameObject.Find("Btn_Stage2").GetComponent<UIButton>().isEnabled);
		Assert.Empty(V.adventure_Rune);
	}

	[Fact]
	public void TappingTheBackgroundGivesACoinAfterMoreTapsEachTimeButNotWhilePaused()
	{
		Go("Area_D1", "Btn_Stage1");
		GlobatData.setGold(0);
		for (int i = 0; i < 3; i++) Click("Background_Scroll");
		Assert.Equal(0u, GlobatData.getGold());
		Click("Background_Scroll");
		Assert.Equal(1u, GlobatData.getGold());
		for (int i = 0; i < 8; i++) Click("Background_Scroll");
		Assert.Equal(1u, GlobatData.getGold());
		Click("Background_Scroll");
		Assert.Equal(2u, GlobatData.getGold());

		Run().isPause = true;
		for (int i = 0; i < 20; i++) Click("Background_Scroll");
		Assert.Equal(2u, GlobatData.getGold());
	}

	[Fact]
	public void TheFirstFightOfARunIsTheMissionsTargetWhichCompletesTheMissionOrElseTheStagesRogueOnce()
	{
		// an accepted mission whose target waits at D1's first stage
		GlobatData.generateGlobalMission();
		GlobatData.changeGlobalMissionProgress(Mission.MissionProgress.MP_ON_GOING);
		EncryptedPlayerPrefs.SetInt("gm_loc", (int)DungeonList.dungeonID.STAGE_ID_D1S1);
		Mission mission = GlobatData.getGlobalMission();
		Go("Area_D1", "Btn_Stage1");
		PlayTo("CombatScreen");
		Assert.Equal(mission.targetMonster, V.combatEnemy.ID);
		Assert.Equal(mission.targetMonsterRank, V.combatEnemy.rank);
		WinFight();
		Assert.Equal(Mission.MissionProgress.MP_COMPLETE, GlobatData.getGlobalMission().progress);

		// D2's first stage has its rogue, on the first run only
		GlobatData.setDungeonProgress(2);
		Go("Area_D2", "Btn_Stage1");
		PlayTo("CombatScreen");
		Assert.Contains(V.combatEnemy.ID, new[] { Monster.MonsterList.MON999_GOLD_ROGUE, Monster.MonsterList.MON999_SHARD_ROGUE, Monster.MonsterList.MON999_DIAMOND_ROGUE });
		Assert.True(V.isRareMonsterCombat);
		Assert.True(GlobatData.ChkRogueRecordBit(DungeonList.dungeonID.STAGE_ID_D2S1));
		Go("Area_D2", "Btn_Stage1");
		PlayTo("CombatScreen");
		Assert.False(V.isRareMonsterCombat);
		Assert.True(V.combatEnemy.ID < Monster.MonsterList.MON999_GOLD_ROGUE);
	}

	[Fact]
	public void TheLastStageOfTheNewestAreaOpensTheNextAreaWithItsCelebration()
	{
		GlobatData.setStageProgress("D1_Name", 0x1E); // S1..S5 open
		Go("Area_D1", "Btn_Stage5");
		PlayTo("CombatResult");
		Advance(1);
		Assert.Equal(2, GlobatData.getDungeonProgress());
		Assert.Equal(2, GlobatData.getPlayerData(GlobatData.playerData.eEXPLORE_PLAYER_RANK));
		LeaveResult();
		Assert.True(GameObject.Find("clearEffectPanel").activeSelf);
		Advance(16.5f);
		Assert.Equal("D2_Name", Text("nameLabel"));

		// a second clear opens nothing more
		Go("Area_D1", "Btn_Stage5");
		PlayTo("CombatResult");
		Advance(1);
		Assert.Equal(2, GlobatData.getDungeonProgress());
	}

	[Fact]
	public void TheRuneGuidesFollowTheFirstRunsRuneThenItsFirstCrystalsEachOnce()
	{
		Go("Area_D1", "Btn_Stage1");
		PlayTo("CombatResult");
		Assert.NotEmpty(V.adventure_Rune);
		Assert.True(V.adventure_Crystal_Red + V.adventure_Crystal_Green + V.adventure_Crystal_Blue + V.adventure_Crystal_Yellow
			+ V.adventure_Crystal_White + V.adventure_Crystal_Purple > 0);
		Advance(1);
		Assert.True(V.gameGuide_RuneEquip);
		Assert.False(V.gameGuide_RuneEnhance);
		LeaveResult();
		Assert.True(GameObject.Find("Panel_Guide").activeSelf);
		V.gameGuide_RuneEquip = false; // as the guide's end on the character sheet

		Go("Area_D1", "Btn_Stage1");
		PlayTo("CombatResult");
		Advance(1);
		Assert.False(V.gameGuide_RuneEquip);
		Assert.True(V.gameGuide_RuneEnhance);
		V.gameGuide_RuneEnhance = false;

		Go("Area_D1", "Btn_Stage1");
		PlayTo("CombatResult");
		Advance(1);
		Assert.False(V.gameGuide_RuneEquip || V.gameGuide_RuneEnhance);
	}

	[Fact]
	public void ADungeonChestAddsItsTreasureToTheRunWhichBanksItAtTheEnd()
	{
		Go("Area_D1", "Btn_Stage1");
		Offer(sceneCtl_dungeonExplore.exploreEvent.CHEST);
		Click("Btn_Yes");
		Advance(0.1f);
		chestPanel chest = Find<btn_chest_press>().chestPanel.GetComponent<chestPanel>();
		Assert.False(chest.isLuckyChest);
		Assert.Equal(Chest.chestType.chestType_Chest01, chest.chestID);
		Click("btn_chest_press");
		uint loot = RunLoot();
		Assert.True(loot > 0);
		Assert.Equal("x" + loot, Find<btn_chest_press>().resourceValue.GetComponent<UILabel>().text);
		Assert.Equal(990u, GlobatData.getGold());

		// the panel's tap (after its label shows) closes it and the run goes on
		Find<btn_chest_press>().enableResourceValueLabel();
		Advance(1.1f);
		Assert.True(Run().isPause);
		Click("tapLayer");
		Assert.False(Run().isPause);
		Advance(0.5f);
		Assert.Null(GameObject.Find("Panel_chest(Clone)"));

		PlayTo("CombatResult");
		Advance(1);
		Assert.Equal(RunLoot(), Saved(990));
		Assert.True(RunLoot() >= loot);
	}

	[Fact]
	public void AMimicChestsFightIsWonAndTheRunGoesOnFromTheChest()
	{
		V.TEST_FLAG_CHEST_MIMIC_FIGHT = true;
		Go("Area_D1", "Btn_Stage1");
		Offer(sceneCtl_dungeonExplore.exploreEvent.CHEST);
		uint at = V.explorePercent;
		Click("Btn_Yes");
		Advance(0.1f);
		Click("btn_chest_press");
		Find<btn_chest_press>().setMimicImage(); // the reveal tween's event
		Advance(3.5f);
		Assert.Equal("CombatScreen", Engine.LoadedLevel);
		Assert.False(V.isLuckyChestFight || V.isBossFight);
		WinFight();
		// won, the run stands at the next entry after the chest's
		Assert.Equal("Adventure", Engine.LoadedLevel);
		Assert.Equal((uint)V.gEventPercentList.First(p => p > at), V.explorePercent);
		Assert.True(EventOpen());
	}

	[Fact]
	public void TheRatHuntTradesTheRatsCaughtForTheRunsGold()
	{
		V.TEST_FLAG_RAT_SHOOT = true; // the developer's flag: every event is the rat hunt
		Go("Area_D1", "Btn_Stage1");
		V.sortExploreEvent(0, 1);
		WalkToEvent();
		Assert.Contains(Localization.Get("evmsg_RAT_HUNT"), Find<eventOptionPanel>().label_message.text);
		Click("Btn_Yes");
		Advance(0.1f);
		dungeonExplore_ratHuntPanel panel = Find<dungeonExplore_ratHuntPanel>();
		Assert.True(panel.gameObject.activeInHierarchy);
		dungeonExplore_ratHuntObject rat = Find<dungeonExplore_ratHuntObject>();
		Assert.Contains(rat.GetComponent<TweenPosition>().from, panel.ratStartPoint.Select(p => p.transform.localPosition));
		int meat = rat.meatNumber;
		Engine.Click(rat.gameObject);
		Engine.Click(rat.gameObject);
		Assert.Equal(meat, panel.rat_score);
		Assert.Equal("Rats caught: " + meat, panel.label_rat_score.GetComponent<UILabel>().text);

		// the other rats run to their ends; two seconds after the last the troll pays and the run goes on
		Advance(7);
		Assert.Equal((uint)(meat * panel.rat_trade_cost), V.adventure_Gold);
		Assert.False(panel.gameObject.activeInHierarchy);
		Assert.False(Run().isPause);
	}

	[Fact]
	public void AStoryEventGivesAStoryPageAndABlessTheNextFightsBuffer()
	{
		Go("Area_D1", "Btn_Stage1");
		Offer(sceneCtl_dungeonExplore.exploreEvent.STORY);
		Click("Btn_Yes");
		dungeonExplore_worldStory page = Find<dungeonExplore_worldStory>();
		Assert.True(page.gameObject.activeInHierarchy);
		string title = page.label_story_title.GetComponent<UILabel>().text;
		Assert.Matches("^WS_\\d{4}_Title$", title);
		Assert.True(GlobatData.checkHaveStory((WorldStory.WorldStoryID)int.Parse(title.Substring(3, 4))));
		Click("Btn_StoryClose");
		Assert.False(page.gameObject.activeInHierarchy);
		Assert.False(Run().isPause);

		Offer(sceneCtl_dungeonExplore.exploreEvent.BLESS);
		Click("Btn_Yes");
		Assert.True(V.adventureStillBuffer != Rune.RuneGameList.RUNE_GEM_NONE || V.gStillBuffer_runeS_Bless == 1);
		Assert.False(Run().isPause);

		// the window's close button also goes on with the run
		WalkToEvent();
		Click("Btn_EventClose");
		Assert.False(Run().isPause);
	}

	[Fact]
	public void AMapShardFoundInARunCountsForItsHiddenStageAtTheEnd()
	{
		GlobatData.setDungeonProgress(3);
		Engine.Seed(2); // a run whose stage rogue does not throw the player out of it (an outsider transfer)
		Go("Area_D3", "Btn_Stage1");
		Offer(sceneCtl_dungeonExplore.exploreEvent.MAP_SHARD);
		Click("Btn_Yes");
		mapShardPanel panel = Find<mapShardPanel>();
		Assert.Equal("D3_H1_Name", panel.messageLabel.text);
		Assert.Equal("1/1", panel.shardLabel.text);
		panel.exitPanel(); // its close
		Advance(0.1f);
		Assert.Null(Find<mapShardPanel>());
		Assert.False(Run().isPause);
		Assert.Equal(0, GlobatData.getHiddenStageProgress("D3_Name", GlobatData.HiddenStageValue.H1));

		// one shard a run: the other events are offered
		V.sortExploreEvent(0, 30);
		for (WalkToEvent(); EventOpen(); WalkToEvent()) {
			Assert.DoesNotContain(Localization.Get("evmsg_MAP_SHARD"), Find<eventOptionPanel>().label_message.text);
			Click("Btn_No");
		}
		PlayTo("CombatResult");
		Advance(1);
		Assert.Equal(1, GlobatData.getHiddenStageProgress("D3_Name", GlobatData.HiddenStageValue.H1));
		Assert.True(GlobatData.getHiddenStageFound("D3_Name", GlobatData.HiddenStageValue.H1));
	}

	[Fact]
	public void TheMineEndsTheRunAtTheResultWhichBanksWhatWasDug()
	{
		Go("Area_D1", "Btn_Stage1");
		Take(sceneCtl_dungeonExplore.exploreEvent.MINE, "CombatScreen");
		Assert.True(V.isMineCombat);
		sceneCtl_combat c = Find<sceneCtl_combat>();
		Advance(1.5f);
		for (int i = 0; i < 6; i++) Click("QTE_" + Symbols(c)[0]);
		Advance(19);
		Assert.Equal("CombatResult", Engine.LoadedLevel);
		Advance(1);
		Assert.True(RunLoot() > 0);
		Assert.Equal(RunLoot(), Saved(990));
		Assert.Equal(3, GlobatData.getStageProgress("D1_Name"));
		LeaveResult();
	}

	[Fact]
	public void TheBlackMarketEndsTheRunWithItsOwnListAndItsCloseLeadsToTheResult()
	{
		Go("Area_D1", "Btn_Stage1");
		Take(sceneCtl_dungeonExplore.exploreEvent.BLACK_MARKET, "SubScene_RuneStore");
		sceneCtl_RuneShop shop = Find<sceneCtl_RuneShop>();
		Assert.True(shop.blackShopCloseBtn.activeSelf && !shop.normalCloseBtn.activeSelf);
		Assert.Contains(Find<ListView_RuneShop>().runeItemArray[0], StoreList.Store_BlackMarket_Attack);

		shop.stopExploreBGM(); // the close's wiring
		Click("blackShopCloseBtn");
		Advance(2);
		Assert.Equal("CombatResult", Engine.LoadedLevel);
		Advance(1);
		Assert.Equal("x30", Text("label_EXP"));
		Assert.Equal(3, GlobatData.getStageProgress("D1_Name"));
		LeaveResult();
	}

	[Fact]
	public void ABoughtMapsRunStartsFreshFromTheShopAndUsesTheMapUp()
	{
		// a run left behind (as far as the map shop can tell)
		V.isReturnFromExplore = true;
		V.explorePercent = 55;
		GlobatData.addShard(10);
		Load("SubScene_BuyMap");
		sceneCtl_BuyMap shop = Find<sceneCtl_BuyMap>();
		shop.displayNormalMap();
		Click("btn_yes");
		Advance(7.5f);
		shop.startExlore(); // Go now
		Advance(1.6f);
		Assert.Equal("Adventure", Engine.LoadedLevel);
		Advance(0.5f);
		Assert.True(V.explorePercent < 20);

		PlayTo("CombatResult");
		Advance(1);
		Assert.Empty(GlobatData.getPurchaseMapArray());
		Assert.False(V.gRemovePurchaseMap);
		LeaveResult();
		Advance(1);
		Assert.True(GameObject.Find("Btn_ClosePortal").activeSelf); // back at the portal
	}

	[Fact]
	public void ALostFightsNoEndsTheRunAtStageSelectWithNothingBanked()
	{
		GlobatData.setPlayerLV(1);
		Go("Area_D1", "Btn_Stage1");
		PlayTo("CombatScreen");
		sceneCtl_combat c = Find<sceneCtl_combat>();
		for (int i = 0; i < 300 && !c.combatFinish; i++) Advance(0.5f);
		Assert.True(c.continueEffectPanel.activeSelf);
		c.pressContinueNoBtn();
		Advance(6);
		Assert.Equal("StageSelect", Engine.LoadedLevel);
		Assert.Equal(990u, GlobatData.getGold());
		Assert.Equal(1, GlobatData.getStageProgress("D1_Name"));
		Assert.Equal(0u, V.adventure_Gold);
	}
}
