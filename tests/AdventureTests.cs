// Adventure: background coins, the rat hunt, event options and close, a dungeon chest and its mimic, the story page.
using System.Linq;
using UnityEngine;
using Xunit;

public class AdventureTests : GameTest
{
	// A started game, on the exploration screen.
	static void Open()
	{
		GlobatData.gameDataInit(false);
		Load("Adventure");
	}

	static void Tap(string name, int times)
	{
		for (int i = 0; i < times; i++) Click(name);
	}

	[Fact]
	public void TappingTheBackgroundGivesACoinAfterMoreTapsEachTimeButNotWhilePaused()
	{
		Open();
		Tap("Background_Scroll", 3);
		Assert.Equal(0u, GlobatData.getGold());
		Tap("Background_Scroll", 1);
		Assert.Equal(1u, GlobatData.getGold());
		Tap("Background_Scroll", 8);
		Assert.Equal(1u, GlobatData.getGold());
		Tap("Background_Scroll", 1);
		Assert.Equal(2u, GlobatData.getGold());

		Find<sceneCtl_dungeonExplore>().isPause = true;
		Tap("Background_Scroll", 20);
		Assert.Equal(2u, GlobatData.getGold());
	}

	[Fact]
	public void RatsRunBetweenTheStartPointsAndATapScoresOnce()
	{
		Open();
		dungeonExplore_ratHuntPanel panel = Find<dungeonExplore_ratHuntPanel>();
		Assert.Equal("Rats caught: 0", panel.label_rat_score.GetComponent<UILabel>().text);
		panel.shootRat(3);
		Advance(0.1f);
		dungeonExplore_ratHuntObject rat = Find<dungeonExplore_ratHuntObject>();
		Assert.Contains(rat.GetComponent<TweenPosition>().from, panel.ratStartPoint.Select(p => p.transform.localPosition));
		Assert.NotEqual(rat.GetComponent<TweenPosition>().from, rat.GetComponent<TweenPosition>().to);

		Engine.Click(rat.gameObject);
		Engine.Click(rat.gameObject);
		Assert.Equal(rat.meatNumber, panel.rat_score);
		Assert.Equal("Rats caught: " + rat.meatNumber, panel.label_rat_score.GetComponent<UILabel>().text);
		Advance(0.5f);
		Assert.True(rat == null);

		// the other two run to their end points and are gone
		Advance(5);
		Assert.Null(Find<dungeonExplore_ratHuntObject>());
		Assert.Equal(rat.meatNumber, panel.rat_score);
	}

	[Fact]
	public void EventOptionsRunTheirChoicesAndTheCloseButtonClosesTheEvent()
	{
		Open();
		Advance(1);
		eventOptionPanel ev = Find<eventOptionPanel>();
		int chosen = 0;
		ev.btn_option02.clearCBFunction();
		ev.btn_option02.cbFunctionList.Add(() => chosen++);
		ev.btn_option02.cbFunctionList.Add(null);
		ev.btn_option02.cbFunctionList.Add(() => chosen += 10);
		ev.btn_option02.setBtnName("evact_x");
		Click("Btn_Option2");
		Assert.Equal(11, chosen);
		Assert.Equal(3, GlobatData.gv().lastPressEventOptionBtn);

		TweenAlpha fade = ev.GetComponent<TweenAlpha>();
		Assert.Equal(1f, fade.value);
		Click("Btn_EventClose");
		Advance(1.1f);
		Assert.Equal(0f, fade.value);
	}

	[Fact]
	public void ADungeonChestAddsItsTreasureToTheRunsLoot()
	{
		Open();
		Click("btn_chest_press");
		GV v = GlobatData.gv();
		uint loot = v.adventure_Gold + v.adventure_Shard + v.adventure_Crystal_Red + v.adventure_Crystal_Green
			+ v.adventure_Crystal_Blue + v.adventure_Crystal_Yellow + v.adventure_Crystal_White + v.adventure_Crystal_Purple;
		btn_chest_press press = Find<btn_chest_press>();
		Assert.True(loot > 0);
		Assert.Equal("x" + loot, press.resourceValue.GetComponent<UILabel>().text);
		Assert.Equal(0u, GlobatData.getGold());
		Advance(1);
		Assert.True(press.resourcePanel.activeSelf);

		// a second tap opens nothing more
		Click("btn_chest_press");
		Assert.Equal(loot, v.adventure_Gold + v.adventure_Shard + v.adventure_Crystal_Red + v.adventure_Crystal_Green
			+ v.adventure_Crystal_Blue + v.adventure_Crystal_Yellow + v.adventure_Crystal_White + v.adventure_Crystal_Purple);
	}

	[Fact]
	public void AMimicChestStartsItsFight()
	{
		Open();
		GlobatData.setPlayerGod(0);
		Engine.Seed(8);
		Click("btn_chest_press");
		Assert.Equal(0u, GlobatData.gv().adventure_Gold);
		// the chest's reveal tween then shows the mimic
		btn_chest_press press = Find<btn_chest_press>();
		press.setMimicImage();
		Assert.EndsWith("evact_appear", press.mimicTitle.GetComponent<UILabel>().text);
		Advance(3.5f);
		Assert.Equal("CombatScreen", Engine.LoadedLevel);
		Assert.NotNull(GlobatData.gv().combatEnemy);
		Assert.False(GlobatData.gv().isLuckyChestFight);
	}

	[Fact]
	public void AStoryPageShowsItsStory()
	{
		Open();
		WorldStory story = WorldStory.getWorldStoryByID(WorldStory.WorldStoryID.WS_GEOGRAPHY_003);
		dungeonExplore_worldStory page = Find<dungeonExplore_worldStory>();
		page.setStory(story.title, story.content);
		Assert.Equal(story.title, page.label_story_title.GetComponent<UILabel>().text);
		Assert.Equal(story.content, page.label_story_content.GetComponent<UILabel>().text);
	}
}
