/*
 * Turns a dungeon, stage or purchased-map ID into a new description object. getDungeon and
 * getPurchaseDungeon each pick a settings string in a switch and pass it to setDungeonByString,
 * which fills the instance field by field. getDungeon first sends purchase-slot IDs through the
 * saved purchase list to getPurchaseDungeon, then writes the slot ID onto the result.
 * getHiddenMapID finds a dungeon by key name and works out its hidden stage from the ID block, and
 * getHiddenMapName localizes that stage's name. getCombatBackground maps a background value to a
 * texture name; unknown input logs an error.
 */
using UnityEngine;

/// <summary>
/// Dungeon, stage and purchased-map table. Every entry is built fresh by getDungeon or
/// getPurchaseDungeon from an '@'-separated settings string, in the manner of Chest and Monster.
/// </summary>
public class DungeonList {
	/// <summary>
	/// Each dungeon owns a block of 11 values: the dungeon, its stages S1..S5 at +1..+5 and its
	/// hidden stages H1..H5 at +6..+10, because the stage buttons add those offsets to the dungeon
	/// ID. The markers between the blocks split the monster rosters of getMonsterByStage: D1 below
	/// PALADIN, D2 below RESERVE1, D3 below ISLAND, D4 below RESERVE2, D5 and D6 below ARENA.
	/// The values are saved (mission location) and serialized (stage buttons), so keep them.
	/// Values 1001..1010 are the purchased-map slots (index in the saved list + 1001) and are
	/// not named here.
	/// </summary>
	public enum dungeonID {
		/// <summary>
		/// getDungeon builds this entry for an empty purchase slot, and getHiddenMapID returns this
		/// value when the key or hidden value is not found.
		/// </summary>
		DUNGEON_ID_NONE = 0,

		/// <summary>
		/// A member with no value counts on from the one before, so D1S1..D1S5 are 2..6. Each
		/// explicit value below restarts the count, so later blocks keep their numbers when an
		/// earlier block changes.
		/// </summary>
		DUNGEON_ID_D1 = 1,
		STAGE_ID_D1S1, STAGE_ID_D1S2, STAGE_ID_D1S3, STAGE_ID_D1S4, STAGE_ID_D1S5,
		// 7..11: the hidden slots of D1, which has no hidden stages.

		PALADIN = 12,

		/// <summary>
		/// D2 = 13 = D1 + 11, so its S1..S5 are 14..18.
		/// </summary>
		DUNGEON_ID_D2 = 13,
		STAGE_ID_D2S1, STAGE_ID_D2S2, STAGE_ID_D2S3, STAGE_ID_D2S4, STAGE_ID_D2S5,
		// 19..23: the hidden slots of D2, which has no hidden stages.

		RESERVE1 = 24,

		/// <summary>
		/// D3 = 25: S1..S5 are 26..30 and H1..H5 are 31..35, just under ISLAND = 36. One more
		/// member in this block would give H5 the value 36, which C# accepts as a duplicate without
		/// any error.
		/// </summary>
		DUNGEON_ID_D3 = 25,
		STAGE_ID_D3S1, STAGE_ID_D3S2, STAGE_ID_D3S3, STAGE_ID_D3S4, STAGE_ID_D3S5,
		STAGE_ID_D3H1, STAGE_ID_D3H2, STAGE_ID_D3H3, STAGE_ID_D3H4, STAGE_ID_D3H5,

		ISLAND = 36,

		/// <summary>
		/// D4 = 37: S1..S5 are 38..42 and H1..H5 are 43..47.
		/// </summary>
		DUNGEON_ID_D4 = 37,
		STAGE_ID_D4S1, STAGE_ID_D4S2, STAGE_ID_D4S3, STAGE_ID_D4S4, STAGE_ID_D4S5,
		STAGE_ID_D4H1, STAGE_ID_D4H2, STAGE_ID_D4H3, STAGE_ID_D4H4, STAGE_ID_D4H5,

		RESERVE2 = 48,

		/// <summary>
		/// D5 = 49: S1..S5 are 50..54 and H1..H5 are 55..59. D6 follows at 60 with no marker in
		/// between.
		/// </summary>
		DUNGEON_ID_D5 = 49,
		STAGE_ID_D5S1, STAGE_ID_D5S2, STAGE_ID_D5S3, STAGE_ID_D5S4, STAGE_ID_D5S5,
		STAGE_ID_D5H1, STAGE_ID_D5H2, STAGE_ID_D5H3, STAGE_ID_D5H4, STAGE_ID_D5H5,

		/// <summary>
		/// D6 = 60: S1..S5 are 61..65, H1..H5 are 66..70, and ARENA closes the block at 71.
		/// </summary>
		DUNGEON_ID_D6 = 60,
		STAGE_ID_D6S1, STAGE_ID_D6S2, STAGE_ID_D6S3, STAGE_ID_D6S4, STAGE_ID_D6S5,
		STAGE_ID_D6H1, STAGE_ID_D6H2, STAGE_ID_D6H3, STAGE_ID_D6H4, STAGE_ID_D6H5,

		ARENA = 71,

		// D7..D10 have no stages yet; each keeps a block of 11 like the dungeons before them.
		DUNGEON_ID_D7 = 72,
		DUNGEON_ID_D8 = 83,
		DUNGEON_ID_D9 = 94,
		DUNGEON_ID_D10 = 105,

	}

	/// <summary>
	/// The 43 purchasable maps. STAGE_ID_PD_n must stay n, because the map shop casts a random
	/// 1..26 or 26..43 directly. The values are saved in the purchased-map list.
	/// </summary>
	public enum purchaseDungeonID {
		/// <summary>
		/// getPurchaseDungeon has no case for 0 and returns null for it. Every entry built by
		/// getDungeon's own switch also keeps this value in purchaseID.
		/// </summary>
		STAGE_ID_PD_NONE = 0,

		STAGE_ID_PD_1 = 1, STAGE_ID_PD_2, STAGE_ID_PD_3, STAGE_ID_PD_4, STAGE_ID_PD_5, STAGE_ID_PD_6, STAGE_ID_PD_7, STAGE_ID_PD_8, STAGE_ID_PD_9, STAGE_ID_PD_10,
		STAGE_ID_PD_11, STAGE_ID_PD_12, STAGE_ID_PD_13, STAGE_ID_PD_14, STAGE_ID_PD_15, STAGE_ID_PD_16, STAGE_ID_PD_17, STAGE_ID_PD_18, STAGE_ID_PD_19, STAGE_ID_PD_20,
		STAGE_ID_PD_21, STAGE_ID_PD_22, STAGE_ID_PD_23, STAGE_ID_PD_24, STAGE_ID_PD_25, STAGE_ID_PD_26, STAGE_ID_PD_27, STAGE_ID_PD_28, STAGE_ID_PD_29, STAGE_ID_PD_30,
		STAGE_ID_PD_31, STAGE_ID_PD_32, STAGE_ID_PD_33, STAGE_ID_PD_34, STAGE_ID_PD_35, STAGE_ID_PD_36, STAGE_ID_PD_37, STAGE_ID_PD_38, STAGE_ID_PD_39, STAGE_ID_PD_40,
		STAGE_ID_PD_41, STAGE_ID_PD_42, STAGE_ID_PD_43,

		// An empty purchase slot.
		INVALID = -1,
	}

	/// <summary>
	/// A hidden stage's type is its map-shard total, so HIDDEN_1/3/5 must stay 1, 3 and 5.
	/// </summary>
	public enum stageType {
		STAGE_TYPE_NORMAL = 0,
		STAGE_TYPE_HIDDEN_1_MAP_SHARD = 1,
		STAGE_TYPE_HIDDEN_3_MAP_SHARD = 3,
		STAGE_TYPE_HIDDEN_5_MAP_SHARD = 5,
		/// <summary>
		/// 6 is above the largest shard total of 5, so a purchased map's type never reads as a
		/// shard count.
		/// </summary>
		STAGE_TYPE_PURCHASE = 6,
		STAGE_TYPE_CATE = 7,
	}

	/// <summary>
	/// The table strings name these members and setDungeonByString parses them by name, so renaming
	/// one makes Enum.Parse throw for every string that uses it.
	/// </summary>
	public enum combatBackgroundID {
		COMBAT_BG_BAR = 0,
		COMBAT_BG_ARENA,
		COMBAT_BG_D1,
		COMBAT_BG_D2,
		COMBAT_BG_D3,
		COMBAT_BG_D4,
		COMBAT_BG_D5,
		COMBAT_BG_D6,
	}

	// First dungeonID of the purchased-map slots.
	const int PURCHASE_MAP_SLOT_ID = 1001;

	/// <summary>
	/// A purchased map read through getDungeon carries its slot ID (1001 and up) here. One built
	/// directly by getPurchaseDungeon carries DUNGEON_ID_NONE.
	/// </summary>
	public dungeonID ID;
	/// <summary>
	/// Only getPurchaseDungeon sets this field; entries from getDungeon's own switch keep the
	/// default 0, STAGE_ID_PD_NONE.
	/// </summary>
	public purchaseDungeonID purchaseID;
	public stageType dungeonType;
	/// <summary>
	/// Every entry of a dungeon (the dungeon, S1..S5, H1..H5) shares the dungeon's key: it names
	/// the dungeon, keyName+"_D" describes it, and its stage progress is saved under it.
	/// </summary>
	public string keyName;
	/// <summary>
	/// Localization key of the stage's own name (the mission location).
	/// </summary>
	public string subkeyName;
	/// <summary>
	/// 1-based place of the dungeon in the stage-select list; 0 for purchased maps.
	/// </summary>
	public int dungeonProgressValue;
	/// <summary>
	/// Parsed with uint.Parse, so a negative value in a table string throws. It is 0 for every
	/// dungeon entry and every hidden stage.
	/// </summary>
	public uint tripCost;
	public uint exp;
	/// <summary>
	/// Battle and event counts; both are 0 on the dungeon entries themselves (NONE and D1..D10).
	/// </summary>
	public int combatNumber;
	public int eventNumber;
	public combatBackgroundID backgroundID;
	/// <summary>
	/// Star counts: 0 for every entry of getDungeon's switch, 1..5 only on purchased maps.
	/// </summary>
	public int mRarity;
	public int mDifficulty;

	/// <summary>
	/// Each call returns a new instance, so changing it affects no other caller. The result is null
	/// when the ID has no case, or when a slot holds a value getPurchaseDungeon does not know.
	/// </summary>
	static public DungeonList getDungeon(dungeonID ID) {
		// A purchased-map slot holds the map at that index of the saved purchase list. An empty
		// slot (its map used up by a run) reads as no stage, of progress 0 like a map.
		int slot = (int)ID - PURCHASE_MAP_SLOT_ID;
		// ID 1003 gives slot 2. An ID below 1001 gives a negative slot and falls through to the
		// switch, as does one at or past the slot count.
		if (slot >= 0 && slot < GlobatData.MAX_PURCHASE_MAP_SLOT) {
			purchaseDungeonID[] purchaseArray = GlobatData.getPurchaseMapArray();
			// With two saved maps, slot 2 and up read as empty. The recursive call with
			// DUNGEON_ID_NONE gets slot -1001, so it goes straight to the switch and ends.
			if (slot >= purchaseArray.Length) {
				return getDungeon(dungeonID.DUNGEON_ID_NONE);
			}
			// A saved INVALID (-1) or PD_NONE (0) has no case in getPurchaseDungeon; it returns
			// null, and so does this call.
			DungeonList purchaseDungeon = getPurchaseDungeon(purchaseArray[slot]);
			if (purchaseDungeon != null) {
				// setDungeonByString left ID at DUNGEON_ID_NONE. The slot ID replaces it, so
				// passing this ID back to getDungeon reads the same slot again.
				purchaseDungeon.ID = ID;
			}
			return purchaseDungeon;
		}

		// Created before the switch so each case only fills it; the default case drops it and
		// returns null.
		DungeonList dungeonInstance = new DungeonList();

		switch (ID) {
		// Fields split on '@': key name, stage name key, stage type, dungeon progress value, trip
		// cost, EXP, battle count, event count, combat background, rarity and difficulty stars.
		// Nothing selected yet: no cost, no reward, the bar background.
		case dungeonID.DUNGEON_ID_NONE:
			dungeonInstance.setDungeonByString(ID, "D0_Unknown@D0_Unknown@STAGE_TYPE_NORMAL@0@0@0@0@0@COMBAT_BG_BAR@0@0");
			break;
		// D1
		case dungeonID.DUNGEON_ID_D1:
			// A dungeon's own entry: no cost, reward or counts, and its progress value is its
			// number (D1 = 1 up to D10 = 10).
			dungeonInstance.setDungeonByString(ID, "D1_Name@D1_Name@STAGE_TYPE_NORMAL@1@0@0@0@0@COMBAT_BG_D1@0@0");
			break;
		case dungeonID.STAGE_ID_D1S1:
			// Traced through setDungeonByString: key D1_Name, stage key D1_S1_Name, NORMAL,
			// progress 1, trip cost 10, EXP 30, 2 battles, 2 events, background D1, no stars.
			dungeonInstance.setDungeonByString(ID, "D1_Name@D1_S1_Name@STAGE_TYPE_NORMAL@1@10@30@2@2@COMBAT_BG_D1@0@0");
			break;
		case dungeonID.STAGE_ID_D1S2:
			dungeonInstance.setDungeonByString(ID, "D1_Name@D1_S2_Name@STAGE_TYPE_NORMAL@1@20@40@2@3@COMBAT_BG_D1@0@0");
			break;
		case dungeonID.STAGE_ID_D1S3:
			dungeonInstance.setDungeonByString(ID, "D1_Name@D1_S3_Name@STAGE_TYPE_NORMAL@1@30@50@3@3@COMBAT_BG_D1@0@0");
			break;
		case dungeonID.STAGE_ID_D1S4:
			dungeonInstance.setDungeonByString(ID, "D1_Name@D1_S4_Name@STAGE_TYPE_NORMAL@1@40@65@3@4@COMBAT_BG_D1@0@0");
			break;
		case dungeonID.STAGE_ID_D1S5:
			// Trip costs rise without a break across areas: D1 has 10..50, D2 has 60..100, D3
			// starts at 120.
			dungeonInstance.setDungeonByString(ID, "D1_Name@D1_S5_Name@STAGE_TYPE_NORMAL@1@50@80@4@4@COMBAT_BG_D1@0@0");
			break;
		// D2
		case dungeonID.DUNGEON_ID_D2:
			dungeonInstance.setDungeonByString(ID, "D2_Name@D2_Name@STAGE_TYPE_NORMAL@2@0@0@0@0@COMBAT_BG_D2@0@0");
			break;
		case dungeonID.STAGE_ID_D2S1:
			dungeonInstance.setDungeonByString(ID, "D2_Name@D2_S1_Name@STAGE_TYPE_NORMAL@2@60@100@3@3@COMBAT_BG_D2@0@0");
			break;
		case dungeonID.STAGE_ID_D2S2:
			dungeonInstance.setDungeonByString(ID, "D2_Name@D2_S2_Name@STAGE_TYPE_NORMAL@2@70@115@3@4@COMBAT_BG_D2@0@0");
			break;
		case dungeonID.STAGE_ID_D2S3:
			dungeonInstance.setDungeonByString(ID, "D2_Name@D2_S3_Name@STAGE_TYPE_NORMAL@2@80@130@4@4@COMBAT_BG_D2@0@0");
			break;
		case dungeonID.STAGE_ID_D2S4:
			dungeonInstance.setDungeonByString(ID, "D2_Name@D2_S4_Name@STAGE_TYPE_NORMAL@2@90@150@4@5@COMBAT_BG_D2@0@0");
			break;
		case dungeonID.STAGE_ID_D2S5:
			dungeonInstance.setDungeonByString(ID, "D2_Name@D2_S5_Name@STAGE_TYPE_NORMAL@2@100@170@5@5@COMBAT_BG_D2@0@0");
			break;
		// D3
		case dungeonID.DUNGEON_ID_D3:
			dungeonInstance.setDungeonByString(ID, "D3_Name@D3_Name@STAGE_TYPE_NORMAL@3@0@0@0@0@COMBAT_BG_D3@0@0");
			break;
		case dungeonID.STAGE_ID_D3S1:
			// From D3 on, the trip cost rises by 20 per stage instead of 10: 120, 140, 160, 180,
			// 200.
			dungeonInstance.setDungeonByString(ID, "D3_Name@D3_S1_Name@STAGE_TYPE_NORMAL@3@120@200@4@4@COMBAT_BG_D3@0@0");
			break;
		case dungeonID.STAGE_ID_D3S2:
			dungeonInstance.setDungeonByString(ID, "D3_Name@D3_S2_Name@STAGE_TYPE_NORMAL@3@140@220@4@5@COMBAT_BG_D3@0@0");
			break;
		case dungeonID.STAGE_ID_D3S3:
			dungeonInstance.setDungeonByString(ID, "D3_Name@D3_S3_Name@STAGE_TYPE_NORMAL@3@160@240@5@5@COMBAT_BG_D3@0@0");
			break;
		case dungeonID.STAGE_ID_D3S4:
			dungeonInstance.setDungeonByString(ID, "D3_Name@D3_S4_Name@STAGE_TYPE_NORMAL@3@180@260@5@6@COMBAT_BG_D3@0@0");
			break;
		case dungeonID.STAGE_ID_D3S5:
			dungeonInstance.setDungeonByString(ID, "D3_Name@D3_S5_Name@STAGE_TYPE_NORMAL@3@200@290@6@6@COMBAT_BG_D3@0@0");
			break;
		case dungeonID.STAGE_ID_D3H1:
			// In every area with hidden stages, H1 and H2 are 1-shard, H3 and H4 are 3-shard and
			// H5 is 5-shard. Hidden stages cost no trip, and their EXP starts above S5's (300
			// against 290 here).
			dungeonInstance.setDungeonByString(ID, "D3_Name@D3_H1_Name@STAGE_TYPE_HIDDEN_1_MAP_SHARD@3@0@300@6@5@COMBAT_BG_D3@0@0");
			break;
		case dungeonID.STAGE_ID_D3H2:
			dungeonInstance.setDungeonByString(ID, "D3_Name@D3_H2_Name@STAGE_TYPE_HIDDEN_1_MAP_SHARD@3@0@320@6@5@COMBAT_BG_D3@0@0");
			break;
		case dungeonID.STAGE_ID_D3H3:
			dungeonInstance.setDungeonByString(ID, "D3_Name@D3_H3_Name@STAGE_TYPE_HIDDEN_3_MAP_SHARD@3@0@340@7@6@COMBAT_BG_D3@0@0");
			break;
		case dungeonID.STAGE_ID_D3H4:
			dungeonInstance.setDungeonByString(ID, "D3_Name@D3_H4_Name@STAGE_TYPE_HIDDEN_3_MAP_SHARD@3@0@360@7@6@COMBAT_BG_D3@0@0");
			break;
		case dungeonID.STAGE_ID_D3H5:
			// H5 gives the most EXP in its area: 420 here, against 360 for H4.
			dungeonInstance.setDungeonByString(ID, "D3_Name@D3_H5_Name@STAGE_TYPE_HIDDEN_5_MAP_SHARD@3@0@420@8@7@COMBAT_BG_D3@0@0");
			break;
		// D4
		case dungeonID.DUNGEON_ID_D4:
			dungeonInstance.setDungeonByString(ID, "D4_Name@D4_Name@STAGE_TYPE_NORMAL@4@0@0@0@0@COMBAT_BG_D4@0@0");
			break;
		case dungeonID.STAGE_ID_D4S1:
			dungeonInstance.setDungeonByString(ID, "D4_Name@D4_S1_Name@STAGE_TYPE_NORMAL@4@220@320@5@5@COMBAT_BG_D4@0@0");
			break;
		case dungeonID.STAGE_ID_D4S2:
			dungeonInstance.setDungeonByString(ID, "D4_Name@D4_S2_Name@STAGE_TYPE_NORMAL@4@240@340@5@6@COMBAT_BG_D4@0@0");
			break;
		case dungeonID.STAGE_ID_D4S3:
			dungeonInstance.setDungeonByString(ID, "D4_Name@D4_S3_Name@STAGE_TYPE_NORMAL@4@260@360@6@6@COMBAT_BG_D4@0@0");
			break;
		case dungeonID.STAGE_ID_D4S4:
			dungeonInstance.setDungeonByString(ID, "D4_Name@D4_S4_Name@STAGE_TYPE_NORMAL@4@280@390@6@7@COMBAT_BG_D4@0@0");
			break;
		case dungeonID.STAGE_ID_D4S5:
			dungeonInstance.setDungeonByString(ID, "D4_Name@D4_S5_Name@STAGE_TYPE_NORMAL@4@300@420@7@7@COMBAT_BG_D4@0@0");
			break;
		case dungeonID.STAGE_ID_D4H1:
			dungeonInstance.setDungeonByString(ID, "D4_Name@D4_H1_Name@STAGE_TYPE_HIDDEN_1_MAP_SHARD@4@0@430@7@6@COMBAT_BG_D4@0@0");
			break;
		case dungeonID.STAGE_ID_D4H2:
			dungeonInstance.setDungeonByString(ID, "D4_Name@D4_H2_Name@STAGE_TYPE_HIDDEN_1_MAP_SHARD@4@0@450@7@6@COMBAT_BG_D4@0@0");
			break;
		case dungeonID.STAGE_ID_D4H3:
			dungeonInstance.setDungeonByString(ID, "D4_Name@D4_H3_Name@STAGE_TYPE_HIDDEN_3_MAP_SHARD@4@0@470@8@7@COMBAT_BG_D4@0@0");
			break;
		case dungeonID.STAGE_ID_D4H4:
			dungeonInstance.setDungeonByString(ID, "D4_Name@D4_H4_Name@STAGE_TYPE_HIDDEN_3_MAP_SHARD@4@0@490@8@7@COMBAT_BG_D4@0@0");
			break;
		case dungeonID.STAGE_ID_D4H5:
			dungeonInstance.setDungeonByString(ID, "D4_Name@D4_H5_Name@STAGE_TYPE_HIDDEN_5_MAP_SHARD@4@0@550@9@8@COMBAT_BG_D4@0@0");
			break;
		// D5
		case dungeonID.DUNGEON_ID_D5:
			dungeonInstance.setDungeonByString(ID, "D5_Name@D5_Name@STAGE_TYPE_NORMAL@5@0@0@0@0@COMBAT_BG_D5@0@0");
			break;
		case dungeonID.STAGE_ID_D5S1:
			dungeonInstance.setDungeonByString(ID, "D5_Name@D5_S1_Name@STAGE_TYPE_NORMAL@5@320@450@6@6@COMBAT_BG_D5@0@0");
			break;
		case dungeonID.STAGE_ID_D5S2:
			dungeonInstance.setDungeonByString(ID, "D5_Name@D5_S2_Name@STAGE_TYPE_NORMAL@5@340@470@6@7@COMBAT_BG_D5@0@0");
			break;
		case dungeonID.STAGE_ID_D5S3:
			dungeonInstance.setDungeonByString(ID, "D5_Name@D5_S3_Name@STAGE_TYPE_NORMAL@5@360@490@7@7@COMBAT_BG_D5@0@0");
			break;
		case dungeonID.STAGE_ID_D5S4:
			dungeonInstance.setDungeonByString(ID, "D5_Name@D5_S4_Name@STAGE_TYPE_NORMAL@5@380@520@7@8@COMBAT_BG_D5@0@0");
			break;
		case dungeonID.STAGE_ID_D5S5:
			dungeonInstance.setDungeonByString(ID, "D5_Name@D5_S5_Name@STAGE_TYPE_NORMAL@5@400@550@8@8@COMBAT_BG_D5@0@0");
			break;
		case dungeonID.STAGE_ID_D5H1:
			dungeonInstance.setDungeonByString(ID, "D5_Name@D5_H1_Name@STAGE_TYPE_HIDDEN_1_MAP_SHARD@5@0@560@8@7@COMBAT_BG_D5@0@0");
			break;
		case dungeonID.STAGE_ID_D5H2:
			dungeonInstance.setDungeonByString(ID, "D5_Name@D5_H2_Name@STAGE_TYPE_HIDDEN_1_MAP_SHARD@5@0@580@8@7@COMBAT_BG_D5@0@0");
			break;
		case dungeonID.STAGE_ID_D5H3:
			dungeonInstance.setDungeonByString(ID, "D5_Name@D5_H3_Name@STAGE_TYPE_HIDDEN_3_MAP_SHARD@5@0@600@9@8@COMBAT_BG_D5@0@0");
			break;
		case dungeonID.STAGE_ID_D5H4:
			dungeonInstance.setDungeonByString(ID, "D5_Name@D5_H4_Name@STAGE_TYPE_HIDDEN_3_MAP_SHARD@5@0@620@9@8@COMBAT_BG_D5@0@0");
			break;
		case dungeonID.STAGE_ID_D5H5:
			dungeonInstance.setDungeonByString(ID, "D5_Name@D5_H5_Name@STAGE_TYPE_HIDDEN_5_MAP_SHARD@5@0@680@10@9@COMBAT_BG_D5@0@0");
			break;
		// D6
		case dungeonID.DUNGEON_ID_D6:
			dungeonInstance.setDungeonByString(ID, "D6_Name@D6_Name@STAGE_TYPE_NORMAL@6@0@0@0@0@COMBAT_BG_D6@0@0");
			break;
		case dungeonID.STAGE_ID_D6S1:
			dungeonInstance.setDungeonByString(ID, "D6_Name@D6_S1_Name@STAGE_TYPE_NORMAL@6@420@600@7@7@COMBAT_BG_D6@0@0");
			break;
		case dungeonID.STAGE_ID_D6S2:
			dungeonInstance.setDungeonByString(ID, "D6_Name@D6_S2_Name@STAGE_TYPE_NORMAL@6@440@640@7@8@COMBAT_BG_D6@0@0");
			break;
		case dungeonID.STAGE_ID_D6S3:
			dungeonInstance.setDungeonByString(ID, "D6_Name@D6_S3_Name@STAGE_TYPE_NORMAL@6@460@680@8@8@COMBAT_BG_D6@0@0");
			break;
		case dungeonID.STAGE_ID_D6S4:
			dungeonInstance.setDungeonByString(ID, "D6_Name@D6_S4_Name@STAGE_TYPE_NORMAL@6@480@730@8@9@COMBAT_BG_D6@0@0");
			break;
		case dungeonID.STAGE_ID_D6S5:
			dungeonInstance.setDungeonByString(ID, "D6_Name@D6_S5_Name@STAGE_TYPE_NORMAL@6@500@800@9@9@COMBAT_BG_D6@0@0");
			break;
		case dungeonID.STAGE_ID_D6H1:
			dungeonInstance.setDungeonByString(ID, "D6_Name@D6_H1_Name@STAGE_TYPE_HIDDEN_1_MAP_SHARD@6@0@820@9@8@COMBAT_BG_D6@0@0");
			break;
		case dungeonID.STAGE_ID_D6H2:
			dungeonInstance.setDungeonByString(ID, "D6_Name@D6_H2_Name@STAGE_TYPE_HIDDEN_1_MAP_SHARD@6@0@840@9@8@COMBAT_BG_D6@0@0");
			break;
		case dungeonID.STAGE_ID_D6H3:
			dungeonInstance.setDungeonByString(ID, "D6_Name@D6_H3_Name@STAGE_TYPE_HIDDEN_3_MAP_SHARD@6@0@860@10@9@COMBAT_BG_D6@0@0");
			break;
		case dungeonID.STAGE_ID_D6H4:
			dungeonInstance.setDungeonByString(ID, "D6_Name@D6_H4_Name@STAGE_TYPE_HIDDEN_3_MAP_SHARD@6@0@880@10@9@COMBAT_BG_D6@0@0");
			break;
		case dungeonID.STAGE_ID_D6H5:
			dungeonInstance.setDungeonByString(ID, "D6_Name@D6_H5_Name@STAGE_TYPE_HIDDEN_5_MAP_SHARD@6@0@940@11@10@COMBAT_BG_D6@0@0");
			break;
		// D7
		case dungeonID.DUNGEON_ID_D7:
			// D7..D10 use COMBAT_BG_BAR because the background enum stops at D6. Their progress
			// values 7..10 continue on from D1..D6.
			dungeonInstance.setDungeonByString(ID, "D7_Name@D7_Name@STAGE_TYPE_NORMAL@7@0@0@0@0@COMBAT_BG_BAR@0@0");
			break;
		// D8
		case dungeonID.DUNGEON_ID_D8:
			dungeonInstance.setDungeonByString(ID, "D8_Name@D8_Name@STAGE_TYPE_NORMAL@8@0@0@0@0@COMBAT_BG_BAR@0@0");
			break;
		// D9
		case dungeonID.DUNGEON_ID_D9:
			dungeonInstance.setDungeonByString(ID, "D9_Name@D9_Name@STAGE_TYPE_NORMAL@9@0@0@0@0@COMBAT_BG_BAR@0@0");
			break;
		// D10
		case dungeonID.DUNGEON_ID_D10:
			dungeonInstance.setDungeonByString(ID, "D10_Name@D10_Name@STAGE_TYPE_NORMAL@10@0@0@0@0@COMBAT_BG_BAR@0@0");
			break;

		// Reached by the unused hidden slots 7..11 and 19..23, by the markers such as PALADIN or
		// ARENA, by purchase IDs past the slot count, and by any value outside the enum.
		default:
			Debug.LogError("Invalid dungeon ID " + ID);
			return null;
		}

		return dungeonInstance;
	}

	/// <summary>
	/// Always a new instance with ID DUNGEON_ID_NONE and progress 0; getDungeon replaces the ID
	/// when it reads a slot.
	/// </summary>
	static public DungeonList getPurchaseDungeon(purchaseDungeonID purchaseID) {
		DungeonList dungeonInstance = new DungeonList();

		switch (purchaseID) {
		// Same layout as getDungeon. Maps 1..26 (bought with shards) carry 1 to 3 rarity stars,
		// maps 26..43 (bought with a gem) 3 to 5.
		case purchaseDungeonID.STAGE_ID_PD_1:
			// In every row of this switch the trip cost is 50 times the difficulty and the battle
			// count is difficulty + 2. PD_1 with difficulty 2 costs 100 and has 4 battles. The
			// event count is rarity + 2, and the background cycles D1..D6, so PD_43 uses D1.
			dungeonInstance.setDungeonByString(dungeonID.DUNGEON_ID_NONE, "PD01_Name@PD01_Name@STAGE_TYPE_PURCHASE@0@100@250@4@3@COMBAT_BG_D1@1@2");
			break;
		case purchaseDungeonID.STAGE_ID_PD_2:
			dungeonInstance.setDungeonByString(dungeonID.DUNGEON_ID_NONE, "PD02_Name@PD02_Name@STAGE_TYPE_PURCHASE@0@150@350@5@3@COMBAT_BG_D2@1@3");
			break;
		case purchaseDungeonID.STAGE_ID_PD_3:
			dungeonInstance.setDungeonByString(dungeonID.DUNGEON_ID_NONE, "PD03_Name@PD03_Name@STAGE_TYPE_PURCHASE@0@50@150@3@3@COMBAT_BG_D3@1@1");
			break;
		case purchaseDungeonID.STAGE_ID_PD_4:
			dungeonInstance.setDungeonByString(dungeonID.DUNGEON_ID_NONE, "PD04_Name@PD04_Name@STAGE_TYPE_PURCHASE@0@100@250@4@3@COMBAT_BG_D4@1@2");
			break;
		case purchaseDungeonID.STAGE_ID_PD_5:
			dungeonInstance.setDungeonByString(dungeonID.DUNGEON_ID_NONE, "PD05_Name@PD05_Name@STAGE_TYPE_PURCHASE@0@150@350@5@3@COMBAT_BG_D5@1@3");
			break;
		case purchaseDungeonID.STAGE_ID_PD_6:
			dungeonInstance.setDungeonByString(dungeonID.DUNGEON_ID_NONE, "PD06_Name@PD06_Name@STAGE_TYPE_PURCHASE@0@50@150@3@3@COMBAT_BG_D6@1@1");
			break;
		case purchaseDungeonID.STAGE_ID_PD_7:
			dungeonInstance.setDungeonByString(dungeonID.DUNGEON_ID_NONE, "PD07_Name@PD07_Name@STAGE_TYPE_PURCHASE@0@100@250@4@3@COMBAT_BG_D1@1@2");
			break;
		case purchaseDungeonID.STAGE_ID_PD_8:
			dungeonInstance.setDungeonByString(dungeonID.DUNGEON_ID_NONE, "PD08_Name@PD08_Name@STAGE_TYPE_PURCHASE@0@150@350@5@3@COMBAT_BG_D2@1@3");
			break;
		case purchaseDungeonID.STAGE_ID_PD_9:
			dungeonInstance.setDungeonByString(dungeonID.DUNGEON_ID_NONE, "PD09_Name@PD09_Name@STAGE_TYPE_PURCHASE@0@50@150@3@3@COMBAT_BG_D3@1@1");
			break;
		case purchaseDungeonID.STAGE_ID_PD_10:
			// PD_10..18 carry 2 rarity stars and 4 events. Difficulty still cycles 2, 3, 1 with
			// trip costs 100, 150, 50.
			dungeonInstance.setDungeonByString(dungeonID.DUNGEON_ID_NONE, "PD10_Name@PD10_Name@STAGE_TYPE_PURCHASE@0@100@300@4@4@COMBAT_BG_D4@2@2");
			break;
		case purchaseDungeonID.STAGE_ID_PD_11:
			dungeonInstance.setDungeonByString(dungeonID.DUNGEON_ID_NONE, "PD11_Name@PD11_Name@STAGE_TYPE_PURCHASE@0@150@400@5@4@COMBAT_BG_D5@2@3");
			break;
		case purchaseDungeonID.STAGE_ID_PD_12:
			dungeonInstance.setDungeonByString(dungeonID.DUNGEON_ID_NONE, "PD12_Name@PD12_Name@STAGE_TYPE_PURCHASE@0@50@200@3@4@COMBAT_BG_D6@2@1");
			break;
		case purchaseDungeonID.STAGE_ID_PD_13:
			dungeonInstance.setDungeonByString(dungeonID.DUNGEON_ID_NONE, "PD13_Name@PD13_Name@STAGE_TYPE_PURCHASE@0@100@300@4@4@COMBAT_BG_D1@2@2");
			break;
		case purchaseDungeonID.STAGE_ID_PD_14:
			dungeonInstance.setDungeonByString(dungeonID.DUNGEON_ID_NONE, "PD14_Name@PD14_Name@STAGE_TYPE_PURCHASE@0@150@400@5@4@COMBAT_BG_D2@2@3");
			break;
		case purchaseDungeonID.STAGE_ID_PD_15:
			dungeonInstance.setDungeonByString(dungeonID.DUNGEON_ID_NONE, "PD15_Name@PD15_Name@STAGE_TYPE_PURCHASE@0@50@200@3@4@COMBAT_BG_D3@2@1");
			break;
		case purchaseDungeonID.STAGE_ID_PD_16:
			dungeonInstance.setDungeonByString(dungeonID.DUNGEON_ID_NONE, "PD16_Name@PD16_Name@STAGE_TYPE_PURCHASE@0@100@300@4@4@COMBAT_BG_D4@2@2");
			break;
		case purchaseDungeonID.STAGE_ID_PD_17:
			dungeonInstance.setDungeonByString(dungeonID.DUNGEON_ID_NONE, "PD17_Name@PD17_Name@STAGE_TYPE_PURCHASE@0@150@400@5@4@COMBAT_BG_D5@2@3");
			break;
		case purchaseDungeonID.STAGE_ID_PD_18:
			dungeonInstance.setDungeonByString(dungeonID.DUNGEON_ID_NONE, "PD18_Name@PD18_Name@STAGE_TYPE_PURCHASE@0@50@200@3@4@COMBAT_BG_D6@2@1");
			break;
		case purchaseDungeonID.STAGE_ID_PD_19:
			// PD_19..31 carry 3 rarity stars and 5 events.
			dungeonInstance.setDungeonByString(dungeonID.DUNGEON_ID_NONE, "PD19_Name@PD19_Name@STAGE_TYPE_PURCHASE@0@100@350@4@5@COMBAT_BG_D1@3@2");
			break;
		case purchaseDungeonID.STAGE_ID_PD_20:
			dungeonInstance.setDungeonByString(dungeonID.DUNGEON_ID_NONE, "PD20_Name@PD20_Name@STAGE_TYPE_PURCHASE@0@150@450@5@5@COMBAT_BG_D2@3@3");
			break;
		case purchaseDungeonID.STAGE_ID_PD_21:
			dungeonInstance.setDungeonByString(dungeonID.DUNGEON_ID_NONE, "PD21_Name@PD21_Name@STAGE_TYPE_PURCHASE@0@50@250@3@5@COMBAT_BG_D3@3@1");
			break;
		case purchaseDungeonID.STAGE_ID_PD_22:
			dungeonInstance.setDungeonByString(dungeonID.DUNGEON_ID_NONE, "PD22_Name@PD22_Name@STAGE_TYPE_PURCHASE@0@100@350@4@5@COMBAT_BG_D4@3@2");
			break;
		case purchaseDungeonID.STAGE_ID_PD_23:
			dungeonInstance.setDungeonByString(dungeonID.DUNGEON_ID_NONE, "PD23_Name@PD23_Name@STAGE_TYPE_PURCHASE@0@150@450@5@5@COMBAT_BG_D5@3@3");
			break;
		case purchaseDungeonID.STAGE_ID_PD_24:
			dungeonInstance.setDungeonByString(dungeonID.DUNGEON_ID_NONE, "PD24_Name@PD24_Name@STAGE_TYPE_PURCHASE@0@50@250@3@5@COMBAT_BG_D6@3@1");
			break;
		case purchaseDungeonID.STAGE_ID_PD_25:
			dungeonInstance.setDungeonByString(dungeonID.DUNGEON_ID_NONE, "PD25_Name@PD25_Name@STAGE_TYPE_PURCHASE@0@100@350@4@5@COMBAT_BG_D1@3@2");
			break;
		case purchaseDungeonID.STAGE_ID_PD_26:
			// From PD_26, difficulty reaches 4 and 5, with trip costs of 200 and 250.
			dungeonInstance.setDungeonByString(dungeonID.DUNGEON_ID_NONE, "PD26_Name@PD26_Name@STAGE_TYPE_PURCHASE@0@200@550@6@5@COMBAT_BG_D2@3@4");
			break;
		case purchaseDungeonID.STAGE_ID_PD_27:
			dungeonInstance.setDungeonByString(dungeonID.DUNGEON_ID_NONE, "PD27_Name@PD27_Name@STAGE_TYPE_PURCHASE@0@250@650@7@5@COMBAT_BG_D3@3@5");
			break;
		case purchaseDungeonID.STAGE_ID_PD_28:
			dungeonInstance.setDungeonByString(dungeonID.DUNGEON_ID_NONE, "PD28_Name@PD28_Name@STAGE_TYPE_PURCHASE@0@100@350@4@5@COMBAT_BG_D4@3@2");
			break;
		case purchaseDungeonID.STAGE_ID_PD_29:
			dungeonInstance.setDungeonByString(dungeonID.DUNGEON_ID_NONE, "PD29_Name@PD29_Name@STAGE_TYPE_PURCHASE@0@150@450@5@5@COMBAT_BG_D5@3@3");
			break;
		case purchaseDungeonID.STAGE_ID_PD_30:
			dungeonInstance.setDungeonByString(dungeonID.DUNGEON_ID_NONE, "PD30_Name@PD30_Name@STAGE_TYPE_PURCHASE@0@200@550@6@5@COMBAT_BG_D6@3@4");
			break;
		case purchaseDungeonID.STAGE_ID_PD_31:
			dungeonInstance.setDungeonByString(dungeonID.DUNGEON_ID_NONE, "PD31_Name@PD31_Name@STAGE_TYPE_PURCHASE@0@250@650@7@5@COMBAT_BG_D1@3@5");
			break;
		case purchaseDungeonID.STAGE_ID_PD_32:
			// PD_32..37 carry 4 rarity stars and 6 events.
			dungeonInstance.setDungeonByString(dungeonID.DUNGEON_ID_NONE, "PD32_Name@PD32_Name@STAGE_TYPE_PURCHASE@0@100@400@4@6@COMBAT_BG_D2@4@2");
			break;
		case purchaseDungeonID.STAGE_ID_PD_33:
			dungeonInstance.setDungeonByString(dungeonID.DUNGEON_ID_NONE, "PD33_Name@PD33_Name@STAGE_TYPE_PURCHASE@0@150@500@5@6@COMBAT_BG_D3@4@3");
			break;
		case purchaseDungeonID.STAGE_ID_PD_34:
			dungeonInstance.setDungeonByString(dungeonID.DUNGEON_ID_NONE, "PD34_Name@PD34_Name@STAGE_TYPE_PURCHASE@0@200@600@6@6@COMBAT_BG_D4@4@4");
			break;
		case purchaseDungeonID.STAGE_ID_PD_35:
			dungeonInstance.setDungeonByString(dungeonID.DUNGEON_ID_NONE, "PD35_Name@PD35_Name@STAGE_TYPE_PURCHASE@0@250@700@7@6@COMBAT_BG_D5@4@5");
			break;
		case purchaseDungeonID.STAGE_ID_PD_36:
			dungeonInstance.setDungeonByString(dungeonID.DUNGEON_ID_NONE, "PD36_Name@PD36_Name@STAGE_TYPE_PURCHASE@0@100@400@4@6@COMBAT_BG_D6@4@2");
			break;
		case purchaseDungeonID.STAGE_ID_PD_37:
			dungeonInstance.setDungeonByString(dungeonID.DUNGEON_ID_NONE, "PD37_Name@PD37_Name@STAGE_TYPE_PURCHASE@0@150@500@5@6@COMBAT_BG_D1@4@3");
			break;
		case purchaseDungeonID.STAGE_ID_PD_38:
			// PD_38..43 carry 5 rarity stars and 7 events.
			dungeonInstance.setDungeonByString(dungeonID.DUNGEON_ID_NONE, "PD38_Name@PD38_Name@STAGE_TYPE_PURCHASE@0@200@650@6@7@COMBAT_BG_D2@5@4");
			break;
		case purchaseDungeonID.STAGE_ID_PD_39:
			dungeonInstance.setDungeonByString(dungeonID.DUNGEON_ID_NONE, "PD39_Name@PD39_Name@STAGE_TYPE_PURCHASE@0@250@750@7@7@COMBAT_BG_D3@5@5");
			break;
		case purchaseDungeonID.STAGE_ID_PD_40:
			dungeonInstance.setDungeonByString(dungeonID.DUNGEON_ID_NONE, "PD40_Name@PD40_Name@STAGE_TYPE_PURCHASE@0@100@450@4@7@COMBAT_BG_D4@5@2");
			break;
		case purchaseDungeonID.STAGE_ID_PD_41:
			dungeonInstance.setDungeonByString(dungeonID.DUNGEON_ID_NONE, "PD41_Name@PD41_Name@STAGE_TYPE_PURCHASE@0@150@550@5@7@COMBAT_BG_D5@5@3");
			break;
		case purchaseDungeonID.STAGE_ID_PD_42:
			dungeonInstance.setDungeonByString(dungeonID.DUNGEON_ID_NONE, "PD42_Name@PD42_Name@STAGE_TYPE_PURCHASE@0@200@650@6@7@COMBAT_BG_D6@5@4");
			break;
		case purchaseDungeonID.STAGE_ID_PD_43:
			dungeonInstance.setDungeonByString(dungeonID.DUNGEON_ID_NONE, "PD43_Name@PD43_Name@STAGE_TYPE_PURCHASE@0@250@750@7@7@COMBAT_BG_D1@5@5");
			break;

		// INVALID (-1), PD_NONE (0) and any value past 43 end here.
		default:
			Debug.LogError("Invalid purchase dungeon ID " + purchaseID);
			return null;
		}

		// Set after parsing, because setDungeonByString writes ID but never purchaseID.
		dungeonInstance.purchaseID = purchaseID;
		return dungeonInstance;
	}

	/// <summary>
	/// The hidden stage H1..H5 (bits 0x01..0x10) of the dungeon whose key is dungeonKey.
	/// </summary>
	static public dungeonID getHiddenMapID(string dungeonKey, GlobatData.HiddenStageValue hiddenValue) {
		// The search order. Only these six are tried, so the keys of D7..D10 or of a purchased map
		// never match.
		dungeonID[] dungeonArray = {
			dungeonID.DUNGEON_ID_D1, dungeonID.DUNGEON_ID_D2, dungeonID.DUNGEON_ID_D3,
			dungeonID.DUNGEON_ID_D4, dungeonID.DUNGEON_ID_D5, dungeonID.DUNGEON_ID_D6
		};
		int hiddenIndex;

		// H1..H5 become offsets 1..5, and any other value is rejected before the search.
		switch (hiddenValue) {
		case GlobatData.HiddenStageValue.H1:
			hiddenIndex = 1;
			break;
		case GlobatData.HiddenStageValue.H2:
			hiddenIndex = 2;
			break;
		case GlobatData.HiddenStageValue.H3:
			hiddenIndex = 3;
			break;
		case GlobatData.HiddenStageValue.H4:
			hiddenIndex = 4;
			break;
		case GlobatData.HiddenStageValue.H5:
			hiddenIndex = 5;
			break;
		default:
			Debug.LogError("Invalid hidden stage value " + hiddenValue);
			return dungeonID.DUNGEON_ID_NONE;
		}

		// Each candidate is built fresh by getDungeon only to read its key, so one call can build
		// up to six entries. String == compares the text, and a null key matches none.
		foreach (dungeonID dungeon in dungeonArray) {
			if (getDungeon(dungeon).keyName == dungeonKey) {
				// Skips the dungeon entry and its five normal stages: D4 (37) with H3 gives 37 + 5
				// + 3 = 45, which is STAGE_ID_D4H3.
				return (dungeonID)((int)dungeon + 5 + hiddenIndex);
			}
		}

		Debug.LogError("Invalid dungeon key " + dungeonKey);
		return dungeonID.DUNGEON_ID_NONE;
	}

	static public string getHiddenMapName(string dungeonKey, GlobatData.HiddenStageValue hiddenValue) {
		// An unknown key or value gives DUNGEON_ID_NONE, whose stage key D0_Unknown is then the
		// key looked up.
		return Localization.Get(getDungeon(getHiddenMapID(dungeonKey, hiddenValue)).subkeyName);
	}

	/// <summary>
	/// The texture name under Screen_Combat/combatBackground/.
	/// </summary>
	static public string getCombatBackground(combatBackgroundID backgroundID) {
		// Every member has a case, so the lines after the switch only run for a value outside the
		// enum, such as one cast from 8.
		switch (backgroundID) {
		case combatBackgroundID.COMBAT_BG_BAR:
			return "combatBG_Bar";
		case combatBackgroundID.COMBAT_BG_ARENA:
			return "combatBG_Arena";
		case combatBackgroundID.COMBAT_BG_D1:
			return "combatBG_D1";
		case combatBackgroundID.COMBAT_BG_D2:
			return "combatBG_D2";
		case combatBackgroundID.COMBAT_BG_D3:
			return "combatBG_D3";
		case combatBackgroundID.COMBAT_BG_D4:
			return "combatBG_D4";
		case combatBackgroundID.COMBAT_BG_D5:
			return "combatBG_D5";
		case combatBackgroundID.COMBAT_BG_D6:
			return "combatBG_D6";
		}
		Debug.LogError("Invalid combat background " + backgroundID);
		return "combatBG_Bar";
	}

	/// <summary>
	/// Eleven fields are read by position, so the string must keep this order.
	/// </summary>
	void setDungeonByString(dungeonID ID, string excelString) {
		// A doubled '@' adds an empty field and shifts every later one. Fewer than eleven fields
		// throw IndexOutOfRangeException, and fields past the eleventh are ignored.
		string[] items = excelString.Split('@');
		int i = 0;

		// ID comes from the caller, not from the string, so the same layout serves dungeons and
		// purchased maps.
		this.ID = ID;

		keyName = items[i]; i++;
		subkeyName = items[i]; i++;
		// Enum.Parse matches member names case-sensitively and throws ArgumentException on an
		// unknown name; it also accepts a numeric string as the value.
		dungeonType = (stageType)System.Enum.Parse(typeof(stageType), items[i]); i++;
		dungeonProgressValue = int.Parse(items[i]); i++;
		// uint.Parse throws on a negative or non-numeric field, and the int.Parse calls throw
		// FormatException on text.
		tripCost = uint.Parse(items[i]); i++;
		exp = uint.Parse(items[i]); i++;
		combatNumber = int.Parse(items[i]); i++;
		eventNumber = int.Parse(items[i]); i++;
		backgroundID = (combatBackgroundID)System.Enum.Parse(typeof(combatBackgroundID), items[i]); i++;
		mRarity = int.Parse(items[i]); i++;
		mDifficulty = int.Parse(items[i]); i++;
	}
}
