/*
 * Picks the skill a monster uses on its turn, and declares the enums for monster kinds, types,
 * ranks and special states. monsterAI sends a monster to one of four routines. Each routine first
 * compares a roll from 1 to 100 against the monster's IQ, then passes a list of the monster's
 * skills through shuffleSkill, then walks the shuffled list and returns the first ready skill
 * whose rune group fits the state of the fight. When the roll or the walk finds nothing, the
 * routine returns skill01. Two more helpers inspect the player's six skills.
 */
using System;
using UnityEngine;

public partial class Monster : Player
{
	/// <summary>
	/// Members have no explicit values, so they count up from 0 in declared order, and inserting a
	/// member changes the value of every member after it. MON999_TEST_MON sits after
	/// MONSTER_COLLECT_END.
	/// </summary>
	public enum MonsterList
	{
		MONSTER_COLLECT_START,
		MON001_RAT,
		MON002_GIANT_RAT,
		MON003_SLIME,
		MON004_BADGER,
		MON005_ACID_SLIME,
		MON006_WILD_DOG,
		MON007_HOUND,
		MON008_GREEN_SNAKE,
		MON009_GRAY_WOLF,
		MON010_KOBOLD,
		MON011_KOBOLD_PIONEER,
		MON012_GREEN_GREMLIN,
		MON013_GIANT_SNAIL,
		MON014_VECTOR_MOSQUITO,
		MON015_SANDWORM,
		MON016_KOBOLD_THUG,
		MON017_GHOST,
		MON018_AGED_GHOST,
		MON019_TIKUI_SNAKE,
		MON020_CANNIBAL_PLANT,
		MON021_BAT,
		MON022_VAMPIRE_BAT,
		MON023_SEWER_RAT,
		MON024_UNDEAD_MINER,
		MON025_SUFFERING_MINER,
		MON026_GHOUL,
		MON027_CAVE_SPIDER,
		MON028_GIANT_CAVE_SPIDER,
		MON029_DEMON_RAT,
		MON030_CRUEL_FOREMAN,
		MON031_CRYSTAL_RAT,
		MON032_MUTATION_MINER,
		MON033_CURSED_GHOST,
		MON034_MUSHROOM_MAN,
		MON035_MUSHROOM_CHIEF,
		MON036_GOBLIN_SCOUT,
		MON037_GOBLIN_SHAMAN,
		MON038_CARTER_VULTURE,
		MON039_LION,
		MON040_THIEF,
		MON041_MOON_WOLF,
		MON042_OGRE,
		MON043_GOBLIN_WARRIOR,
		MON044_GOBLIN_BOSS,
		MON045_MOSQUITO,
		MON046_VOODOO_GOBLIN,
		MON047_SKELETON_SOLDIER,
		MON048_FESTER_LADY,
		MON049_WAR_BOAR,
		MON050_CRYSTAL_ANT,
		MON051_FLESH_GOLEM,
		MON052_TROLL,
		MON053_BITING_LEECH,
		MON054_HARPY,
		MON055_EVIL_GREMLIN,
		MON056_WINGED_BABOON,
		MON057_GIANT_BAT,
		MON058_CRYSTAL_EATER,
		MON059_FAMILIARS,
		MON060_WILL_O_THE_WISP,
		MON061_DEMON_BADGER,
		MON062_BLOOD_WOLF,
		MON063_BLADE_SPIDER,
		MON064_HILL_GIANT,
		MON065_KILLER_SNAKE,
		MON066_BURROWING_WORM,
		MON067_FLAME_SPIDER,
		MON068_IRON_GOLEM,
		MON069_POISON_SLIME,
		MON070_EVIL_EYE,
		MON071_ORC_SOLDIER,
		MON072_BRAIN_LEECH,
		MON073_GNOLL,
		MON074_SPITE_CORPSE,
		MON075_POISON_MYCONID,
		MON076_DOOM_BAT,
		MON077_ADVENTURER_HUMAN,
		MON078_ADVENTURER_ELF,
		MON079_CROCODILE_OSTRICH,
		MON080_WARTS_APE,
		MON081_EDEMA_ZOMBIE,
		MON082_WINGED_KING,
		MON083_DIRE_OGRE,
		MON084_ADVENTURER_DWARF,
		MON085_ADVENTURER_ORC,
		MON086_DIRE_BEAR,
		MON087_LIZARD_BEAST,
		MON088_RESTLESS_SOUL,
		MON089_MUTATION_GHOUL,
		MON090_MIND_DEMON,
		MON091_ADVENTURER_PRIEST,
		MON092_ADVENTURE_KNIGHT,
		MON093_METAL_SLIME,
		MON094_MIASMA_SLIME,
		MON095_SWOOP_LEECH,
		MON096_VENOM_ZOMBIE,
		MON097_TREEFOLK,
		MON098_ASSAULT_ZOMBIE,
		MON099_STONE_GOLEM,
		MON100_BLAZE_LION,
		MON101_CYCLOPS,
		MON102_SUCCUBUS,
		MON103_CAT_SITH,
		MON104_BEHEMOTH,
		MON105_ABOMINATION,
		MON106_FLOWER_QUEEN,
		MON107_SPIDER_QUEEN,
		MON0999_MIMIC,
		MON0999_LARGE_MIMIC,
		MON0999_CRAZY_MIMIC,
		MON999_WEAK_RAT,
		MON999_OUTSIDER_WATCHER,
		MON999_EMPIRE_SOLDIER,
		MON999_ORC_BANDIT,
		MON999_GOBLIN_MARAUDER,
		MON999_DIAMOND_ROGUE,
		MON999_GOLD_ROGUE,
		MON999_SHARD_ROGUE,
		MONSTER_COLLECT_END,
		MON999_TEST_MON
	}

	/// <summary>
	/// The MONSTER_TYPE_ names are read from the monster strings. The values fall from BEAST to
	/// DEMON because GlobatData sorts a monster into its collection list by testing >= BEAST,
	/// then >= MAGIC_CREATURE and so on; BEAST..DEMON name those five buckets.
	/// </summary>
	public enum MonsterType
	{
		MONSTER_TYPE_BEAST = 4,
		MONSTER_TYPE_MAGIC_CREATURE = 3,
		MONSTER_TYPE_UNDEAD = 2,
		MONSTER_TYPE_HUMANOID = 1,
		MONSTER_TYPE_DEMON = 0,
		/// <summary>
		/// Each short name has the same value as its MONSTER_TYPE_ counterpart, so either spelling
		/// compares equal to the other.
		/// </summary>
		BEAST = MONSTER_TYPE_BEAST,
		MAGIC_CREATURE = MONSTER_TYPE_MAGIC_CREATURE,
		UNDEAD = MONSTER_TYPE_UNDEAD,
		HUMANOID = MONSTER_TYPE_HUMANOID,
		DEMON = MONSTER_TYPE_DEMON
	}

	/// <summary>
	/// Ranks count up from 0, NORMAL through OVERLORD.
	/// </summary>
	public enum MonsterRank
	{
		MON_RANK_NORMAL,
		MON_RANK_ELITE,
		MON_RANK_LEADER,
		MON_RANK_OVERLORD
	}

	/// <summary>
	/// MON_SP_NONE is 0, so it is also the default value of a field of this type.
	/// </summary>
	public enum SpecialMonster
	{
		MON_SP_NONE,
		MON_SP_CRYSTALLIED
	}

	/// <summary>
	/// The monster's choice for its turn: the AI of its kind picks one of its skills for the fight
	/// against player.
	/// </summary>
	public static Skill monsterAI(Monster monster, Player player)
	{
		// The ID checks run before the type check, so the test monster and the orc bandit get
		// their own routines even when their Type is DEMON.
		if (monster.ID == Monster.MonsterList.MON999_TEST_MON)
		{
			return Monster.monsterAI_Test(monster, player);
		}
		if (monster.ID == Monster.MonsterList.MON999_ORC_BANDIT)
		{
			return Monster.monsterAI_M_OrcGeneral(monster, player);
		}
		if (monster.Type == Monster.MonsterType.MONSTER_TYPE_DEMON)
		{
			return Monster.monsterAI_M_Demon(monster, player);
		}
		return Monster.monsterAI_General(monster, player);
	}

	private static Skill monsterAI_M_OrcGeneral(Monster monster, Player player)
	{
		// skill01 is the fallback when the IQ roll fails or no candidate passes the checks.
		Skill skill = monster.skill01;
		uint iq = (uint)monster.IQ;
		uint roll = (uint)GlobatData.rndValue(1, 100);
		// A roll above IQ skips all thinking. With IQ 70, a roll of 85 returns skill01 and a roll
		// of 40 goes on to pick.
		if (iq < roll)
		{
			return skill;
		}
		Skill[] candidates = new Skill[]
		{
			monster.skill01,
			monster.skill03,
			monster.skill04,
			monster.skill05,
			monster.skill06
		};
		// skill02 becomes a candidate only while the player's hp is below the probability of
		// skill02's enhanced rune. That probability is read here as an hp threshold.
		if (player.hp < Rune.getEnhancedRune(monster.skill02.r1, monster.skill02.r1Lv).probability)
		{
			candidates = candidates.AddItemToArray<Skill>(monster.skill02);
		}
		Skill[] shuffled = Monster.shuffleSkill(candidates);
		for (int i = 0; i < shuffled.Length; i++)
		{
			Skill candidate = shuffled[i];
			// Only skills whose coolDownCurrent is exactly -1 are taken as ready, and skills whose
			// r1 is the enum default are skipped.
			if (candidate.coolDownCurrent == -1f)
			{
				if (candidate.r1 != default(Rune.RuneGameList))
				{
					Rune enhancedRune = Rune.getEnhancedRune(candidate.r1, candidate.r1Lv);
					// The tests run in a fixed order, but the candidates come in shuffled order,
					// so the first candidate that passes any test is returned. A heal is chosen
					// only when the missing hp is more than its power: maxHp 100, hp 60 and power
					// 30 give 40 > 30, so it is chosen.
					if (Rune.runeIsHealGroup(candidate.r1) && monster.maxHp - monster.hp > enhancedRune.power)
					{
						return candidate;
					}
					// A debuff is chosen only when the player does not already carry that rune's
					// buffer. A self-buff is chosen only when the monster lacks it.
					if (Rune.runeIsDeBufferGroup(candidate.r1) && !Buffer.checkHasBuffer(player, candidate.r1))
					{
						return candidate;
					}
					if (Rune.runeIsBufferGroup(candidate.r1) && !Buffer.checkHasBuffer(monster, candidate.r1))
					{
						return candidate;
					}
					if (Rune.runeIsAttackGroup(candidate.r1))
					{
						return candidate;
					}
				}
			}
		}
		return skill;
	}

	private static Skill monsterAI_M_Demon(Monster monster, Player player)
	{
		Skill skill = monster.skill01;
		uint iq = (uint)monster.IQ;
		uint roll = (uint)GlobatData.rndValue(1, 100);
		if (iq < roll)
		{
			return skill;
		}
		// Demons leave skill01 out of the candidates, so they fall back to it only on a failed
		// roll or when no candidate qualifies.
		Skill[] candidates = new Skill[]
		{
			monster.skill02,
			monster.skill03,
			monster.skill04,
			monster.skill05
		};
		Skill[] shuffled = Monster.shuffleSkill(candidates);
		for (int i = 0; i < shuffled.Length; i++)
		{
			Skill candidate = shuffled[i];
			if (candidate.coolDownCurrent == -1f)
			{
				if (candidate.r1 != default(Rune.RuneGameList))
				{
					Rune enhancedRune = Rune.getEnhancedRune(candidate.r1, candidate.r1Lv);
					if (Rune.runeIsHealGroup(candidate.r1) && monster.maxHp - monster.hp > enhancedRune.power)
					{
						return candidate;
					}
					if (Rune.runeIsDeBufferGroup(candidate.r1) && !Buffer.checkHasBuffer(player, candidate.r1))
					{
						return candidate;
					}
					if (Rune.runeIsBufferGroup(candidate.r1) && !Buffer.checkHasBuffer(monster, candidate.r1))
					{
						return candidate;
					}
					if (Rune.runeIsAttackGroup(candidate.r1))
					{
						return candidate;
					}
					// Demons also consider recovery-group skills, but only while the player has at
					// least one buffer.
					if (Rune.runeIsRecoveryGroup(candidate.r1) && Buffer.checkHasAnyBuffer(player))
					{
						return candidate;
					}
				}
			}
		}
		return skill;
	}

	private static Skill monsterAI_General(Monster monster, Player player)
	{
		Skill skill = monster.skill01;
		uint iq = (uint)monster.IQ;
		uint roll = (uint)GlobatData.rndValue(1, 100);
		if (iq < roll)
		{
			return skill;
		}
		Skill[] candidates = new Skill[]
		{
			monster.skill01,
			monster.skill02,
			monster.skill03,
			monster.skill04,
			monster.skill05,
			monster.skill06
		};
		Skill[] shuffled = Monster.shuffleSkill(candidates);
		for (int i = 0; i < shuffled.Length; i++)
		{
			Skill candidate = shuffled[i];
			// shuffleSkill already drops nulls, so this check never fails for arrays it returns.
			if (candidate != null)
			{
				if (candidate.coolDownCurrent == -1f)
				{
					if (candidate.r1 != default(Rune.RuneGameList))
					{
						Rune enhancedRune = Rune.getEnhancedRune(candidate.r1, candidate.r1Lv);
						if (Rune.runeIsHealGroup(candidate.r1) && monster.maxHp - monster.hp > enhancedRune.power)
						{
							return candidate;
						}
						if (Rune.runeIsDeBufferGroup(candidate.r1) && !Buffer.checkHasBuffer(player, candidate.r1))
						{
							return candidate;
						}
						if (Rune.runeIsBufferGroup(candidate.r1) && !Buffer.checkHasBuffer(monster, candidate.r1))
						{
							return candidate;
						}
						if (Rune.runeIsAttackGroup(candidate.r1))
						{
							// Blood bolt is passed over when the monster's hp is at or below the
							// rune's power, and the loop moves to the next candidate. With hp 20
							// and power 25 it is skipped; with hp 40 it is returned.
							if (candidate.r1 == Rune.RuneGameList.RUNE_ATTACK_DMG_BLOOD_BOLT)
							{
								Rune bloodBoltRune = Rune.getEnhancedRune(candidate.r1, candidate.r1Lv);
								if (monster.hp <= bloodBoltRune.power)
								{
									continue;
								}
							}
							return candidate;
						}
					}
				}
			}
		}
		return skill;
	}

	private static Skill monsterAI_Test(Monster monster, Player player)
	{
		Skill skill = monster.skill01;
		// IQ is fixed at 100 here instead of being read from the monster, and skill01 is left out
		// of the candidates.
		uint iq = 100u;
		uint roll = (uint)GlobatData.rndValue(1, 100);
		if (iq < roll)
		{
			return skill;
		}
		Skill[] candidates = new Skill[]
		{
			monster.skill02,
			monster.skill03,
			monster.skill04,
			monster.skill05,
			monster.skill06
		};
		Skill[] shuffled = Monster.shuffleSkill(candidates);
		for (int i = 0; i < shuffled.Length; i++)
		{
			Skill candidate = shuffled[i];
			if (candidate != null)
			{
				if (candidate.coolDownCurrent == -1f)
				{
					if (candidate.r1 != default(Rune.RuneGameList))
					{
						Rune enhancedRune = Rune.getEnhancedRune(candidate.r1, candidate.r1Lv);
						if (Rune.runeIsHealGroup(candidate.r1) && monster.maxHp - monster.hp > enhancedRune.power)
						{
							return candidate;
						}
						if (Rune.runeIsDeBufferGroup(candidate.r1) && !Buffer.checkHasBuffer(player, candidate.r1))
						{
							return candidate;
						}
						if (Rune.runeIsBufferGroup(candidate.r1) && !Buffer.checkHasBuffer(monster, candidate.r1))
						{
							return candidate;
						}
						if (Rune.runeIsAttackGroup(candidate.r1))
						{
							return candidate;
						}
					}
				}
			}
		}
		return skill;
	}

	/// <summary>
	/// Returns true as soon as one of the player's six skills has a base rune of magical-damage
	/// type. Every slot is read without a null check.
	/// </summary>
	private static bool checkPlayerHasMagicAttack(Player player)
	{
		Skill[] skills = new Skill[]
		{
			player.skill01,
			player.skill02,
			player.skill03,
			player.skill04,
			player.skill05,
			player.skill06
		};
		for (int i = 0; i < skills.Length; i++)
		{
			Skill skill = skills[i];
			Rune baseRune = Rune.getBaseRune(skill.r1);
			if (baseRune.Type == Rune.RuneTypeList.RUNE_TYPE_MAGICAL_DAMAGE)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Counts the player's skills whose cooldown is above zero. Ready skills (-1) and skills at 0
	/// are not counted, so cooldowns of -1, 2.5, 0 and 1 give 2.
	/// </summary>
	private static int checkPlayerCDRuneNumber(Player player)
	{
		Skill[] skills = new Skill[]
		{
			player.skill01,
			player.skill02,
			player.skill03,
			player.skill04,
			player.skill05,
			player.skill06
		};
		int coolingCount = 0;
		for (int i = 0; i < skills.Length; i++)
		{
			Skill skill = skills[i];
			if (skill.coolDownCurrent > 0f)
			{
				coolingCount++;
			}
		}
		return coolingCount;
	}

	/// <summary>
	/// Returns a new array holding only the non-null entries, shuffled, and leaves the input
	/// unchanged. An empty or all-null input gives an empty array.
	/// </summary>
	public static Skill[] shuffleSkill(Skill[] skills)
	{
		// The first pass only counts non-null entries so the result can be sized exactly. The
		// second pass copies them in their original order: [a, null, b] gives [a, b].
		int count = 0;
		foreach (Skill skill in skills)
		{
			if (skill != null)
			{
				count++;
			}
		}
		Skill[] result = new Skill[count];
		count = 0;
		foreach (Skill skill in skills)
		{
			if (skill != null)
			{
				result[count] = skill;
				count++;
			}
		}
		count = result.Length;
		for (int i = 0; i < count; i++)
		{
			// Each pass picks a partner index from rndValue(i, count - 1) and swaps it with slot i.
			int partner = GlobatData.rndValue(i, count - 1);
			// When partner equals i the swap leaves the array as it is. Indexes below i are never
			// touched again.
			Monster.SwapSkills(result, i, partner);
		}
		return result;
	}

	/// <summary>
	/// Exchanges two slots in place. The two positions may be equal.
	/// </summary>
	private static void SwapSkills(Skill[] array, int position1, int position2)
	{
		Skill skill = array[position1];
		array[position1] = array[position2];
		array[position2] = skill;
	}
}
