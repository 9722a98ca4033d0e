using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Exploration scene controller ("Adventure"). The run walks from explorePercent to 100 while not
/// paused; each entry of gEventTypeList (1 combat, 2 event) stops it at its percent of
/// gEventPercentList, and after the last one the boss is fought. The position is saved in
/// explorePercent before an entry acts, so the run goes on from there after a fight.
/// </summary>
public class sceneCtl_dungeonExplore : MonoBehaviour {

	/// <summary>
	/// The kinds of event a run may meet; the event window shows "evmsg_" + the kind's name.
	/// MINE, FORGE and BLACK_MARKET end the run at the result screen.
	/// </summary>
	public enum exploreEvent {
		CHEST,
		RAT_HUNT,
		STORY,
		MAP_SHARD,
		BLESS,
		MINE,
		FORGE,
		BLACK_MARKET,
	}

	public eventOptionPanel eventWindow;
	public dungeonExplore_ratHuntPanel ratHuntPanel;
	public dungeonExplore_worldStory worldStoryPanel;

	// While true, taps on the scrolling background give nothing and the run stands still.
	public bool isPause = false;

	// Percent of the stage walked per second.
	public float walkSpeed = 5f;
	public int ratNumber = 5;

	private float walked;
	private exploreEvent currentEvent;
	// An event, or the panel it opened, waits for the player; the window waits for yes or no.
	private bool eventOpen;
	private bool choosing;

	void Start()
	{
		GV v = GlobatData.gv();
		audio_manager.playBGM(audio_manager.BGMList.BGM_DUNGEON_EXPLORE);

		// A new run: from StageSelect explorePercent is 0 already; the map shop leaves it as it was.
		if(!v.isReturnFromExplore || v.explorePercent == 0)
		{
			v.isReturnFromExplore = true;
			v.explorePercent = 0;
			v.lastEnemy = null;
			v.uniqueCombatEnemy = Monster.MonsterList.MONSTER_COLLECT_START;
			// The mission's target or, once per stage, a rogue waits for the first fight.
			Mission mission = GlobatData.getGlobalMission();
			if(mission.progress == Mission.MissionProgress.MP_ON_GOING && mission.location == v.selectedStage)
			{
				v.uniqueCombatEnemy = mission.targetMonster;
			}
			else if(!GlobatData.ChkRogueRecordBit(v.selectedStage))
			{
				Monster.MonsterList[] rogues = { Monster.MonsterList.MON999_GOLD_ROGUE, Monster.MonsterList.MON999_SHARD_ROGUE, Monster.MonsterList.MON999_DIAMOND_ROGUE };
				v.uniqueCombatEnemy = rogues[GlobatData.rndValue(0, rogues.Length - 1)];
			}
		}
		else
		{
			lootRune();
		}
		walked = v.explorePercent;
	}

	void Update()
	{
		if(isPause)
		{
			return;
		}
		GV v = GlobatData.gv();
		int next = v.gEventPercentList.FindIndex(p => p > v.explorePercent);
		float target = next < 0 ? 100f : v.gEventPercentList[next];

		// The developer's rush skips the walk and counts the fights and events passed.
		if(v.TEST_FLAG_RUSH_DUNGEON)
		{
			walked = target;
		}
		else
		{
			walked = Mathf.Min(walked + walkSpeed * Time.deltaTime, target);
		}
		v.explorePercent = (uint)walked;
		if(walked < target)
		{
			return;
		}

		isPause = true;
		if(next < 0)
		{
			startCombat(true);
		}
		else if(v.gEventTypeList[next] == 1)
		{
			v.TEST_VAR_RUSH_DUNGEON_COMBAT_INTERVAL++;
			startCombat(false);
		}
		else
		{
			v.TEST_VAR_RUSH_DUNGEON_EVENT_INTERVAL++;
			openEvent();
		}
	}

	/// <summary>
	/// A fight against the stage's monster, or against the special one waiting for this run; the
	/// boss is the fight after the last entry.
	/// </summary>
	void startCombat(bool isBoss)
	{
		GV v = GlobatData.gv();
		v.isBossFight = isBoss;
		v.isRareMonsterCombat = false;
		v.isRareBossCombat = false;
		Monster enemy;
		if(v.uniqueCombatEnemy == Monster.MonsterList.MONSTER_COLLECT_START)
		{
			enemy = Monster.getMonsterByID(Monster.getMonsterByStage(v.selectedStage), true);
		}
		else if(v.uniqueCombatEnemy == GlobatData.getGlobalMission().targetMonster)
		{
			enemy = Monster.getMonsterByID(v.uniqueCombatEnemy, false);
			Monster.setMonsterRankByMission(enemy, GlobatData.getGlobalMission().targetMonsterRank);
			audio_manager.playUISoundClip(audio_manager.SoundList.mission_monster_is_target);
		}
		else
		{
			enemy = Monster.getMonsterByID(v.uniqueCombatEnemy, false);
			GlobatData.SetRogueRecordBit(v.selectedStage);
			v.isRareMonsterCombat = true;
			audio_manager.playEventSoundClip(audio_manager.EventSoundList.event_rogue);
		}
		v.uniqueCombatEnemy = Monster.MonsterList.MONSTER_COLLECT_START;
		v.combatEnemy = enemy;

		if(isBoss)
		{
			audio_manager.playUISoundClip(audio_manager.SoundList.effect_dungeon_explore_boss_appear);
		}
		else
		{
			audio_manager.playUISoundClip(audio_manager.SoundList.explore_combat_normal);
		}
		GlobatData.setLevelTranslation(0.5f, 0.5f, 0.5f, GlobatData.getSceneName(GlobatData.sceneList.scene_CombatScreen));
	}

	/// <summary>
	/// The event window offers one of the events that can happen here; its yes takes it, its no
	/// goes on with the run.
	/// </summary>
	void openEvent()
	{
		List<exploreEvent> kinds = new List<exploreEvent>();
		foreach(exploreEvent e in System.Enum.GetValues(typeof(exploreEvent)))
		{
			if((e != exploreEvent.STORY || storyToFind().Count > 0) && (e != exploreEvent.MAP_SHARD || mapShardToFind() != GlobatData.HiddenStageValue.NONE_FOUND))
			{
				kinds.Add(e);
			}
		}
		eventOpen = choosing = true;
		currentEvent = GlobatData.gv().TEST_FLAG_RAT_SHOOT ? exploreEvent.RAT_HUNT : kinds[GlobatData.rndValue(0, kinds.Count - 1)];

		eventWindow.eventTitle.SetActive(false);
		eventWindow.label_message.text = "[000000]" + Localization.Get("evmsg_" + currentEvent) + "[-]";
		foreach(eventOptionBtn b in new eventOptionBtn[] { eventWindow.btn_option01, eventWindow.btn_option02, eventWindow.btn_option03, eventWindow.btn_option04 })
		{
			b.gameObject.SetActive(false);
		}
		foreach(eventOptionBtn b in new eventOptionBtn[] { eventWindow.btn_yes, eventWindow.btn_no })
		{
			b.gameObject.SetActive(true);
			b.clearCBFunction();
			b.cbFunctionList.Add(chooseEventOption);
		}
		eventWindow.reorderBtn();
		eventWindow.GetComponent<TweenAlpha>().PlayForward();
		audio_manager.playUISoundClip(audio_manager.SoundList.explore_event_happen);
	}

	// The one callback of the event window's buttons.
	void chooseEventOption()
	{
		if(!choosing)
		{
			return;
		}
		choosing = false;
		if(GlobatData.gv().lastPressEventOptionBtn != eventWindow.btn_yes.btnNumber)
		{
			closeEventDisplay();
			return;
		}
		eventWindow.GetComponent<TweenAlpha>().PlayReverse();

		GV v = GlobatData.gv();
		DungeonList d = DungeonList.getDungeon(v.selectedStage);
		switch(currentEvent)
		{
		case exploreEvent.CHEST:
			GameObject chest = NGUITools.AddChild(GameObject.Find("UI Root"), (GameObject)Resources.Load("Prefabs/Panel_chest"));
			chestPanel panel = chest.GetComponent<chestPanel>();
			panel.isLuckyChest = false;
			panel.chestID = (Chest.chestType)Mathf.Clamp(d.dungeonProgressValue, 1, 4);
			panel.onDestoryPanel = closeEventDisplay;
			break;
		case exploreEvent.RAT_HUNT:
			ratHuntPanel.gameObject.SetActive(true);
			ratHuntPanel.rat_score = 0;
			ratHuntPanel.addScore(0);
			ratHuntPanel.shootRat(ratNumber);
			audio_manager.playEventSoundClip(audio_manager.EventSoundList.event_troll_rat);
			Invoke("endRatHunt", ratNumber + 2);
			break;
		case exploreEvent.STORY:
			List<WorldStory.WorldStoryID> stories = storyToFind();
			WorldStory ws = WorldStory.getWorldStoryByID(stories[GlobatData.rndValue(0, stories.Count - 1)]);
			GlobatData.giveStory(ws.ID);
			worldStoryPanel.gameObject.SetActive(true);
			worldStoryPanel.setStory(ws.title, ws.content);
			audio_manager.playEventSoundClip(audio_manager.EventSoundList.event_WS_paper);
			break;
		case exploreEvent.MAP_SHARD:
			GlobatData.HiddenStageValue h = mapShardToFind();
			v.mapShardValue = h;
			v.mapShardDungeonKey = d.keyName;
			GlobatData.displayMapShardPanel(DungeonList.getHiddenMapName(d.keyName, h), GlobatData.getHiddenStageProgress(d.keyName, h) + 1,
				closeEventDisplay, DungeonList.getDungeon(DungeonList.getHiddenMapID(d.keyName, h)).dungeonType);
			break;
		case exploreEvent.BLESS:
			Rune.RuneGameList[] blesses = { Rune.RuneGameList.RUNES_INCREASE_LV, Rune.RuneGameList.RUNES_BUFFER_GREEN_HP, Rune.RuneGameList.RUNES_BUFFER_WHITE_ARMOR,
				Rune.RuneGameList.RUNES_BUFFER_RED_ATTACK, Rune.RuneGameList.RUNES_BUFFER_BLUE_MAGIC, Rune.RuneGameList.RUNES_BUFFER_YELLOW_RICH, Rune.RuneGameList.RUNES_BUFFER_PURPLE_CURSE };
			Rune.RuneGameList blessRune = blesses[GlobatData.rndValue(0, blesses.Length - 1)];
			if(blessRune == Rune.RuneGameList.RUNES_INCREASE_LV)
			{
				v.gStillBuffer_runeS_Bless++;
			}
			else
			{
				v.adventureStillBuffer = blessRune;
			}
			audio_manager.playUISoundClip(audio_manager.SoundList.explore_stillBufferAdd);
			closeEventDisplay();
			break;
		case exploreEvent.MINE:
			v.gMineType = (combatScreen_crystalMine.mineType)GlobatData.rndValue(0, (int)combatScreen_crystalMine.mineType.SHARD);
			v.gMineLV = (combatScreen_crystalMine.mineLV)GlobatData.rndValue(0, (int)combatScreen_crystalMine.mineLV.MINE_LV3);
			v.isMineCombat = true;
			GlobatData.setLevelTranslation(0, 0.5f, 1, GlobatData.getSceneName(GlobatData.sceneList.scene_CombatScreen));
			break;
		case exploreEvent.FORGE:
			GlobatData.setLevelTranslation(0, 0.5f, 1, GlobatData.getSceneName(GlobatData.sceneList.scene_RuneEnhanceForge));
			break;
		case exploreEvent.BLACK_MARKET:
			GlobatData.setLevelTranslation(0, 0.5f, 1, GlobatData.getSceneName(GlobatData.sceneList.scene_SubScene_RuneStore));
			break;
		}
	}

	void endRatHunt()
	{
		GlobatData.gv().adventure_Gold += (uint)(ratHuntPanel.rat_score * ratHuntPanel.rat_trade_cost);
		audio_manager.playEventSoundClip(audio_manager.EventSoundList.event_troll_trade);
		ratHuntPanel.gameObject.SetActive(false);
		closeEventDisplay();
	}

	// The stories not found yet, but for those the menus give (the first god, the areas): the other
	// gods, the geography past the areas, the races, legends and travels.
	List<WorldStory.WorldStoryID> storyToFind()
	{
		List<WorldStory.WorldStoryID> stories = new List<WorldStory.WorldStoryID>();
		int[,] ranges = { { 2, 25 }, { 1012, 1083 }, { 2001, 2009 }, { 3001, 3013 }, { 4001, 4050 } };
		for(int r = 0; r < ranges.GetLength(0); r++)
		{
			for(int n = ranges[r, 0]; n <= ranges[r, 1]; n++)
			{
				if(!GlobatData.checkHaveStory((WorldStory.WorldStoryID)n))
				{
					stories.Add((WorldStory.WorldStoryID)n);
				}
			}
		}
		return stories;
	}

	/// <summary>
	/// The first hidden stage of this area still short of shards, other than the one being run;
	/// NONE_FOUND in an area without hidden stages or once a shard was found in this run.
	/// </summary>
	GlobatData.HiddenStageValue mapShardToFind()
	{
		GV v = GlobatData.gv();
		DungeonList d = DungeonList.getDungeon(v.selectedStage);
		if(v.mapShardValue != GlobatData.HiddenStageValue.NONE_FOUND || d.dungeonProgressValue < 3)
		{
			return GlobatData.HiddenStageValue.NONE_FOUND;
		}
		for(int bit = 1; bit <= 0x10; bit <<= 1)
		{
			GlobatData.HiddenStageValue h = (GlobatData.HiddenStageValue)bit;
			if(d.dungeonType != DungeonList.stageType.STAGE_TYPE_NORMAL && (int)v.currentStageHexValue == bit)
			{
				continue;
			}
			if(GlobatData.getHiddenStageProgress(d.keyName, h) < (int)DungeonList.getDungeon(DungeonList.getHiddenMapID(d.keyName, h)).dungeonType)
			{
				return h;
			}
		}
		return GlobatData.HiddenStageValue.NONE_FOUND;
	}

	/// <summary>
	/// After a won fight one rune the monster fought with and the run has not looted yet joins the
	/// run's runes, with its icon at the place of the fight.
	/// </summary>
	public static void lootRune()
	{
		GV v = GlobatData.gv();
		if(v.lastEnemy == null || v.lastEmenyHP != 0)
		{
			return;
		}
		List<Rune.RuneGameList> loot = Monster.getMonsterLoot(v.lastEnemy.ID, false);
		v.lastEnemy = null;
		if(loot.Count == 0)
		{
			return;
		}
		Rune.RuneGameList rune = loot[GlobatData.rndValue(0, loot.Count - 1)];
		if(GlobatData.checkHaveLootRuneGem(rune))
		{
			return;
		}
		v.adventure_Rune.Add(rune);
		v.adventure_IconPercent.Add(v.explorePercent / 100f);
		v.adventure_IconName.Add(GlobatData.getRuneImage(rune));
		v.adventure_IconYoffset.Add(0f);
	}

	/// <summary>
	/// Fades the event window and any story page out and goes on with the run. The window's no, its
	/// close button and the close of each panel the run opens end the open event here.
	/// </summary>
	public void closeEventDisplay()
	{
		if(!eventOpen)
		{
			return;
		}
		eventOpen = choosing = false;
		eventWindow.GetComponent<TweenAlpha>().PlayReverse();
		worldStoryPanel.gameObject.SetActive(false);
		isPause = false;
	}
}
