using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The bar's hunting quest. GlobatData saves one global mission and rebuilds it with
/// getGlobalMission; the methods here draw a new one for generateGlobalMission.
/// </summary>
public class Mission {
	/// <summary>
	/// Each name is the localization-key prefix of the mission ("_name", "_start_message",
	/// "_target_message", "_complete_message"). The value is saved, and MID_NONE must stay 0: a
	/// fresh save reads 0 and gets a new mission.
	/// </summary>
	public enum MissionID {
		MID_NONE = 0,
		MID_ELITE_HUNT,
		MID_LEADER_HUNT,
		MID_OVERLORD_HUNT,
	}

	/// <summary>
	/// The value is the gold reward and the name is the localization key of the difficulty. Each
	/// level sends the player to the next dungeon: EASY to D1 up to LEGEND to D5.
	/// </summary>
	public enum MissionLevel {
		MISSION_LEVEL_EASY = 200,
		MISSION_LEVEL_NORMAL = 400,
		MISSION_LEVEL_HARD = 700,
		MISSION_LEVEL_EXPERT = 1000,
		MISSION_LEVEL_LEGEND = 1500,
	}

	/// <summary>
	/// A saved 0 means no mission accepted yet.
	/// </summary>
	public enum MissionProgress {
		MP_NO_MISSION = 0,
		MP_ON_GOING,
		MP_COMPLETE,
	}

	public MissionID ID;
	public MissionLevel level;
	public DungeonList.dungeonID location;
	public Monster.MonsterList targetMonster;
	public Monster.MonsterRank targetMonsterRank;
	public MissionProgress progress;

	public string key_name;
	public string key_start_message;
	public string key_target_message;
	public string key_complete_message;
	public string key_ongoing_message;

	static MissionLevel[] levelArray = {
		MissionLevel.MISSION_LEVEL_EASY, MissionLevel.MISSION_LEVEL_NORMAL, MissionLevel.MISSION_LEVEL_HARD,
		MissionLevel.MISSION_LEVEL_EXPERT, MissionLevel.MISSION_LEVEL_LEGEND
	};

	static DungeonList.dungeonID[] levelDungeonArray = {
		DungeonList.dungeonID.DUNGEON_ID_D1, DungeonList.dungeonID.DUNGEON_ID_D2, DungeonList.dungeonID.DUNGEON_ID_D3,
		DungeonList.dungeonID.DUNGEON_ID_D4, DungeonList.dungeonID.DUNGEON_ID_D5
	};

	static public MissionID getMissionID() {
		return (MissionID)GlobatData.rndValue((int)MissionID.MID_ELITE_HUNT, (int)MissionID.MID_OVERLORD_HUNT);
	}

	/// <summary>
	/// Any mission comes at a level whose dungeon the player has reached: with dungeon progress
	/// 2 it is EASY or NORMAL.
	/// </summary>
	static public MissionLevel getMissionLevel(MissionID ID) {
		int reached = Mathf.Clamp(GlobatData.getDungeonProgress(), 1, levelArray.Length);
		return levelArray[GlobatData.rndValue(0, reached - 1)];
	}

	/// <summary>
	/// One of the open normal stages of the level's dungeon; stage k is open when bit k-1 of the
	/// dungeon's stage progress is set.
	/// </summary>
	static public DungeonList.dungeonID getMissionLocation(MissionLevel level) {
		DungeonList.dungeonID dungeon = levelDungeonArray[System.Array.IndexOf(levelArray, level)];
		int stageProgress = GlobatData.getStageProgress(DungeonList.getDungeon(dungeon).keyName);
		List<DungeonList.dungeonID> stageList = new List<DungeonList.dungeonID>();

		for (int k = 1; k <= 5; k++) {
			if ((stageProgress & (1 << (k - 1))) != 0) {
				stageList.Add((DungeonList.dungeonID)((int)dungeon + k));
			}
		}
		if (stageList.Count == 0) {
			stageList.Add((DungeonList.dungeonID)((int)dungeon + 1));
		}

		return stageList[GlobatData.rndValue(0, stageList.Count - 1)];
	}

	/// <summary>
	/// The target is drawn from the roster of the level's dungeon; the mission decides its rank.
	/// </summary>
	static public MissionMonster getMissionMonster(MissionID ID, MissionLevel level) {
		Monster.MonsterList monsterID = Monster.getMonsterByStage(levelDungeonArray[System.Array.IndexOf(levelArray, level)]);

		switch (ID) {
		case MissionID.MID_ELITE_HUNT:
			return new MissionMonster(monsterID, Monster.MonsterRank.MON_RANK_ELITE);
		case MissionID.MID_LEADER_HUNT:
			return new MissionMonster(monsterID, Monster.MonsterRank.MON_RANK_LEADER);
		case MissionID.MID_OVERLORD_HUNT:
			return new MissionMonster(monsterID, Monster.MonsterRank.MON_RANK_OVERLORD);
		}
		Debug.LogError("Invalid mission ID " + ID);
		return new MissionMonster(monsterID, Monster.MonsterRank.MON_RANK_NORMAL);
	}

	static public Color getMissionLevelColor(MissionLevel level) {
		switch (level) {
		case MissionLevel.MISSION_LEVEL_EASY:
			return new Color(0.2f, 0.6f, 0.2f);
		case MissionLevel.MISSION_LEVEL_NORMAL:
			return new Color(0.2f, 0.4f, 0.8f);
		case MissionLevel.MISSION_LEVEL_HARD:
			return new Color(0.8f, 0.6f, 0.1f);
		case MissionLevel.MISSION_LEVEL_EXPERT:
			return new Color(0.8f, 0.3f, 0.1f);
		case MissionLevel.MISSION_LEVEL_LEGEND:
			return new Color(0.6f, 0.1f, 0.1f);
		}
		return new Color(0f, 0f, 0f);
	}

	/// <summary>
	/// The global mission's target text with {mon_name} and {location} filled in. The text keeps
	/// a full-width colon '：', because the bar shows only what follows it.
	/// </summary>
	static public string getMissionTargetMessage() {
		Mission mission = GlobatData.getGlobalMission();
		string message = Localization.Get(mission.key_target_message);

		message = message.Replace("{mon_name}", Monster.getMonsterByID(mission.targetMonster, true).name);
		message = message.Replace("{location}", Localization.Get(DungeonList.getDungeon(mission.location).subkeyName));
		return message;
	}
}
