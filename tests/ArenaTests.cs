// The arena: choose a mode and pay, the ladder preview, the death match, rank and results.
using UnityEngine;
using Xunit;

/// <summary>
/// Drives the arena scenes end to end through the shared GlobatData state. Each test sets gold,
/// rank, round or records, loads a scene and advances engine time, then reads labels, flags and the
/// loaded level. OpenArena, ArenaFight and WinFight chain the common path: pay in SubScene_Arena,
/// wait out the fade into CombatScreen, trigger the title's start, and kill a one-HP monster with
/// the fist's QTE symbols. A win leads back to Scene_LadderArena or on to the next round. A loss or
/// an exit ends at SubScene_ArenaRank, whose result dialog writes the run into the saved arena
/// records.
/// </summary>
public class ArenaTests : GameTest
{
	// A first start's data (as Logo makes it): the fist in skill slot 6.
	public ArenaTests()
	{
		GlobatData.gameDataInit(false);
	}

	static sceneCtl_Arena OpenArena(int gold)
	{
		// Gold goes in before the scene loads, so the payment check in startArenaBattle reads this
		// amount.
		GlobatData.addGold(gold);
		Load("SubScene_Arena");
		return Find<sceneCtl_Arena>();
	}

	static string Text(UISubLabel label)
	{
		// The visible text is read from the UILabel component on the same object as the
		// UISubLabel.
		return label.GetComponent<UILabel>().text;
	}

	// The arena fight's scene after the fade, with its round title shown (1 s after the start).
	static sceneCtl_arenaCombat ArenaFight()
	{
		// Two seconds cover the fade out of the previous scene, and the assert proves the combat
		// scene is loaded before the extra second that brings up the round title.
		Advance(2);
		Assert.Equal("CombatScreen", Engine.LoadedLevel);
		Advance(1);
		return Find<sceneCtl_arenaCombat>();
	}

	// The title's animation event lets the fight go on; the fist (slot 6) and its symbols finish
	// a one-HP monster.
	static void WinFight(sceneCtl_arenaCombat title)
	{
		sceneCtl_combat c = Find<sceneCtl_combat>();
		title.combatStart();
		Click("Skill_6");
		// Symbols yields the QTE symbols the combat shows for the skill, and each one is clicked
		// in order as a button named QTE_ plus its character.
		foreach (char d in Symbols(c)) Click("QTE_" + d);
		Advance(1);
		// combatFinish is checked before the fade, so a missed symbol fails here rather than later
		// as a wrong scene.
		Assert.True(c.combatFinish);
		Advance(3);	// the fight's scene fades out
	}

	// ---- choose a mode ----

	[Fact]
	public void LadderCostsFiveHundredGoldAndOpensTheLadderPreview()
	{
		sceneCtl_Arena arena = OpenArena(600);
		arena.displayLadderArena();
		Assert.Equal("Ladder Arena", Text(arena.label_arenaTitle));
		// Choosing the ladder hides the exit button.
		Assert.False(arena.exitBtn.activeSelf);
		// Paying takes 500 of the 600 gold, leaving 100, sets the arena flag and starts the ladder
		// at rank 1.
		arena.startArenaBattle();
		Assert.Equal(100u, GlobatData.getGold());
		Assert.True(GlobatData.gv().isArenaFight);
		Assert.Equal(1, GlobatData.gv().arenaRank);
		Advance(2);
		Assert.Equal("Scene_LadderArena", Engine.LoadedLevel);
	}

	[Fact]
	public void WithoutFiveHundredGoldTheIAPAskOpensAndNothingIsPaid()
	{
		sceneCtl_Arena arena = OpenArena(499);
		arena.displayDeathMatchArena();
		arena.startArenaBattle();
		// A tenth of a second lets the ask panel appear before its message is read.
		Advance(0.1f);
		Assert.Equal("Not enough gold. Get more gold?", Find<askIAPPanel>().messageLabel.text);
		Assert.Equal(499u, GlobatData.getGold());
		Assert.False(GlobatData.gv().isArenaFight);
		// With 499 gold the refusal takes nothing and sets no flag, and two seconds later the
		// arena is still the loaded scene.
		Advance(2);
		Assert.Equal("SubScene_Arena", Engine.LoadedLevel);
	}

	[Fact]
	public void TheArenaOverTheMenuClosesBackToIt()
	{
		Load("MainMenu");
		Click("Btn_Arena");
		// One second lets the arena open over the menu, and the 0.3 s after closing lets it go
		// while the menu's controller stays.
		Advance(1);
		Click("closeBtn");
		Advance(0.3f);
		Assert.Null(Find<sceneCtl_Arena>());
		Assert.NotNull(Find<sceneCtl_mainMenu>());
	}

	// ---- the ladder ----

	[Fact]
	public void LadderPreviewShowsFiveOpponentsAndGOFightsThemInTurn()
	{
		GlobatData.gv().arenaRank = 1;
		Load("Scene_LadderArena");
		sceneCtl_LadderPreview ladder = Find<sceneCtl_LadderPreview>();
		Assert.Equal("Current challenge: 1", Text(ladder.label_round));
		Assert.Equal(5, GlobatData.gv().ladderMonsterList.Count);
		Assert.NotNull(ladder.monsterImage[0].texture_monster.mainTexture);
		Monster first = GlobatData.gv().ladderMonsterList[0];
		// One HP lets a single use of the fist's QTE kill the first opponent.
		first.maxHp = 1;
		ladder.btnGO();
		Assert.Same(first, GlobatData.gv().combatEnemy);
		Assert.True(GlobatData.gv().isLadderFight);
		sceneCtl_arenaCombat title = ArenaFight();
		Assert.Equal("Fight!", Text(title.label_combatStartMessage));
		// The combat waits on the arena title until combatStart is called in WinFight.
		Assert.True(Find<sceneCtl_combat>().waitArenaTitle);
		WinFight(title);
		// After the first win the same list supplies its second monster, arenaRound goes from 0 to
		// 1 and the title reads Round 2.
		title = ArenaFight();
		Assert.Equal(1, GlobatData.gv().arenaRound);
		Assert.Same(GlobatData.gv().ladderMonsterList[1], GlobatData.gv().combatEnemy);
		Assert.Equal("Round 2", Text(title.label_combatStartMessage));
	}

	[Fact]
	public void WinningTheFinalRoundClimbsTheLadderOneChallenge()
	{
		GlobatData.gv().arenaRank = 1;
		// Round 4 is the fifth fight of the five-monster list, so its title says Final round.
		GlobatData.gv().arenaRound = 4;
		Load("Scene_LadderArena");
		GlobatData.gv().ladderMonsterList[0].maxHp = 1;
		Find<sceneCtl_LadderPreview>().btnGO();
		sceneCtl_arenaCombat title = ArenaFight();
		Assert.Equal("Final round", Text(title.label_combatStartMessage));
		WinFight(title);
		// Two more seconds return to the ladder with arenaRank raised from 1 to 2, shown as
		// Current challenge: 2.
		Advance(2);
		Assert.Equal("Scene_LadderArena", Engine.LoadedLevel);
		Assert.Equal(2, GlobatData.gv().arenaRank);
		Assert.Equal("Current challenge: 2", Text(Find<sceneCtl_LadderPreview>().label_round));
	}

	[Fact]
	public void ExitLeavesTheLadderForTheRankAfterAWonChallenge()
	{
		GlobatData.gv().arenaRank = 2;
		Load("Scene_LadderArena");
		// From rank 2, one challenge above the start, Exit goes to the rank screen.
		Find<sceneCtl_LadderPreview>().btnExit();
		Advance(2);
		Assert.Equal("SubScene_ArenaRank", Engine.LoadedLevel);
	}

	// ---- the death match ----

	[Fact]
	public void DeathMatchFightsArenaMonstersRoundAfterRound()
	{
		sceneCtl_Arena arena = OpenArena(500);
		arena.displayDeathMatchArena();
		// 500 gold pays exactly and leaves 0, and the death match leaves the ladder flag off.
		arena.startArenaBattle();
		Assert.Equal(0u, GlobatData.getGold());
		Assert.False(GlobatData.gv().isLadderFight);
		// The death match's first opponent is already set as combatEnemy when startArenaBattle
		// returns.
		Monster first = GlobatData.gv().combatEnemy;
		first.maxHp = 1;
		sceneCtl_arenaCombat title = ArenaFight();
		Assert.Equal("Fight!", Text(title.label_combatStartMessage));
		WinFight(title);
		title = ArenaFight();
		Assert.Equal(1, GlobatData.gv().arenaRound);
		// One kill adds the first monster's gold to arenaGoldLoot, and a different monster is
		// drawn for round 2.
		Assert.Equal((int)first.gold, GlobatData.gv().arenaGoldLoot);
		Assert.NotSame(first, GlobatData.gv().combatEnemy);
		Assert.Equal("Round 2", Text(title.label_combatStartMessage));
	}

	[Fact]
	public void LosingAnArenaFightEndsAtTheRankResults()
	{
		sceneCtl_Arena arena = OpenArena(500);
		arena.displayDeathMatchArena();
		arena.startArenaBattle();
		ArenaFight().combatStart();
		sceneCtl_combat c = Find<sceneCtl_combat>();
		// At one HP the player loses. The loop runs frames until combatFinish, capped at 3000 so
		// that a fight which never ends fails instead of hanging.
		c.player.hp = 1;
		for (int i = 0; i < 3000 && !c.combatFinish; i++) Engine.Frame();
		Assert.True(c.combatLosePlane.activeSelf);
		// Six seconds cover the lose panel and the fade to the rank screen, which opens with its
		// result dialog.
		Advance(6);
		Assert.Equal("SubScene_ArenaRank", Engine.LoadedLevel);
		Assert.True(Find<sceneCtl_Rank>().combatResultDialog.activeSelf);
	}

	// ---- rank and results ----

	[Fact]
	public void RankShowsTheRecordsEmblemTitleAndPrizes()
	{
		// Records are written before the load so the rank screen reads them when it opens. No
		// arena fight flag is set, so the result dialog stays closed.
		GlobatData.setArenaRecord(GlobatData.arenaData.eARENA_LADDER_HIGH_SCORE, 3);
		GlobatData.setArenaRecord(GlobatData.arenaData.eARENA_DM_HIGH_KILL, 17);
		GlobatData.setArenaRecord(GlobatData.arenaData.eARENA_TOTAL_GOLD, 900);
		GlobatData.setArenaRecord(GlobatData.arenaData.eARENA_PLAYER_RANK, 2);
		GlobatData.setArenaRecord(GlobatData.arenaData.eARENA_PLAYER_RANK_EXP, 5);
		Load("SubScene_ArenaRank");
		sceneCtl_Rank rank = Find<sceneCtl_Rank>();
		Assert.Equal("3", Text(rank.label_ladder_high_score));
		Assert.Equal("17", Text(rank.label_dm_totalKill));
		Assert.Equal("900", Text(rank.label_arena_total_gold));
		// At rank 2 with 5 EXP the bar reads 5/30, the emblem and title carry rank 2, and the
		// prize labels show this rank's amounts.
		Assert.Equal("5/30", Text(rank.label_next_rank_exp));
		Assert.Equal("arenaRank_02", rank.rankEmblemSprite.spriteName);
		Assert.Equal("ArenaPlayerRankTitle002", Text(rank.label_title));
		Assert.Equal("Ladder prize: 300 gold", Text(rank.label_ladderPrize));
		Assert.Equal("Next rank: 650 gold", Text(rank.label_deathMatchPrizeNext));
		Assert.False(rank.combatResultDialog.activeSelf);
	}

	[Fact]
	public void AfterALadderFightTheResultNewRecordsAndRankUpAreSaved()
	{
		// These flags and values describe a ladder run that ended at rank 3 after 12 kills and 300
		// gold.
		GlobatData.gv().isArenaFight = true;
		GlobatData.gv().isLadderFight = true;
		GlobatData.gv().arenaRank = 3;
		GlobatData.gv().arenaRound = 12;
		GlobatData.gv().arenaGoldLoot = 300;
		Load("SubScene_ArenaRank");
		sceneCtl_Rank rank = Find<sceneCtl_Rank>();
		Assert.True(rank.combatResultDialog.activeSelf);
		// While the result dialog is up, the close button is hidden.
		Assert.False(rank.closeBtn.activeSelf);
		Advance(4);
		// Four seconds fill the labels: the round shown is 2 for arenaRank 3, beside the 12 kills
		// and 300 gold as set.
		Assert.Equal("2", Text(rank.label_this_round));
		Assert.Equal("12", Text(rank.label_this_kill));
		Assert.Equal("300", Text(rank.label_this_gold));

		rank.addArenaDBValue();	// the result dialog's animation event
		// Twelve seconds let the records save and the labels update before they are read.
		Advance(12);
		// The ladder high score takes the shown round 2, total kills take 12 and ladder high gold
		// takes 300, and the new-record label shows.
		Assert.Equal(2, GlobatData.getArenaRecord(GlobatData.arenaData.eARENA_LADDER_HIGH_SCORE));
		Assert.Equal(12, GlobatData.getArenaRecord(GlobatData.arenaData.eARENA_TOTAL_KILL));
		Assert.Equal(300, GlobatData.getArenaRecord(GlobatData.arenaData.eARENA_LADDER_HIGH_GOLD));
		Assert.True(rank.ladderNewRecordLabel.activeSelf);
		Assert.Equal("300", Text(rank.label_arena_total_gold));
		// 12 EXP: rank 0 needs 10, so rank 1 with 2 EXP left.
		Assert.Equal(1, GlobatData.getArenaRecord(GlobatData.arenaData.eARENA_PLAYER_RANK));
		Assert.Equal(2, GlobatData.getArenaRecord(GlobatData.arenaData.eARENA_PLAYER_RANK_EXP));
		// The bar for rank 1 reads 2/20, so across these tests each rank needs 10 EXP more than
		// the one before (10, 20, 30).
		Assert.Equal("2/20", Text(rank.label_next_rank_exp));
		Assert.Equal("arenaRank_01", rank.rankEmblemSprite.spriteName);

		// Tapping the layer closes the results and returns to the arena after a 2 s fade.
		Engine.Click(rank.tapLayer.gameObject);
		Advance(2);
		Assert.Equal("SubScene_Arena", Engine.LoadedLevel);
	}

	[Fact]
	public void AtTheTopRankTheBarShowsTheMaxMessageAndKeepsTheRank()
	{
		// Rank 9 is the top, and the bar shows the max message both before and after the save.
		GlobatData.setArenaRecord(GlobatData.arenaData.eARENA_PLAYER_RANK, 9);
		GlobatData.gv().isArenaFight = true;
		GlobatData.gv().arenaRound = 4;
		Load("SubScene_ArenaRank");
		sceneCtl_Rank rank = Find<sceneCtl_Rank>();
		Assert.Equal("Rank is max", Text(rank.label_next_rank_exp));
		// Without isLadderFight this is a death match: the round label is hidden and round 4
		// becomes the death-match high score.
		Assert.False(rank.label_this_round.gameObject.activeSelf);
		rank.addArenaDBValue();
		Advance(10);
		Assert.Equal(4, GlobatData.getArenaRecord(GlobatData.arenaData.eARENA_DM_HIGH_SCORE));
		Assert.True(rank.dmNewRecordLabel.activeSelf);
		Assert.Equal(9, GlobatData.getArenaRecord(GlobatData.arenaData.eARENA_PLAYER_RANK));
		Assert.Equal("Rank is max", Text(rank.label_next_rank_exp));
		// At max rank the EXP bar is full.
		Assert.Equal(1f, rank.sprite_expRate.fillAmount);
	}
}
