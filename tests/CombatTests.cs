// Combat (CombatScreen): skills and QTE, critical, block, monster skills, buffers, hazards, mine, and the end of a fight.
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>
/// Every test here starts from the base class's engine reset and fixed seed, then this
/// constructor's first-start save; fights are driven by clicking named objects and advancing engine
/// time, and the screen's private fields are read through reflection.
/// </summary>
public class CombatTests : GameTest
{
	// A first start's data (as Logo makes it): level 0, the fist in slot 6.
	public CombatTests()
	{
		// Runs after the base constructor, so the save is built on the engine that has just been
		// reset and seeded.
		GlobatData.gameDataInit(false);
	}

	// The guided fight as the game starts it: data init (as Logo does), the guide's "Do", and the
	// guide's first monster attack, blocked.
	static sceneCtl_combat StartGuidedFight()
	{
		Load("Scene_GameGuide");
		GameObject cam = GameObject.Find("Camera");
		// Uses the camera's guide script if it has one and adds one otherwise, so startGide always
		// has an instance to run on.
		sceneCtl_gameGuide guide = cam.GetComponent<sceneCtl_gameGuide>() ?? cam.AddComponent<sceneCtl_gameGuide>();
		guide.startGide();
		// 6.7 seconds of engine time lets the guide hand over to CombatScreen; the assert below
		// fails the test if it has not.
		Advance(6.7f);
		Assert.Equal("CombatScreen", Engine.LoadedLevel);
		sceneCtl_combat c = Find<sceneCtl_combat>();
		// The guided fight waits paused on the monster's first attack; clicking Btn_Block answers
		// it, so callers receive a running fight with that attack blocked.
		Assert.True(c.gameIsPause());
		Click("Btn_Block");
		return c;
	}

	// A fight against the given monster with the player at level lv, as an adventure starts it.
	static sceneCtl_combat StartFight(Monster.MonsterList mon, float lv)
	{
		// The level is set first so that playerHP() below is read at the new level; all three
		// values are in global data before Load builds the screen.
		GlobatData.setPlayerLV(lv);
		GlobatData.gv().combatEnemy = Monster.getMonsterByID(mon, false);
		GlobatData.gv().adventure_HP = GlobatData.playerHP();
		Load("CombatScreen");
		return Find<sceneCtl_combat>();
	}

	/// <summary>
	/// Adds the rune to the saved collection before putting it in the slot; tests call this before
	/// StartFight, and then click Skill_&lt;slot&gt; to use it.
	/// </summary>
	static void GiveSkill(uint slot, Rune.RuneGameList rune)
	{
		GlobatData.giveRune(rune);
		GlobatData.setPlayerSkill(slot, rune);
	}

	static object Get(object o, string field)
	{
		// GetField returns null for a misspelt name, so the GetValue call then throws and fails
		// the test rather than reading a wrong value.
		return o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
	}

	// Presses the QTE buttons in the order the shown symbols ask for.
	static void PressSymbols(sceneCtl_combat c)
	{
		// Reads symbolString once and clicks QTE_<symbol> for each character in order; for the
		// guided fight's "25" that is QTE_2 and then QTE_5.
		foreach (char d in Symbols(c)) Click("QTE_" + d);
	}

	// Runs until the monster has a block window or a skill countdown open.
	static void WaitMonster(sceneCtl_combat c, string flag)
	{
		// Steps single frames, up to 1500, until the named bool field turns true; the assert after
		// the loop fails the test if it never did.
		for (int i = 0; i < 1500 && !(bool)Get(c, flag); i++) Engine.Frame();
		Assert.True((bool)Get(c, flag));
	}

	[Fact]
	public void GuidedFight_SkillSymbolsDamageAndCooldown()
	{
		sceneCtl_combat c = StartGuidedFight();
		// Slot 6 holds the fist from the first-start save, and its QTE asks for 2 and then 5.
		Click("Skill_6");
		Assert.Equal("25", Symbols(c));
		Assert.True(GameObject.Find("QTE_2") != null);
		Click("QTE_2");
		Click("QTE_5");
		// The cooldown is already running when the last symbol is pressed, before the hit lands.
		Assert.True(c.player.skill06.coolDownCurrent > 0);
		Advance(1f);
		// The guided monster starts at 6 HP, as the label shows, and the fist takes 2 of it: 6 - 2
		// = 4.
		Assert.Equal(4f, c.enemy.hp);
		Assert.Equal("4/6", c.enemyHPLabel.text);
	}

	[Fact]
	public void WrongQtePress_FailsTheSkillAndStartsItsCooldown()
	{
		sceneCtl_combat c = StartGuidedFight();
		Click("Skill_6");
		// 1 is not the first symbol asked for (2), so this single press ends the combo.
		Click("QTE_1");
		Assert.True(c.player.skill06.coolDownCurrent > 0);
		Assert.False(c.duringCombo);
		Assert.Null(GameObject.Find("QTE_5"));
		Advance(1f);
		// No hit landed, so HP is still at its starting 6.
		Assert.Equal(6f, c.enemy.hp);
	}

	[Fact]
	public void Critical_InsideTheWindowDoublesTheDamage()
	{
		sceneCtl_combat c = StartGuidedFight();
		// With the test flag set, the next skill opens the critical window and criticalIcon shows
		// it.
		GlobatData.gv().TEST_FLAG_CRITICAL_TEST = true;
		Click("Skill_6");
		Assert.True(c.criticalIcon.gameObject.activeSelf);
		PressSymbols(c);
		Advance(1f);
		// The fist's 2 damage is doubled: 6 - 2 × 2 = 2. The icon is hidden again once the hit
		// resolves.
		Assert.Equal(2f, c.enemy.hp);
		Assert.False(c.criticalIcon.gameObject.activeSelf);
	}

	[Fact]
	public void Block_PressedInTheWindowTakesNoDamage_MissedTakesTheHit()
	{
		// The player starts at 50 HP at level 1, and a bite that lands costs 1.
		sceneCtl_combat c = StartFight(Monster.MonsterList.MON999_WEAK_RAT, 1);
		// unblocked bites land (a few may be dodged)
		for (int i = 0; i < 5 && c.player.hp == 50; i++) {
			WaitMonster(c, "isWaitingBlockResult");
			Advance(2f);
		}
		Assert.Equal(49f, c.player.hp);
		WaitMonster(c, "isWaitingBlockResult");
		// A short step places the press inside the block window that has just opened.
		Advance(0.02f);
		Click("Btn_Block");
		Advance(2f);
		// The blocked bite takes nothing, so HP stays at the 49 left by the earlier bite; a damage
		// label is still spawned.
		Assert.Equal(49f, c.player.hp);
		Assert.NotNull(GameObject.Find("Label_Damage(Clone)"));
	}

	[Fact]
	public void MonsterSkill_CountsDownThenItsBufferAppliesAndExpires()
	{
		sceneCtl_combat c = StartFight(Monster.MonsterList.MON002_GIANT_RAT, 30);
		float dodge = c.enemy.dodge;
		// monsterSkillAction turns true when the skill countdown opens, and monsterSkillBtn shows
		// that countdown.
		WaitMonster(c, "monsterSkillAction");
		Assert.True(c.monsterSkillBtn.activeSelf);
		Advance(3f);
		// After 3 seconds the countdown is over and the hide buffer is on the monster, adding 25
		// to the dodge read before it.
		Assert.Equal(dodge + 25, c.enemy.dodge);
		Assert.True(c.enemyBufferBtns[0].activeSelf);
		// Tapping the buffer icon pauses the fight to show its description, and the close button
		// dismisses it.
		Click(c.enemyBufferBtns[0].name);
		Assert.True(c.gameIsPause());
		Click("Btn_DescriptionClose");
		// 21 more seconds outlast the buffer, so dodge falls back to the value read before the
		// skill.
		Advance(21f);
		Assert.Equal(dodge, c.enemy.dodge);
		Assert.False(Buffer.checkHasBuffer(c.enemy, Rune.RuneGameList.RUNE_BUFFER_DIR_SK_HIDE));
	}

	[Fact]
	public void Buffers_PlayerBufferRaisesHitRate_DebufferTicksOnTheEnemy()
	{
		GiveSkill(1, Rune.RuneGameList.RUNE_BUFFER_DIR_GAZE);
		GiveSkill(2, Rune.RuneGameList.RUNE_DEBUFFER_DUR_CORRUPTION);
		GlobatData.gv().adventureStillBuffer = Rune.RuneGameList.RUNES_BUFFER_WHITE_ARMOR; // a bless carried from the run
		sceneCtl_combat c = StartFight(Monster.MonsterList.MON999_TEST_MON, 30);
		Buffer still = Buffer.getBuffer(c.player, Rune.RuneGameList.RUNES_BUFFER_WHITE_ARMOR);
		Assert.True(still.isStillBuffer);
		// The buffer carried over from the run reports the type of the rune it was made from.
		Assert.Equal(Rune.getBaseRune(Rune.RuneGameList.RUNES_BUFFER_WHITE_ARMOR).Type, Buffer.bufferTypeID(still));
		float hitRate = c.player.hitRate;
		Click("Skill_1");
		PressSymbols(c);
		Advance(1.5f);
		// Gaze adds 20 to hit rate, and the ability label shows the same number as text.
		Assert.Equal(hitRate + 20, c.player.hitRate);
		Assert.Equal((hitRate + 20).ToString(), c.ability_player_hitRate.GetComponent<UILabel>().text);
		Click("Skill_2");
		PressSymbols(c);
		Advance(1.5f);
		Assert.True(Buffer.checkHasBuffer(c.enemy, Rune.RuneGameList.RUNE_DEBUFFER_DUR_CORRUPTION));
		float hp = c.enemy.hp;
		// The corruption ticks remove 5 HP over these 4 seconds.
		Advance(4f);
		Assert.Equal(hp - 5, c.enemy.hp);
	}

	[Fact]
	public void GambleStrikeHundredFistFogAndPause()
	{
		GiveSkill(1, Rune.RuneGameList.RUNE_COMPOSE_GAMBLER_STRIKE);
		GiveSkill(2, Rune.RuneGameList.RUNE_COMPOSE_HUNDRED_FIST);
		sceneCtl_combat c = StartFight(Monster.MonsterList.MON035_MUSHROOM_CHIEF, 30);
		// mushroom fog: holding it removes the monster's dodge bonus
		float dodge = c.enemy.dodge;
		runeEffect_MushroomFog fog = Find<runeEffect_MushroomFog>();
		// OnPress is private, so it is invoked through reflection: true stands for holding the fog
		// and false for letting go.
		MethodInfo press = typeof(runeEffect_MushroomFog).GetMethod("OnPress", BindingFlags.Instance | BindingFlags.NonPublic);
		press.Invoke(fog, new object[] { true });
		// The dodge bonus is gone only while the fog is held, and it returns on release.
		Assert.True(c.enemy.dodge < dodge);
		press.Invoke(fog, new object[] { false });
		Assert.Equal(dodge, c.enemy.dodge);
		// gamble strike
		float hp = c.enemy.hp;
		Click("Skill_1");
		// Skill_1 brings up the gamble strike's own button, and calling its handler directly
		// stands for the tap.
		c.pressGamblerStrikeBtn();
		Advance(1f);
		Assert.True(c.enemy.hp < hp);
		// hundred fist: each tap on the monster hits while it lasts
		Advance(1f);
		Click("Skill_2");
		PressSymbols(c);
		Advance(1f);
		// gFlag_HundredFist stays true while the skill lasts, and during that time each tap on
		// monsterBreathImage is a hit.
		Assert.True(c.gFlag_HundredFist);
		hp = c.enemy.hp;
		Click("monsterBreathImage");
		Advance(1f);
		Assert.True(c.enemy.hp < hp);
		// pause stops the monster
		Click("pressPauseBtn");
		// Pausing sets timeScale to 0, which stops the monster; a second press resumes the fight.
		Assert.Equal(0f, Time.timeScale);
		Click("pressPauseBtn");
		Assert.False(c.gameIsPause());
	}

	[Fact]
	public void CrystalMine_RightPressesBecomeCrystalsAndTheResultFollows()
	{
		// These mine settings make the loaded CombatScreen a green crystal mine at level 3 instead
		// of a fight, and no enemy is set.
		GlobatData.gv().isMineCombat = true;
		GlobatData.gv().gMineType = combatScreen_crystalMine.mineType.MINE_CRYSTAL_GREEN;
		GlobatData.gv().gMineLV = combatScreen_crystalMine.mineLV.MINE_LV3;
		GlobatData.gv().selectedStage = DungeonList.dungeonID.STAGE_ID_D1S1;
		Load("CombatScreen");
		sceneCtl_combat c = Find<sceneCtl_combat>();
		Advance(1.5f);
		// symbolString is read again before each press, so every press matches the symbol
		// currently asked for.
		for (int i = 0; i < 4; i++) Click("QTE_" + Symbols(c)[0]);
		Advance(10f);
		// Four right presses give four green crystals for the run.
		Assert.Equal(4u, GlobatData.gv().adventure_Crystal_Green);
		Assert.True(c.lootTable.activeSelf);
		// The loot table shows first, and the result scene follows within 9 more seconds.
		Advance(9f);
		Assert.Equal("CombatResult", Engine.LoadedLevel);
	}

	[Fact]
	public void GuidedFight_WinSavesGoldAndLevelAndReturnsToTheGuide()
	{
		sceneCtl_combat c = StartGuidedFight();
		// The guided monster has 6 HP and the fist deals 2, so three rounds are enough; a monster
		// attack between rounds is blocked if its button is up.
		for (int i = 0; i < 3 && !c.combatFinish; i++) {
			Click("Skill_6");
			PressSymbols(c);
			Advance(1f);
			if (GameObject.Find("Btn_Block") != null) Click("Btn_Block");
		}
		Assert.True(c.combatFinish);
		// The win saves 300 gold, raises the level from 0 to 1 and sets the guide's first-play
		// bit.
		Assert.Equal(300u, GlobatData.getGold());
		Assert.Equal(1f, GlobatData.playerLV());
		Assert.True(GlobatData.ChkGameGuide01Bit(GlobatData.GameGuideList.GAME_GUIDE_FIRST_PLAY));
		// After 6 seconds the game goes back to the guide scene.
		Advance(6f);
		Assert.Equal("Scene_GameGuide", Engine.LoadedLevel);
	}

	[Fact]
	public void MissionTarget_WinMarksTheMissionComplete()
	{
		Mission m = GlobatData.getGlobalMission();
		GlobatData.changeGlobalMissionProgress(Mission.MissionProgress.MP_ON_GOING);
		// The fight takes place at the mission's location against its target monster, so that the
		// win counts for the mission.
		GlobatData.gv().selectedStage = m.location;
		GlobatData.setPlayerLV(30);
		GlobatData.gv().combatEnemy = Monster.getMonsterByID(m.targetMonster, false);
		// A max HP of 1 lets a single fist hit win the fight.
		GlobatData.gv().combatEnemy.maxHp = 1;
		GlobatData.gv().adventure_HP = GlobatData.playerHP();
		Load("CombatScreen");
		sceneCtl_combat c = Find<sceneCtl_combat>();
		Click("Skill_6");
		PressSymbols(c);
		Advance(1f);
		Assert.True(c.combatFinish);
		Assert.Equal(Mission.MissionProgress.MP_COMPLETE, GlobatData.getGlobalMission().progress);
		Assert.True(GlobatData.gv().adventure_Gold > 0);
	}

	// An adventure fight lost to the weak rat, left at 2 HP: the continue offer shows.
	static sceneCtl_combat LoseFight()
	{
		// With the player at 1 HP, the first bite that lands ends the fight; the monster's 2 HP is
		// what a continue brings back.
		sceneCtl_combat c = StartFight(Monster.MonsterList.MON999_WEAK_RAT, 1);
		c.player.hp = 1;
		c.enemy.hp = 2;
		// Up to five bites, because a dodged bite leaves the player alive.
		for (int i = 0; i < 5 && !c.combatFinish; i++) {
			WaitMonster(c, "isWaitingBlockResult");
			Advance(2f);
		}
		Assert.True(c.combatLosePlane.activeSelf);
		Assert.True(c.continueEffectPanel.activeSelf);
		return c;
	}

	[Fact]
	public void Loss_ContinueWithTooFewShardsAsksForShards_NoEndsTheRun()
	{
		// One shard fewer than a continue costs.
		GlobatData.setShard((uint)GlobatData.CONTINUE_SHARDS - 1);
		sceneCtl_combat c = LoseFight();
		// Run gold is set after the loss, so that ending the run can be seen to clear it.
		GlobatData.gv().adventure_Gold = 50;
		// After 6 seconds the continue offer is still waiting and the scene has not changed.
		Advance(6f);
		Assert.Equal("CombatScreen", Engine.LoadedLevel);
		c.pressContinueYesBtn();
		Advance(0.1f);
		// With too few shards, the purchase panel opens on page 2 and no shards are taken.
		Assert.Equal(2, GlobatData.gv().iapFirstPage);
		Assert.NotNull(Find<askIAPPanel>());
		Assert.Equal((uint)GlobatData.CONTINUE_SHARDS - 1, GlobatData.getShard());
		c.pressContinueNoBtn();
		Advance(6f);
		// Declining ends the run: the game goes back to StageSelect and the run's gold is reset to
		// 0.
		Assert.Equal("StageSelect", Engine.LoadedLevel);
		Assert.Equal(0u, GlobatData.gv().adventure_Gold);
	}

	[Fact]
	public void Continue_PaysTheShardsAndRaisesAgainstTheMonsterAsTheLossLeftIt()
	{
		GlobatData.setShard(7);
		sceneCtl_combat c = LoseFight();
		c.pressContinueYesBtn();
		// The continue takes 5 of the 7 shards, leaving 2.
		Assert.Equal(2u, GlobatData.getShard());
		Advance(2.5f);
		// The screen is looked up again after the wait, so the asserts read the screen that stands
		// after the continue.
		c = Find<sceneCtl_combat>();
		Assert.True(c.gameIsPause());
		Assert.True(c.raiseMessagePanel.activeSelf);
		Assert.Equal(Monster.MonsterList.MON999_WEAK_RAT, c.enemy.ID);
		// The monster keeps the 2 HP the loss left it with, while the player comes back at full
		// HP.
		Assert.Equal(2f, c.enemy.hp);
		Assert.Equal(GlobatData.playerHP(), c.player.hp);
		// Going through the raise panel and closing it lets the fight run again.
		Find<combatScreen_RaisePanel>().pressNextBtn();
		Find<combatScreen_RaisePanel>().pressCloseBtn();
		Assert.False(c.gameIsPause());
	}

	[Fact]
	public void MonsterEscape_EndsTheFightAndTheRunGoesOn()
	{
		sceneCtl_combat c = StartFight(Monster.MonsterList.MON066_BURROWING_WORM, 30);
		// Runs up to 3000 frames while the fight is still going.
		for (int i = 0; i < 3000 && !c.combatFinish; i++) Engine.Frame();
		Assert.True(c.combatFinish);
		// Both sides are still alive, so the fight ended by the worm escaping.
		Assert.True(c.enemy.hp > 0 && c.player.hp > 0);
		Advance(3f);
		Assert.Equal("Adventure", Engine.LoadedLevel);
	}

	[Fact]
	public void LevelTen_TheStageSelectAnnouncesNewMonstersOnce()
	{
		// One EXP short of the level-10 threshold at level 9, so the rat's kill completes it.
		GlobatData.setPlayerEXP(Player.getLevelUpExp(9) - 1);
		sceneCtl_combat c = StartFight(Monster.MonsterList.MON999_WEAK_RAT, 9);
		c.enemy.hp = 1;
		Click("Skill_6");
		PressSymbols(c);
		Advance(1f);
		Assert.Equal(10f, GlobatData.playerLV());
		// Reaching level 10 stores the event as 1; opening StageSelect shows the announcement and
		// moves it to 2, so it is not shown again.
		Assert.Equal(1, GlobatData.getEventDB(GlobatData.eventDBValue.EV_LV10_NEW_MONSTER));
		Load("StageSelect");
		Assert.Contains(Engine.Objects, o => o.GetComponents<UILabel>().Any(l => l.text == "UI_NewMonsterAppear"));
		Assert.Equal(2, GlobatData.getEventDB(GlobatData.eventDBValue.EV_LV10_NEW_MONSTER));
	}

	[Fact]
	public void Thorns_TappingThemHurtsThePlayerWhileTheDebufferHolds()
	{
		sceneCtl_combat c = StartFight(Monster.MonsterList.MON020_CANNIBAL_PLANT, 30);
		// Runs frames, up to 3000, until the plant has put its thorns debuffer on the player.
		for (int i = 0; i < 3000 && !Buffer.checkHasBuffer(c.player, Rune.RuneGameList.RUNE_MON_DEBUFFER_OTH_THORNS); i++) Engine.Frame();
		Advance(0.5f);
		float hp = c.player.hp;
		Click("Thorns");
		Advance(1f);
		Assert.True(c.player.hp < hp);
	}

	[Fact]
	public void Interrupt_StopsTheMonsterSkillInItsCountdown()
	{
		// Seed 2 fixes this test's random rolls, so the interrupt's outcome repeats on every run.
		Engine.Seed(2);
		GiveSkill(1, Rune.RuneGameList.RUNE_ATTACK_EFT_SK_INTERRUPT);
		GlobatData.setRuneLv(Rune.RuneGameList.RUNE_ATTACK_EFT_SK_INTERRUPT, 20);
		sceneCtl_combat c = StartFight(Monster.MonsterList.MON002_GIANT_RAT, 30);
		WaitMonster(c, "monsterSkillAction");
		Click("Skill_1");
		PressSymbols(c);
		Advance(1f);
		// The interrupt closes the countdown, and 3 seconds later the hide buffer has still not
		// been applied.
		Assert.False(c.monsterSkillBtn.activeSelf);
		Advance(3f);
		Assert.False(Buffer.checkHasBuffer(c.enemy, Rune.RuneGameList.RUNE_BUFFER_DIR_SK_HIDE));
	}

	[Fact]
	public void TesterTool_StepsThroughTheMonsterImagesBothWaysAndWraps()
	{
		sceneCtl_combat c = StartFight(Monster.MonsterList.MON999_WEAK_RAT, 1);
		// From the rat, next shows monsterImageArray[0], and previous from there wraps around to
		// the last entry.
		c.nextMonImage();
		Assert.Equal(sceneCtl_combat.monsterImageArray[0], c.monsterName.GetComponent<UILabel>().text);
		c.preMonImage();
		Assert.Equal(sceneCtl_combat.monsterImageArray[sceneCtl_combat.monsterImageArray.Length - 1], c.monsterName.GetComponent<UILabel>().text);
	}
}
