/*
 * Builds and grades Monster instances. Stats come from an '@'-separated table row, then are
 * adjusted against the current player's values read from GlobatData. setMonsterByString fills the
 * base fields and the drop amounts. setMonsterSPType can turn a monster into a crystallized
 * variant on a few stages. setMonsterRank, or setMonsterRankByMission with a forced rank, promotes
 * it to elite, leader or overlord by scaling its stats, raising its first skill and granting extra
 * skills. The remaining static helpers map enums to localized labels, give per-level exp and gold
 * tables, and list the runes a monster can drop, leaving out runes already in the adventure's rune
 * list.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;

public partial class Monster : Player {
	
	/// <summary>
	/// Reads the row's fields strictly in column order, so a row with fewer than 17 fields throws
	/// while indexing. Several monster IDs then overwrite parsed values with figures taken from the
	/// player. The order of steps matters: overrides come after their parse, and default treasure
	/// comes last so it only fills drops that are still zero.
	/// </summary>
	void setMonsterByString(MonsterList monID, string excelString) {
		// setMonster To Player
		string[] monStat = excelString.Split('@');
		// Cursor into monStat; each parse is followed by i++, so adding or removing a column means
		// moving every later read.
		int i = 0;
		
		ID = monID;
		keyname = monStat[i]; i++;
		level = float.Parse(monStat[i], System.Globalization.CultureInfo.InvariantCulture); i++;
		// The table value may be fractional and is rounded up, e.g. "37.2" gives a maxHp of 38.
		maxHp = Mathf.CeilToInt(float.Parse(monStat[i], System.Globalization.CultureInfo.InvariantCulture)); i++;// hp,
		
		// The three rogue types ignore the table HP and take half the player's HP.
		if(monID == MonsterList.MON999_DIAMOND_ROGUE
			|| monID == MonsterList.MON999_GOLD_ROGUE
			|| monID == MonsterList.MON999_SHARD_ROGUE) {
			maxHp = GlobatData.playerHP() / 2;
		}
		
		hitRate = float.Parse(monStat[i], System.Globalization.CultureInfo.InvariantCulture); i++;// ehr
		critical = float.Parse(monStat[i], System.Globalization.CultureInfo.InvariantCulture);i++; // Critical
  	  	dodge = float.Parse(monStat[i], System.Globalization.CultureInfo.InvariantCulture);i++; // Evasion
        blocking = float.Parse(monStat[i], System.Globalization.CultureInfo.InvariantCulture);i++; // block
		
		// This sits after the four stat parses on purpose: the cursor has already stepped past
		// those columns, and the mimics copy the player's figures over the parsed ones.
		if(monID == MonsterList.MON0999_MIMIC || monID == MonsterList.MON0999_LARGE_MIMIC || monID == MonsterList.MON0999_CRAZY_MIMIC) {
			maxHp = GlobatData.playerHP() / 2;
			hitRate = GlobatData.playerHitRate();
			critical = GlobatData.playerCritical();
  	  		dodge = GlobatData.playerDodge();
        	blocking = GlobatData.playerBlocking();
		}

		speed = float.Parse(monStat[i], System.Globalization.CultureInfo.InvariantCulture);  i++; // spd
		exp = float.Parse(monStat[i], System.Globalization.CultureInfo.InvariantCulture);  i++; // exp
		// Parsed without a culture argument, unlike the float fields; a negative or non-integer
		// text throws.
		gold = uint.Parse(monStat[i]);
		if(monID == MonsterList.MON999_GOLD_ROGUE) {
			// The gold rogue's gold scales with player level, e.g. level 12 gives 600.
			gold = (uint)GlobatData.playerLV() * 50;
		}
		i++; // gold
		shard = uint.Parse(monStat[i]);
		if(monID == MonsterList.MON999_SHARD_ROGUE) {
			// Half the player level, clamped to 1..5: level 1 gives 0, raised to 1; level 7 gives
			// 3; level 12 gives 6, capped to 5.
			shard = (uint)GlobatData.playerLV() / 2;
			if(shard == 0) {
				shard = 1;
			}
			else if(shard >= 5) {
				shard = 5;
			}
		}
		i++; // shard
		crystal = uint.Parse(monStat[i]);
		i++; // crystal
		IQ = int.Parse(monStat[i]);
		i++;
		// Enum.Parse matches the column text against the MonsterType member names and throws if
		// none matches.
		Type = (MonsterType)System.Enum.Parse(typeof(MonsterType),monStat[i]); 
		i++;
		crystalType = (GlobatData.crystalType)System.Enum.Parse(typeof(GlobatData.crystalType),monStat[i]);
		
		if(monID == MonsterList.MON020_CANNIBAL_PLANT || monID == MonsterList.MON022_VAMPIRE_BAT) {
			// These two monsters take the crystal type paired against the player's god, replacing
			// the table's value.
			crystalType = getOppositeCrystalType(GlobatData.getPlayerGod());
		}
		
		i++;
		// Both of the last two columns are localization keys, not display text.
		subTypeName = Localization.Get(monStat[i]);
		i++;
		appearLocation = Localization.Get(monStat[i]);

		// The first column doubles as the key for the display name.
		name = Localization.Get(keyname);
		
		// setTreasure
		hp = 0;
		
		// Treasure defaults apply to every monster except the mimics, the weak rat and the diamond
		// rogue, which keep their table drops (or their overrides) even when those are zero.
		if(monID != MonsterList.MON0999_MIMIC && monID != MonsterList.MON0999_LARGE_MIMIC && monID != MonsterList.MON0999_CRAZY_MIMIC
			&& monID != MonsterList.MON999_WEAK_RAT && monID != MonsterList.MON999_DIAMOND_ROGUE) {
			
			// Only a zero shard count is replaced: 1 at level 5 or below, otherwise a random 1 to
			// 2. The gold rogue is excluded here, although the shard rogue's computed count is
			// never zero anyway.
			if(shard == 0 && monID != MonsterList.MON999_GOLD_ROGUE) {
				
				if(level <= 5) {
					shard = 1;
				}
				else {
					shard = (uint)GlobatData.rndValue(1,2);
				}
			}
			if(gold == 0 && monID != MonsterList.MON999_SHARD_ROGUE) {
				// Level is truncated to int for the table lookup; the result varies randomly
				// around the table entry.
				gold = getDefaultGoldBtMonsterLV( (int)level );
			}
			// Neither rogue that drops resources gets a default crystal amount.
			if(crystal == 0 && monID != MonsterList.MON999_SHARD_ROGUE && monID != MonsterList.MON999_GOLD_ROGUE) {
				if(level <= 5) {
					crystal = 1;
				}
				else {
					crystal = (uint)GlobatData.rndValue(1,5);
				}
				// The purple gold ability adds bonus crystals in steps of 10: a value of 25 gives
				// i_num 2 and adds rndValue(1,2); anything below 10 adds nothing.
				float lamp = sceneCtl_goldAbility.getCurrentAbilityValue(GlobatData.goldAbilityType.GA_PURPLE);
				
				int i_num = (int)(lamp / 10);
				if(i_num >= 1) {
					crystal += (uint)GlobatData.rndValue(1,i_num);
				}
			}
		}
	}
	
	/// <summary>
	/// Stores a rune ID and its level on the monster as its persistent buffer.
	/// </summary>
	private static void setMonsterStillBuf(Monster mon, Rune.RuneGameList bufID, int bufLV) {
		mon.stillBuffer = bufID;
		mon.stillBufferLv = bufLV;
	}
	
	/// <summary>
	/// Returns the paired opposite of the player's god colour: red and blue, green and yellow,
	/// white and purple. It relies on the int god value casting directly onto crystalType.
	/// </summary>
	private static GlobatData.crystalType getOppositeCrystalType(int playerGod) {
		
		// -1 means no god has been chosen; red is returned, as it is for any value outside the six
		// pairs.
		if(playerGod == -1) {	// mana never God init.
			return GlobatData.crystalType.CRYSTAL_RED;
		}
		
		GlobatData.crystalType myType = (GlobatData.crystalType)playerGod;
		
		if(myType == GlobatData.crystalType.CRYSTAL_RED) {
			return GlobatData.crystalType.CRYSTAL_BLUE;
		}
		else if(myType == GlobatData.crystalType.CRYSTAL_BLUE) {
			return GlobatData.crystalType.CRYSTAL_RED;
		}
		else if(myType == GlobatData.crystalType.CRYSTAL_GREEN) {
			return GlobatData.crystalType.CRYSTAL_YELLOW;
		}
		else if(myType == GlobatData.crystalType.CRYSTAL_YELLOW) {
			return GlobatData.crystalType.CRYSTAL_GREEN;
		}
		else if(myType == GlobatData.crystalType.CRYSTAL_WHITE) {
			return GlobatData.crystalType.CRYSTAL_PURPLE;
		}
		else if(myType == GlobatData.crystalType.CRYSTAL_PURPLE) {
			return GlobatData.crystalType.CRYSTAL_WHITE;
		}
		else {
			return GlobatData.crystalType.CRYSTAL_RED;
		}
	}
	
	private static GlobatData.crystalType getRandomCrystalType() {
		// The random draw is cast straight onto the enum, so the result depends on crystalType's
		// numeric values.
		return (GlobatData.crystalType)GlobatData.rndValue(0,5);
	}
	
	/// <summary>
	/// Crystallization is possible only on two dungeon IDs and four purchase IDs, only once the
	/// player has a god, and never for the three crystal monsters. Every other case sets
	/// MON_SP_NONE explicitly.
	/// </summary>
	private static void setMonsterSPType(Monster mon) {
		
		DungeonList currentD = DungeonList.getDungeon(GlobatData.gv().selectedStage);
		
		if(currentD.ID == DungeonList.dungeonID.STAGE_ID_D3H1 || currentD.ID == DungeonList.dungeonID.STAGE_ID_D4H4
			|| currentD.purchaseID == DungeonList.purchaseDungeonID.STAGE_ID_PD_19 || currentD.purchaseID == DungeonList.purchaseDungeonID.STAGE_ID_PD_29
			|| currentD.purchaseID == DungeonList.purchaseDungeonID.STAGE_ID_PD_36 || currentD.purchaseID == DungeonList.purchaseDungeonID.STAGE_ID_PD_38) {
			
			if(GlobatData.getPlayerGod() != -1 && chkCanCrystallized(mon) == true) {
				// Re-creates the first skill with the same rune two levels higher. It must run
				// before the stat multipliers, which do not touch skills.
				mon.skill01 = Skill.getMonsterSkill(mon.skill01.r1, mon.skill01.r1Lv + 2);
				mon.maxHp = mon.maxHp * 1.5f;
				mon.hitRate = mon.hitRate * 1.2f;
				mon.dodge = mon.dodge * 1.2f;
				mon.critical = mon.critical * 1.2f;
				mon.blocking = mon.blocking * 1.2f;
				mon.spType = SpecialMonster.MON_SP_CRYSTALLIED;
				// The crystal drop triples and the localized prefix is put before the name;
				// calling this twice would apply both again.
				mon.crystal = mon.crystal * 3;
				mon.name = Localization.Get("MONSTER_SP_CRYSTALLIZED") + mon.name;
			}
			else {
				mon.spType = SpecialMonster.MON_SP_NONE;
			}
		}
		else {
			mon.spType = SpecialMonster.MON_SP_NONE;
		}
	}
	
	/// <summary>
	/// Returns false only for the three crystal-eating or crystal-made monster IDs listed.
	/// </summary>
	private static bool chkCanCrystallized(Monster mon) {
		if(mon.ID == MonsterList.MON031_CRYSTAL_RAT
			|| mon.ID == MonsterList.MON050_CRYSTAL_ANT
			|| mon.ID == MonsterList.MON058_CRYSTAL_EATER
		) {
			return false;
		}
		else {
			return true;
		}
	}
	
	/// <summary>
	/// Applies a caller-chosen rank with the same effects as the random branches in setMonsterRank.
	/// Passing MON_RANK_NORMAL, or any other value, leaves the monster unchanged. specialSkillList
	/// is the pool of bonus skills that fills an empty skill06, and for overlords also skill05.
	/// </summary>
	public static void setMonsterRankByMission(Monster mon, MonsterRank rank) {
		
		float playerHp = GlobatData.playerHP();
		int i_skLv = 1;
		
		List<Skill> specialSkillList =new List<Skill>();
        specialSkillList.Add(Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_HEAL_HEL_HEAL_MASTER, 1));
        specialSkillList.Add(Skill.getMonsterSkill(Rune.RuneGameList.RUNE_DEBUFFER_OTH_SLOW, 5));
        specialSkillList.Add(Skill.getMonsterSkill(Rune.RuneGameList.RUNE_BUFFER_DAP_ATTACK_ABSORPTION, 10));
        specialSkillList.Add(Skill.getMonsterSkill(Rune.RuneGameList.RUNE_BUFFER_DAP_MAGIC_ABSORPTION, 10));
        specialSkillList.Add(Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_BUFFER_DCN_ENERGY_FIELD, 1));
        specialSkillList.Add(Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_BUFFER_DCN_ENERGY_FIELD, 1));
        specialSkillList.Add(Skill.getMonsterSkill(Rune.RuneGameList.RUNE_ATTACK_EFT_SK_BASH, 5));
        specialSkillList.Add(Skill.getMonsterSkill(Rune.RuneGameList.RUNE_ATTACK_EFT_REVENGE_BLADE, 1));
        specialSkillList.Add(Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_EFT_ROAR, 1));
        specialSkillList.Add(Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_EFT_SOUL_TEARING, 1));
		if(rank == MonsterRank.MON_RANK_OVERLORD) {
			mon.rank = MonsterRank.MON_RANK_OVERLORD;

			// Steps the first skill's rune level up from 1 until its power reaches playerHp times
			// the rank weight, or until i_skLv reaches 100. A stronger player therefore faces a
			// higher-level skill.
			Rune enhancedSkill = Rune.getEnhancedRune(mon.skill01.r1, i_skLv);
			while(i_skLv < 100 && enhancedSkill.power < (playerHp * SKILL_LV_WEIGHT_OVERLORD)) {
				enhancedSkill = Rune.getEnhancedRune(mon.skill01.r1, i_skLv);
				i_skLv++;
			}
			mon.skill01 = Skill.getMonsterSkill(mon.skill01.r1, i_skLv);
			
			mon.maxHp = mon.maxHp * 10;
			mon.hitRate = mon.hitRate * 2.0f;
			mon.dodge = mon.dodge * 2;
			mon.critical = mon.critical * 2;
			mon.blocking = mon.blocking * 2;
			mon.gold = mon.gold * 2;
			mon.IQ = 100;
			
			if(mon.skill06 == null) {
				// A preset skill06 is kept; only an empty slot draws from the pool.
				mon.skill06 = specialSkillList[GlobatData.rndValue(0,specialSkillList.Count -1)];
			}
			// The chosen skill06 is taken out of the pool before skill05 is drawn. If skill06 was
			// preset and is not in the pool, List.Remove leaves the pool as it is.
			specialSkillList.Remove(mon.skill06);
			
			if(mon.skill05 == null) {
				mon.skill05 = specialSkillList[GlobatData.rndValue(0,specialSkillList.Count -1)];
			}
			
			//### Overlord HP lmt ###//
			if(mon.maxHp < (playerHp * HP_WEIGHT_OVERLORD)) {
				// HP floor: if ten times the base HP is still below playerHp * HP_WEIGHT_OVERLORD,
				// HP becomes that floor plus a random amount up to the scaled HP. The value is
				// truncated to int for the bound.
				mon.maxHp = (playerHp * HP_WEIGHT_OVERLORD) + GlobatData.rndValue(1, (int)mon.maxHp);
			}
		}
		else if(rank == MonsterRank.MON_RANK_LEADER) {
			mon.rank = MonsterRank.MON_RANK_LEADER;

			Rune enhancedSkill = Rune.getEnhancedRune(mon.skill01.r1, i_skLv);
			while(i_skLv < 100 && enhancedSkill.power < (playerHp * SKILL_LV_WEIGHT_LEADER)) {
				enhancedSkill = Rune.getEnhancedRune(mon.skill01.r1, i_skLv);
				i_skLv++;
			}
			mon.skill01 = Skill.getMonsterSkill(mon.skill01.r1, i_skLv);
			
			mon.maxHp = mon.maxHp * 5;
			mon.hitRate = mon.hitRate * 1.5f;
			mon.dodge = mon.dodge * 1.5f;
			mon.critical = mon.critical * 1.5f;
			mon.blocking = mon.blocking * 1.5f;
			// gold is a uint, so the 1.5 factor is applied in float and truncated, e.g. 15 gold
			// becomes 22.
			mon.gold = (uint)((float)mon.gold * 1.5f);
			mon.IQ = 100;
			
			if(mon.skill06 == null) {
				mon.skill06 = specialSkillList[GlobatData.rndValue(0,specialSkillList.Count -1)];
			}
			
			
			//### Leader HP lmt ###//
			if(mon.maxHp < (playerHp * HP_WEIGHT_LEADER)) {
				mon.maxHp = (playerHp * HP_WEIGHT_LEADER) + GlobatData.rndValue(1, (int)mon.maxHp);
			}
		}
		else if(rank == MonsterRank.MON_RANK_ELITE) {
			mon.rank = MonsterRank.MON_RANK_ELITE;
			
			Rune enhancedSkill = Rune.getEnhancedRune(mon.skill01.r1, i_skLv);
			while(i_skLv < 100 && enhancedSkill.power < (playerHp * SKILL_LV_WEIGHT_ELITE)) {
				enhancedSkill = Rune.getEnhancedRune(mon.skill01.r1, i_skLv);
				i_skLv++;
			}
			mon.skill01 = Skill.getMonsterSkill(mon.skill01.r1, i_skLv);
			
			mon.maxHp = mon.maxHp * 2;
			mon.hitRate = mon.hitRate * 1.2f;
			mon.dodge = mon.dodge * 1.2f;
			mon.critical = mon.critical * 1.2f;
			mon.blocking = mon.blocking * 1.2f;
			mon.gold = (uint)((float)mon.gold * 1.2f);
			mon.IQ = 100;
			
			if(mon.skill06 == null) {
				mon.skill06 = specialSkillList[GlobatData.rndValue(0,specialSkillList.Count -1)];
			}
			
			//### Elite HP lmt ###//
			if(mon.maxHp < (playerHp * HP_WEIGHT_ELITE)) {
				mon.maxHp = (playerHp * HP_WEIGHT_ELITE) + GlobatData.rndValue(1, (int)mon.maxHp);
			}
		}
	}
	
	/// <summary>
	/// Picks a random rank from how many of this monster the player has killed. The three rates are
	/// stacked into bands over one draw, randomStat: overlord first, then leader, then elite. A
	/// draw past all three bands leaves the rank field untouched.
	/// </summary>
	private static void setMonsterRank(Monster mon) {
		
		int killNum = GlobatData.getMonsterKillNumber(mon.ID);
		
		// Kill-count thresholds; each must be strictly exceeded. For example, 16 kills reaches the
		// elite table.
		int EliteWeight = 15;
		int LeaderWeight = 35;
		int OverlordWeight = 70;
		
		int eliteRate = 0;
		int leaderRate = 0;
		int overlordRate = 0;
		
		int randomStat = GlobatData.rndValue(0,100);
		
		float playerHp = GlobatData.playerHP();
		
		
		List<Skill> specialSkillList =new List<Skill>();
        specialSkillList.Add(Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_HEAL_HEL_HEAL_MASTER, 1));
        specialSkillList.Add(Skill.getMonsterSkill(Rune.RuneGameList.RUNE_DEBUFFER_OTH_SLOW, 5));
        specialSkillList.Add(Skill.getMonsterSkill(Rune.RuneGameList.RUNE_BUFFER_DAP_ATTACK_ABSORPTION, 10));
        specialSkillList.Add(Skill.getMonsterSkill(Rune.RuneGameList.RUNE_BUFFER_DAP_MAGIC_ABSORPTION, 10));
        specialSkillList.Add(Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_BUFFER_DCN_ENERGY_FIELD, 1));
        specialSkillList.Add(Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_BUFFER_DCN_ENERGY_FIELD, 1));
        specialSkillList.Add(Skill.getMonsterSkill(Rune.RuneGameList.RUNE_ATTACK_EFT_SK_BASH, 5));
        specialSkillList.Add(Skill.getMonsterSkill(Rune.RuneGameList.RUNE_ATTACK_EFT_REVENGE_BLADE, 1));
        specialSkillList.Add(Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_EFT_ROAR, 1));
        specialSkillList.Add(Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_EFT_SOUL_TEARING, 1));
		
		// The goblin marauder's rank is fixed by kill count alone: a rate of 1000 is far above the
		// 0 to 100 draw, so 2, 4 or 6 kills force elite, leader or overlord.
		if(mon.ID == MonsterList.MON999_GOBLIN_MARAUDER) {
			// goblin
			if(killNum >= 6) {
				overlordRate = 1000;
			}
			else if(killNum >= 4){
				leaderRate = 1000;
			}
			else if(killNum >= 2) {
				eliteRate = 1000;
			}
			else {
				eliteRate = leaderRate = overlordRate = 0;
			}
		}
		else if( mon.ID == MonsterList.MON999_DIAMOND_ROGUE || mon.ID == MonsterList.MON0999_MIMIC
			|| mon.ID == MonsterList.MON0999_LARGE_MIMIC || mon.ID == MonsterList.MON0999_CRAZY_MIMIC
			) {
			
			// The diamond rogue and the mimics are never promoted.
			eliteRate = leaderRate = overlordRate = 0;
		}
		else if(killNum > OverlordWeight) {
			eliteRate = 15;
			leaderRate = 25;
			overlordRate = 50;
		}
		else if(killNum > LeaderWeight) {
			// Example: 40 kills gives a draw below 50 leader, 50 to 79 elite, and anything higher
			// no change. Overlord is left at 0 here.
			eliteRate = 30;
			leaderRate = 50;
		}
		else if(killNum > EliteWeight) {
			eliteRate = 50;
		}
		else {
			eliteRate = leaderRate = overlordRate = 0;
		}
		
		int i_skLv = 1;
		// Each branch below matches its counterpart in setMonsterRankByMission: skill level
		// search, stat multipliers, bonus skills and the HP floor.
		if(randomStat < overlordRate) {
			mon.rank = MonsterRank.MON_RANK_OVERLORD;
			
			Rune enhancedSkill = Rune.getEnhancedRune(mon.skill01.r1, i_skLv);
			while(i_skLv < 100 && enhancedSkill.power < (playerHp * SKILL_LV_WEIGHT_OVERLORD)) {
				enhancedSkill = Rune.getEnhancedRune(mon.skill01.r1, i_skLv);
				i_skLv++;
			}
			mon.skill01 = Skill.getMonsterSkill(mon.skill01.r1, i_skLv);
			
			mon.maxHp = mon.maxHp * 10;
			mon.hitRate = mon.hitRate * 2.0f;
			mon.dodge = mon.dodge * 2;
			mon.critical = mon.critical * 2;
			mon.blocking = mon.blocking * 2;
			mon.gold = mon.gold * 2;
			mon.IQ = 100;
			
			if(mon.skill06 == null) {
				mon.skill06 = specialSkillList[GlobatData.rndValue(0,specialSkillList.Count -1)];
			}
			specialSkillList.Remove(mon.skill06);
			
			if(mon.skill05 == null) {
				mon.skill05 = specialSkillList[GlobatData.rndValue(0,specialSkillList.Count -1)];
			}
			
			//### Overlord HP lmt ###//
			if(mon.maxHp < (playerHp * HP_WEIGHT_OVERLORD)) {
				mon.maxHp = (playerHp * HP_WEIGHT_OVERLORD) + GlobatData.rndValue(1, (int)mon.maxHp);
			}
		}
		else if(randomStat < (overlordRate + leaderRate)) {
			mon.rank = MonsterRank.MON_RANK_LEADER;

			Rune enhancedSkill = Rune.getEnhancedRune(mon.skill01.r1, i_skLv);
			while(i_skLv < 100 && enhancedSkill.power < (playerHp * SKILL_LV_WEIGHT_LEADER)) {
				enhancedSkill = Rune.getEnhancedRune(mon.skill01.r1, i_skLv);
				i_skLv++;
			}
			mon.skill01 = Skill.getMonsterSkill(mon.skill01.r1, i_skLv);
			
			mon.maxHp = mon.maxHp * 5;
			mon.hitRate = mon.hitRate * 1.5f;
			mon.dodge = mon.dodge * 1.5f;
			mon.critical = mon.critical * 1.5f;
			mon.blocking = mon.blocking * 1.5f;
			mon.gold = (uint)((float)mon.gold * 1.5f);
			mon.IQ = 100;
			
			if(mon.skill06 == null) {
				mon.skill06 = specialSkillList[GlobatData.rndValue(0,specialSkillList.Count -1)];
			}
			
			
			//### Leader HP lmt ###//
			if(mon.maxHp < (playerHp * HP_WEIGHT_LEADER)) {
				mon.maxHp = (playerHp * HP_WEIGHT_LEADER) + GlobatData.rndValue(1, (int)mon.maxHp);
			}
		}
		else if(randomStat < (overlordRate + leaderRate + eliteRate)) {
			mon.rank = MonsterRank.MON_RANK_ELITE;
			
			Rune enhancedSkill = Rune.getEnhancedRune(mon.skill01.r1, i_skLv);
			while(i_skLv < 100 && enhancedSkill.power < (playerHp * SKILL_LV_WEIGHT_ELITE)) {
				enhancedSkill = Rune.getEnhancedRune(mon.skill01.r1, i_skLv);
				i_skLv++;
			}
			mon.skill01 = Skill.getMonsterSkill(mon.skill01.r1, i_skLv);
			
			mon.maxHp = mon.maxHp * 2;
			mon.hitRate = mon.hitRate * 1.2f;
			mon.dodge = mon.dodge * 1.2f;
			mon.critical = mon.critical * 1.2f;
			mon.blocking = mon.blocking * 1.2f;
			mon.gold = (uint)((float)mon.gold * 1.2f);
			mon.IQ = 100;
			
			if(mon.skill06 == null) {
				mon.skill06 = specialSkillList[GlobatData.rndValue(0,specialSkillList.Count -1)];
			}
			
			//### Elite HP lmt ###//
			if(mon.maxHp < (playerHp * HP_WEIGHT_ELITE)) {
				mon.maxHp = (playerHp * HP_WEIGHT_ELITE) + GlobatData.rndValue(1, (int)mon.maxHp);
			}
		}
	}
	
	/// <summary>
	/// Any rank outside the four cases logs an error and returns null, so callers must expect null.
	/// </summary>
	public static string getMonsterRankString(MonsterRank rank) {
		switch(rank) {
		case MonsterRank.MON_RANK_NORMAL :
			return Localization.Get("MONSTER_RANK_NORMAL");
		case MonsterRank.MON_RANK_ELITE :
			return Localization.Get("MONSTER_RANK_ELITE");
		case MonsterRank.MON_RANK_LEADER :
			return Localization.Get("MONSTER_RANK_LEADER");
		case MonsterRank.MON_RANK_OVERLORD :
			return Localization.Get("MONSTER_RANK_LORD");
		}
		Debug.LogError("Invalid getMonsterRankString: " + rank);
		return null;
	}
	
	/// <summary>
	/// Unknown MonsterType values log an error and return null.
	/// </summary>
	public static string getMonsterTypeString(MonsterType type) {
		switch(type) {
		case MonsterType.MONSTER_TYPE_BEAST :
			return Localization.Get("MONSTER_TYPE_BEAST");
		case MonsterType.MONSTER_TYPE_MAGIC_CREATURE :
			return Localization.Get("MONSTER_TYPE_MAGIC_CREATURE");
		case MonsterType.MONSTER_TYPE_UNDEAD :
			return Localization.Get("MONSTER_TYPE_UNDEAD");
		case MonsterType.MONSTER_TYPE_HUMANOID :
			return Localization.Get("MONSTER_TYPE_HUMANOID");
		case MonsterType.MONSTER_TYPE_DEMON :
			return Localization.Get("MONSTER_TYPE_DEMON");
		}
		Debug.LogError("Invalid getMonsterTypeString: " + type);
		return null;
	}
	
	/// <summary>
	/// Returns a fixed literal per crystal type rather than a localization lookup; an unknown type
	/// logs an error and returns null.
	/// </summary>
	public static string getMonsterCrystalString(GlobatData.crystalType type) {
		switch(type) {
		case GlobatData.crystalType.CRYSTAL_RED :
			return "戰鬥結晶按鍵-點選";
		case GlobatData.crystalType.CRYSTAL_GREEN :
			return "自然結晶按鍵-點選";
		case GlobatData.crystalType.CRYSTAL_PURPLE :
			return "虛無結晶按鍵-點選";
		case GlobatData.crystalType.CRYSTAL_WHITE :
			return "平衡結晶按鍵-點選";
		case GlobatData.crystalType.CRYSTAL_YELLOW :
			return "幸運結晶按鍵-點選";
		case GlobatData.crystalType.CRYSTAL_BLUE :
			return "智慧結晶按鍵-點選";
		}
		Debug.LogError("Invalid getMonsterCrystalString: " + type);
		return null;
	}
	
	public static uint getDefaultEXPByMonsterLV(int lv) {
		
		uint[] monEXP = {
			85, 	96, 	107, 	118, 	129, 	141, 	161, 	181, 	200, 	219, 
			239, 	258, 	277, 	297, 	318, 	339, 	361, 	384, 	408, 	418,
			458, 	501, 	546, 	595, 	647, 	702, 	760, 	822, 	888, 	957,
			1030, 	1108, 	1189, 	1275, 	1366, 	1461, 	1560, 	1665, 	1775, 	1889
		};
		
		// Levels past the table return the last entry without halving; in-range levels return
		// half, e.g. lv 2 gives 96 / 2 = 48.
		if(lv > monEXP.Length) {
			return monEXP[monEXP.Length -1];
		}
		else {
			// Level 1 maps to index 0.
			uint amt = monEXP[lv-1];
			return (amt / 2);
		}
	}
	
	public static uint getDefaultGoldBtMonsterLV(int lv) {
		uint[] monGold = {
			40,		56,		64,		72,		80,		88,		96,		104,	112,	120,
			128,	136,	144,	152,	160,	168,	176,	184,	192,	200,
			208,	216,	224,	232,	240,	248,	256,	264,	272,	280,
			288,	296,	304,	312,	320,	328,	336,	344,	352,	360,
			368,	376,	384,	392,	400,	408,	416,	424,	432,	440	
		};
		
		if(lv > monGold.Length) {
			// Levels past 50 get 440 exactly, with no random spread.
			return monGold[monGold.Length -1];
		}
		else {
			uint amt = monGold[lv-1];
			// The spread is up to a tenth of the entry, with a random sign. For lv 3: amt 64, so
			// foldRnd is drawn from rndValue(0, 6) and negated when rndValue(1,10) is odd, giving
			// about 58 to 70.
			int foldRnd = (int)amt / 10;
			foldRnd = GlobatData.rndValue(0, foldRnd);
			if(GlobatData.rndValue(1,10) % 2 != 0) {
				foldRnd *= -1;
			}
			// The sum is taken in long before the cast back to uint; since foldRnd is at most a
			// tenth of amt, it stays positive.
			return (uint)((long)amt + foldRnd);
		}
	}
	
	/// <summary>
	/// A monster drops the runes it fights with: those of its skills, each once. With showAll
	/// false (a drop in an adventure) runes already looted in this adventure are left out; the
	/// monster collection passes true for the full list.
	/// </summary>
	public static List<Rune.RuneGameList> getMonsterLoot(MonsterList monID, bool showAll) {
		// Builds a fresh monster only to read its six skill slots; no rank or special type is
		// applied.
		Monster mon = getMonsterByID(monID, false);
		List<Rune.RuneGameList> lootArray = new List<Rune.RuneGameList>();
		Skill[] skillArray = { mon.skill01, mon.skill02, mon.skill03, mon.skill04, mon.skill05, mon.skill06 };
		
		foreach(Skill sk in skillArray) {
			// Empty slots, runes equal to the enum's default value, and runes already listed are
			// skipped, so each rune appears once.
			if(sk == null || sk.r1 == default(Rune.RuneGameList) || lootArray.Contains(sk.r1)) {
				continue;
			}
			if(showAll) {
				lootArray.Add(sk.r1);
			}
			else {
				addLootObject(lootArray, sk.r1);
			}
		}
		return lootArray;
	}
	
	private static void addLootObject(List<Rune.RuneGameList> lootArray, Rune.RuneGameList runeID) {
		
		// Linear scan of the adventure's rune list; a rune found there is not added.
		foreach(Rune.RuneGameList F in GlobatData.gv().adventure_Rune) {
			if(F == runeID) {
				return;
			}
		}
		
		lootArray.Add(runeID);
	}
}
