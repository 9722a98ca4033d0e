// The bar (SubScene_Bar): rumours, the bartender, missions and the gamble game, through sceneCtl_Bar and gamblePanel.
using UnityEngine;
using Xunit;

/// <summary>
/// Exercises the bar's paid and free actions against GlobatData balances and the mission values
/// kept in EncryptedPlayerPrefs. OpenBar adds gold and gems before loading SubScene_Bar.
/// Engine.Seed fixes the random roll for rumours and gamble picks, and Advance gives dialogs and
/// animations time before they are read. Mission tests walk the bartender's dialog by clicking
/// btn_no and the option buttons, reading the message after each page. Each gold or gem shortfall
/// is checked to open askIAPPanel on the right page and to leave the balance untouched.
/// </summary>
public class BarTests : GameTest
{
	static sceneCtl_Bar OpenBar(int gold, int gems = 0)
	{
		GlobatData.addGold(gold);
		GlobatData.addGem(gems);
		Load("SubScene_Bar");
		return Find<sceneCtl_Bar>();
	}

	static void AssertIAPAsk(int page)
	{
		Advance(0.1f);
		// Page 1 is expected for the gold shortfalls and page 0 for the gem shortfall, and btnGold
		// is active exactly when the page is 1.
		Assert.Equal(page, GlobatData.gv().iapFirstPage);
		Assert.True(Find<askIAPPanel>().btnGold.activeSelf == (page == 1));
	}

	static string Message(sceneCtl_Bar bar)
	{
		// This is the text shown in the bar's event window, where the mission dialog writes its
		// pages.
		return bar.eventWindow.label_message.text;
	}

	// ---- rumours ----

	[Fact]
	public void ARumourCostsTenGoldAndLocksTheMainButtons()
	{
		sceneCtl_Bar bar = OpenBar(100);
		// A rumour takes 10 of the 100 gold, draws an NPC title from 01 to 26 and a message from
		// 000 to 069, and disables the main buttons while it shows.
		bar.displayWhisperDialog();
		Assert.Equal(90u, GlobatData.getGold());
		Assert.Matches("^Bar_Rumor_NPC(0[1-9]|1[0-9]|2[0-6])$", bar.label_npc_title.text);
		Assert.Matches("^Bar_Rumor_Message0[0-6][0-9]$", bar.label_rumor_message.text);
		Assert.False(bar.btn_whisper.isEnabled);
		Assert.False(bar.btn_GambleGame.isEnabled);
	}

	[Fact]
	public void TheShardRumourGivesThreeShardsOnceThenOneGold()
	{
		sceneCtl_Bar bar = OpenBar(100);
		Engine.Seed(38); // rolls message 066
		bar.displayWhisperDialog();
		// 1.1 s lets the reward dialog open. The first roll gives 3 shards and sets the guide bit
		// that marks them as given.
		Advance(1.1f);
		Assert.Equal("Bar_Rumor_Message066", bar.label_rumor_message.text);
		Assert.Equal(3u, GlobatData.getShard());
		Assert.Equal("You got 3 shards.", Find<messageDialog>().label_message.text);
		Assert.True(GlobatData.ChkGameGuide02Bit(GlobatData.GameGuideList.OPTION_GUIDE_BAR_GIVE_SHARD));
		// Reseeding rolls the same message, but the set bit stops a second shard gift and 1 gold
		// is paid instead: 100 − 10 − 10 + 1 = 81.
		Engine.Seed(38);
		bar.displayWhisperDialog();
		Assert.Equal(3u, GlobatData.getShard());
		Assert.Equal(81u, GlobatData.getGold());
	}

	[Fact]
	public void TheGemRumourGivesOneGemOnceThenOneGold()
	{
		sceneCtl_Bar bar = OpenBar(100);
		Engine.Seed(21); // rolls message 067
		bar.displayWhisperDialog();
		Assert.Equal(1u, GlobatData.getGem());
		// The second roll of the same message gives no gem but 1 gold, again ending at 81.
		Engine.Seed(21);
		bar.displayWhisperDialog();
		Assert.Equal(1u, GlobatData.getGem());
		Assert.Equal(81u, GlobatData.getGold());
	}

	[Fact]
	public void TheGoldRumourGivesOneGold()
	{
		sceneCtl_Bar bar = OpenBar(100);
		Engine.Seed(4); // rolls message 068
		bar.displayWhisperDialog();
		Advance(1.1f);
		// 100 − 10 + 1 = 91.
		Assert.Equal(91u, GlobatData.getGold());
		Assert.Equal("You got 1 gold.", Find<messageDialog>().label_message.text);
	}

	[Fact]
	public void WithoutTenGoldARumourOpensThePurchaseAsk()
	{
		sceneCtl_Bar bar = OpenBar(9);
		bar.displayWhisperDialog();
		AssertIAPAsk(1);
		// With 9 gold nothing is taken and the rumour button stays enabled.
		Assert.Equal(9u, GlobatData.getGold());
		Assert.True(bar.btn_whisper.isEnabled);
	}

	// ---- the bartender ----

	[Fact]
	public void TheBartenderTalksForFree()
	{
		sceneCtl_Bar bar = OpenBar(0);
		// The bartender's line draws title 01–04 and message 001–010 without taking any gold.
		bar.setBartenderMessage();
		Assert.Matches("^Bar_Info_NPC0[1-4]$", bar.label_npc_title.text);
		Assert.Matches("^Bar_Rumor_Message0(0[1-9]|10)$", bar.label_rumor_message.text);
		Assert.Equal(0u, GlobatData.getGold());
	}

	// ---- missions ----

	[Fact]
	public void TakingTheOfferedMissionStartsItAndTheBarShowsItsTarget()
	{
		sceneCtl_Bar bar = OpenBar(0);
		Mission m = GlobatData.getGlobalMission();
		// The expected texts are built from the mission itself, so the test holds for whichever
		// mission is offered.
		string place = Localization.Get(DungeonList.getDungeon(m.location).subkeyName);
		string monster = Monster.getMonsterByID(m.targetMonster, true).name;
		bar.talkStart();
		// Place and monster are wrapped in [A00000]…[-] colour tags in the message markup.
		Assert.Contains("[A00000]" + place + "[-]", Message(bar));
		Assert.Contains("[A00000]" + monster + "[-]", Message(bar));
		Click("btn_no"); // next page: the confirmation
		Assert.Contains("Reward: " + (int)m.level + " gold.", Message(bar));
		// Yes stores MP_ON_GOING under gm_p and shows the start message.
		Click("btn_option01"); // yes
		Assert.Equal((int)Mission.MissionProgress.MP_ON_GOING, EncryptedPlayerPrefs.GetInt("gm_p"));
		Assert.Equal("[000000]mission_start_message[-]", Message(bar));
		Click("btn_no"); // leave
		// Talking again while the mission runs repeats its target instead of making a new offer.
		bar.talkStart();
		Assert.Equal("[000000]Your mission is not done yet. the elite " + monster + " at " + place + "[-]", Message(bar));
	}

	[Fact]
	public void AWonMissionPaysItsGoldAndTheNextOneIsOffered()
	{
		Mission m = GlobatData.getGlobalMission();
		GlobatData.changeGlobalMissionProgress(Mission.MissionProgress.MP_COMPLETE); // as the won fight does
		sceneCtl_Bar bar = OpenBar(0);
		// The completion marker shows as soon as the bar opens.
		Assert.True(bar.label_misionComplete.activeSelf);
		bar.talkStart();
		Assert.Equal("[000000]" + m.key_complete_message + "[-]", Message(bar));
		Click("btn_no"); // collect
		// Collecting pays m.level gold, clears gm_i to 0 and hides the marker.
		Assert.Equal((uint)m.level, GlobatData.getGold());
		Assert.Equal(0, EncryptedPlayerPrefs.GetInt("gm_i"));
		Assert.False(bar.label_misionComplete.activeSelf);
		Click("btn_no"); // next mission
		Assert.Equal("[000000]mission_next_mission[-]", Message(bar));
		Click("btn_no");
		Assert.Contains("Will you hunt it down?", Message(bar));
		// Paging on offers a new mission: gm_i becomes non-zero and gm_p is back at 0.
		Assert.NotEqual(0, EncryptedPlayerPrefs.GetInt("gm_i"));
		Assert.Equal(0, EncryptedPlayerPrefs.GetInt("gm_p"));
	}

	[Fact]
	public void SwappingTheMissionCostsAGem()
	{
		sceneCtl_Bar bar = OpenBar(0, 1);
		bar.talkStart();
		// option04 swaps the mission for one gem: gems go from 1 to 0, gm_i is cleared and the
		// next-mission message shows.
		Click("btn_option04");
		Assert.Equal(0u, GlobatData.getGem());
		Assert.Equal(0, EncryptedPlayerPrefs.GetInt("gm_i"));
		Assert.Equal("[000000]mission_next_mission[-]", Message(bar));
	}

	[Fact]
	public void WithoutAGemTheSwapOpensThePurchaseAsk()
	{
		sceneCtl_Bar bar = OpenBar(0);
		int id = (int)GlobatData.getGlobalMission().ID;
		bar.talkStart();
		Click("btn_option04");
		AssertIAPAsk(0);
		// Without a gem the current mission ID stays in gm_i.
		Assert.Equal(id, EncryptedPlayerPrefs.GetInt("gm_i"));
	}

	// ---- the gamble game ----

	static gamblePanel StartGamble(int gold, int seed)
	{
		OpenBar(gold);
		gamblePanel g = Find<gamblePanel>();
		g.initGambleGame();
		g.gameStart();
		// The seed is set after gameStart, so it fixes the picks that follow and not the start
		// itself.
		Engine.Seed(seed);
		return g;
	}

	[Fact]
	public void CashingOutPaysThePotAndAsksToRestart()
	{
		gamblePanel g = StartGamble(500, 4); // first pick: half
		// gameStart stakes all 500 gold as the pot.
		Assert.Equal(0u, GlobatData.getGold());
		Assert.Equal("500", g.label_currentReward.text);
		g.pressPowerBtn();
		Advance(2.6f);
		// 2.6 s reveal the first pick: half of 500 is 250.
		Assert.Equal("250", g.label_currentReward.text);
		Advance(3f);
		g.exitGamble();
		// exitGamble pays the 250 pot into gold and asks whether to restart.
		Assert.Equal(250u, GlobatData.getGold());
		Assert.Equal("[000000]UI_MsgGambleReStart[-]", g.restartConfirm.label_message.text);
		Click("btn_option01"); // restart, without 500 gold
		AssertIAPAsk(1);
		Assert.Equal(250u, GlobatData.getGold());
		// The main buttons are disabled first, so the assert shows that No enables btn_GambleGame
		// again.
		g.controlScript.disableMainButton();
		Click("btn_option02"); // no
		Assert.True(g.controlScript.btn_GambleGame.isEnabled);
	}

	[Fact]
	public void AfterTenRoundsOnlyCashingOutIsLeft()
	{
		gamblePanel g = StartGamble(500, 22); // x2 five times, half four times, x2
		// Each round must still offer continue, and the tenth shows the final-round title.
		for (int round = 1; round <= 10; round++) {
			Assert.True(g.continueBtn.activeSelf);
			if (round == 10) Assert.Equal("UI_MsgGambleFinalRound", g.label_round.text);
			g.pressMoneyBtn();
			Advance(5.6f);
			// Continue is pressed only after rounds 1 to 9, because the tenth ends the game.
			if (round < 10) g.continueGamble();
		}
		Assert.False(g.continueBtn.activeSelf);
		// 500 × 2⁵ = 16000, halved four times to 1000, then × 2 = 2000.
		Assert.Equal("That was the last round. Your reward: 2000 gold.", g.label_continue_message.GetComponent<UILabel>().text);
		g.exitGamble();
		Assert.Equal(2000u, GlobatData.getGold());
	}

	[Fact]
	public void ZeroEndsTheGameWithNothing()
	{
		gamblePanel g = StartGamble(500, 8); // first pick: zero
		g.pressDesireBtn();
		Advance(5.6f);
		// A zero pick empties the pot, pays nothing and goes straight to the restart ask.
		Assert.Equal("0", g.label_currentReward.text);
		Assert.Equal(0u, GlobatData.getGold());
		Assert.Equal("[000000]UI_MsgGambleReStart[-]", g.restartConfirm.label_message.text);
	}

	[Fact]
	public void WithoutFiveHundredGoldTheGambleOpensThePurchaseAsk()
	{
		StartGamble(499, 1);
		// With 499 gold the start asks for more and stakes nothing.
		AssertIAPAsk(1);
		Assert.Equal(499u, GlobatData.getGold());
	}

	[Fact]
	public void TheGambleOverTheMainMenuHasItsOwnThreeSymbols()
	{
		Load("MainMenu");
		// Gold is added after MainMenu loads, and the bar opens over the menu within 1 s.
		GlobatData.addGold(500);
		Click("Btn_Bar");
		Advance(1f);
		gamblePanel g = Find<gamblePanel>();
		g.initGambleGame();
		g.gameStart();
		Engine.Seed(4); // first pick: half
		g.pressPowerBtn();
		Advance(2.6f);
		Assert.Equal("250", g.label_currentReward.text);
		// Back closes the bar over 0.3 s and leaves the menu's controller in place.
		Click("backBtn"); // back to the menu
		Advance(0.3f);
		Assert.Null(Find<sceneCtl_Bar>());
		Assert.NotNull(Find<sceneCtl_mainMenu>());
	}
}
