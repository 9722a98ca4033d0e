// Adventure: the run (sceneCtl_dungeonExplore) from GO through its fights and events (chest, rat hunt, story, bless, map shard,
// mine, forge, black market) to the boss, its result (CombatResult, sceneCtl_combatResult) and back at StageSelect.
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class AdventureTests : GameTest
{
	// A started game (as the logo's data init leaves it) with a level-30 player, the dagger in slot 6 and 1000 gold.
	public AdventureTests()
	{
		GlobatData.gameDataInit(false);
		GlobatData.setPlayerLV(30);
		GlobatData.giveRune(Rune.RuneGameList.RUNE_ATTACK_DMG_WP_DAGGER);
		GlobatData.setPlayerSkill(6, Rune.RuneGameList.RUNE_ATTACK_DMG_WP_DAGGER);
		GlobatData.setGold(1000);
	}

	// StageSelect: the area, the stage and GO, as a player picks them; the run starts.
	static void Go(string area, string stage)
	{
		Load("StageSelect");
		Advance(0.5f);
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

	// Wins the fight on screen with the dagger and waits for the scene after it.
	static void WinFight()
	{
		Advance(0.5f);
		sceneCtl_combat c = Find<sceneCtl_combat>();
		FieldInfo symbols = typeof(sceneCtl_combat).GetField("symbolString", BindingFlags.Instance | BindingFlags.NonPublic);
		for (int i = 0; i < 200 && !c.combatFinish; i++) {
			Click("Skill_6");
			foreach (char d in (string)symbols.GetValue(c) ?? "") Click("QTE_" + d);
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
}
