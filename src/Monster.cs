/*
 * Part of the Monster class, which extends Player, holding per-monster stats, a constructor for
 * lookup-table entries, rank weight constants and two static pickers that return a random monster
 * id or monster. getMonsterByStage compares the dungeon id against ordered enum boundaries to
 * choose one of five hand-written pools, then picks one entry from it. getArenaMonster slides a
 * ten-entry window along one long table by the round plus the stored arena rank, picks inside that
 * window and builds the result through getMonsterByID. Both pickers pass the last valid index as
 * the upper bound to GlobatData.rndValue.
 */
using UnityEngine;
using System;
using System.Collections.Generic;


public partial class Monster : Player
{
    public Monster.MonsterList  ID;
    public int          IQ;
    /// <summary>
    /// Type, rank and spType are nested enums of this class; loot lists rune ids from
    /// Rune.RuneGameList.
    /// </summary>
    public Monster.MonsterType Type;
    public string       name;
    public string       keyname;
    public string       subTypeName;
    public float        speed;
    public uint         gold;
    public uint         shard;
    public uint         crystal;
    public Rune.RuneGameList stillBuffer;
    public int          stillBufferLv;
    public Monster.MonsterRank rank;
    public string       appearLocation; // showing map name //
    /// <summary>
    /// Created with the object, so loot starts empty rather than null.
    /// </summary>
    public List<Rune.RuneGameList>  loot = new List<Rune.RuneGameList>();

    public Monster.SpecialMonster spType;

    // Dictionary lookup members //
    public Monster.MonsterList monster;
    /// <summary>
    /// Set only by the lookup constructor below, together with monster and minimumRank; these three
    /// are separate from ID and rank above.
    /// </summary>
    public uint appearProperbility;
    public Monster.MonsterRank minimumRank;
    /// <summary>
    /// Builds a lookup entry: only monster, appearProperbility and minimumRank are set, so every
    /// other stat keeps its default (zero, null or the first enum value), and loot is still an
    /// empty list. Player's parameterless constructor runs first.
    /// </summary>
    public Monster(Monster.MonsterList listItem, uint prob, Monster.MonsterRank rank)
    {
        this.monster = listItem;
        this.appearProperbility = prob;
        this.minimumRank = rank;
    }

    /// <summary>
    /// Per-rank multipliers that rise from elite to leader to overlord. They are static but not
    /// readonly, so any assignment changes them for every monster.
    /// </summary>
    static float HP_WEIGHT_ELITE    =   0.5f;
    static float HP_WEIGHT_LEADER   =   1.0f;
    static float HP_WEIGHT_OVERLORD =   1.2f;
    /// <summary>
    /// Skill-level multipliers in the same rank order as the HP weights, from 0.05 up to 0.1.
    /// </summary>
    static float SKILL_LV_WEIGHT_ELITE = 0.05f;
    static float SKILL_LV_WEIGHT_LEADER = 0.075f;
    static float SKILL_LV_WEIGHT_OVERLORD = 0.1f;

    // return id by dungeon Id //
    public static Monster.MonsterList getMonsterByStage( DungeonList.dungeonID dID)
    	{
    		// The five pools are rebuilt on every call. A monster may appear in more than one pool
    		// only if listed there, and each pool is drawn from uniformly.
    		Monster.MonsterList[]	range12 = {
                Monster.MonsterList.MON001_RAT,Monster.MonsterList.MON002_GIANT_RAT,Monster.MonsterList.MON003_SLIME,Monster.MonsterList.MON004_BADGER,Monster.MonsterList.MON005_ACID_SLIME,Monster.MonsterList.MON006_WILD_DOG,Monster.MonsterList.MON007_HOUND,Monster.MonsterList.MON008_GREEN_SNAKE,Monster.MonsterList.MON010_KOBOLD
                };
    		Monster.MonsterList[]	range23 = {
                Monster.MonsterList.MON012_GREEN_GREMLIN,Monster.MonsterList.MON013_GIANT_SNAIL,Monster.MonsterList.MON014_VECTOR_MOSQUITO,Monster.MonsterList.MON015_SANDWORM,Monster.MonsterList.MON017_GHOST,Monster.MonsterList.MON019_TIKUI_SNAKE
                };
            Monster.MonsterList[]	range34 = {
                Monster.MonsterList.MON021_BAT,Monster.MonsterList.MON022_VAMPIRE_BAT,Monster.MonsterList.MON023_SEWER_RAT,Monster.MonsterList.MON024_UNDEAD_MINER,Monster.MonsterList.MON025_SUFFERING_MINER,Monster.MonsterList.MON027_CAVE_SPIDER,Monster.MonsterList.MON029_DEMON_RAT,Monster.MonsterList.MON034_MUSHROOM_MAN
            };
            Monster.MonsterList[]	range45 = {
                Monster.MonsterList.MON036_GOBLIN_SCOUT,Monster.MonsterList.MON037_GOBLIN_SHAMAN,Monster.MonsterList.MON038_CARTER_VULTURE,Monster.MonsterList.MON039_LION,Monster.MonsterList.MON040_THIEF,
                Monster.MonsterList.MON041_MOON_WOLF,Monster.MonsterList.MON042_OGRE,Monster.MonsterList.MON043_GOBLIN_WARRIOR,Monster.MonsterList.MON045_MOSQUITO,Monster.MonsterList.MON047_SKELETON_SOLDIER,
                Monster.MonsterList.MON049_WAR_BOAR
   			};
            Monster.MonsterList[]	range56 = {
	 			Monster.MonsterList.MON053_BITING_LEECH,Monster.MonsterList.MON055_EVIL_GREMLIN,Monster.MonsterList.MON056_WINGED_BABOON,Monster.MonsterList.MON057_GIANT_BAT,
	 			Monster.MonsterList.MON059_FAMILIARS,Monster.MonsterList.MON061_DEMON_BADGER, Monster.MonsterList.MON063_BLADE_SPIDER, Monster.MonsterList.MON065_KILLER_SNAKE,
	 			Monster.MonsterList.MON067_FLAME_SPIDER,Monster.MonsterList.MON069_POISON_SLIME
 			};
    			
    		// The chain depends on dungeonID values being declared in order PALADIN, RESERVE1,
    		// ISLAND, RESERVE2, ARENA, because each branch tests only the upper bound; reordering
    		// the enum moves dungeons into other pools.
    		if( dID < DungeonList.dungeonID.PALADIN ) {
    			// range12 holds 9 entries, so the bounds are 0 and 8, one index per entry.
    			return range12[GlobatData.rndValue(0, range12.Length-1) ];
    		}
    		else if( dID < DungeonList.dungeonID.RESERVE1 ) {
    			return range23[GlobatData.rndValue(0, range23.Length-1) ];
    		}
    		else if( dID < DungeonList.dungeonID.ISLAND ) {
    			return range34[GlobatData.rndValue(0, range34.Length-1) ];
    		}
    		else if( dID < DungeonList.dungeonID.RESERVE2 ) {
    			return range45[GlobatData.rndValue(0, range45.Length-1) ];
    			}
    		else if( dID < DungeonList.dungeonID.ARENA ) {
    			return range56[GlobatData.rndValue(0, range56.Length-1) ];
    		}
    		else {
    			// ARENA and every id declared after it fall back to the range34 pool, the same
    			// pool as the ISLAND-below band.
    			return range34[GlobatData.rndValue(0, range34.Length-1) ];
    		}
    	}
    
    /// <summary>
    /// Returns a full monster built by getMonsterByID, not a bare id, so callers get a fully set-up
    /// instance for the given arena round.
    /// </summary>
    public static Monster getArenaMonster( int round )
    	{
        // While the test flag is set, every round returns the same wild dog and the table below is
        // never read.
        if ( GlobatData.gv().TEST_FLAG_ARENA_MONSTER_TEST )
        {
            return Monster.getMonsterByID(Monster.MonsterList.MON006_WILD_DOG, true);
        }

    		// Entries follow ascending monster numbers, so a window that starts later in the table
    		// holds later monsters. The table has 102 entries.
    		Monster.MonsterList[]	monsterTbl = {
    		    Monster.MonsterList.MON001_RAT,Monster.MonsterList.MON002_GIANT_RAT,Monster.MonsterList.MON003_SLIME,Monster.MonsterList.MON004_BADGER,Monster.MonsterList.MON005_ACID_SLIME,Monster.MonsterList.MON006_WILD_DOG,Monster.MonsterList.MON007_HOUND,Monster.MonsterList.MON008_GREEN_SNAKE,Monster.MonsterList.MON009_GRAY_WOLF,Monster.MonsterList.MON010_KOBOLD,
                Monster.MonsterList.MON011_KOBOLD_PIONEER,Monster.MonsterList.MON012_GREEN_GREMLIN,Monster.MonsterList.MON013_GIANT_SNAIL,Monster.MonsterList.MON014_VECTOR_MOSQUITO,Monster.MonsterList.MON015_SANDWORM,Monster.MonsterList.MON016_KOBOLD_THUG,Monster.MonsterList.MON017_GHOST,Monster.MonsterList.MON018_AGED_GHOST,Monster.MonsterList.MON019_TIKUI_SNAKE,Monster.MonsterList.MON020_CANNIBAL_PLANT,
                Monster.MonsterList.MON021_BAT,Monster.MonsterList.MON022_VAMPIRE_BAT,Monster.MonsterList.MON023_SEWER_RAT,Monster.MonsterList.MON024_UNDEAD_MINER,Monster.MonsterList.MON025_SUFFERING_MINER,Monster.MonsterList.MON026_GHOUL,Monster.MonsterList.MON027_CAVE_SPIDER,Monster.MonsterList.MON028_GIANT_CAVE_SPIDER,Monster.MonsterList.MON029_DEMON_RAT,Monster.MonsterList.MON030_CRUEL_FOREMAN,
                Monster.MonsterList.MON032_MUTATION_MINER,Monster.MonsterList.MON033_CURSED_GHOST,Monster.MonsterList.MON034_MUSHROOM_MAN,Monster.MonsterList.MON035_MUSHROOM_CHIEF,Monster.MonsterList.MON036_GOBLIN_SCOUT,Monster.MonsterList.MON037_GOBLIN_SHAMAN,Monster.MonsterList.MON038_CARTER_VULTURE,Monster.MonsterList.MON039_LION,Monster.MonsterList.MON040_THIEF,Monster.MonsterList.MON041_MOON_WOLF,
                Monster.MonsterList.MON042_OGRE,Monster.MonsterList.MON043_GOBLIN_WARRIOR,Monster.MonsterList.MON044_GOBLIN_BOSS,Monster.MonsterList.MON045_MOSQUITO,Monster.MonsterList.MON046_VOODOO_GOBLIN,Monster.MonsterList.MON047_SKELETON_SOLDIER,Monster.MonsterList.MON048_FESTER_LADY,Monster.MonsterList.MON049_WAR_BOAR,Monster.MonsterList.MON051_FLESH_GOLEM,Monster.MonsterList.MON052_TROLL,
                Monster.MonsterList.MON053_BITING_LEECH,Monster.MonsterList.MON054_HARPY,Monster.MonsterList.MON055_EVIL_GREMLIN, Monster.MonsterList.MON056_WINGED_BABOON, Monster.MonsterList.MON057_GIANT_BAT, Monster.MonsterList.MON059_FAMILIARS,Monster.MonsterList.MON060_WILL_O_THE_WISP,Monster.MonsterList.MON061_DEMON_BADGER,Monster.MonsterList.MON062_BLOOD_WOLF,Monster.MonsterList.MON063_BLADE_SPIDER,
		        Monster.MonsterList.MON064_HILL_GIANT,Monster.MonsterList.MON065_KILLER_SNAKE,Monster.MonsterList.MON067_FLAME_SPIDER,Monster.MonsterList.MON068_IRON_GOLEM,Monster.MonsterList.MON069_POISON_SLIME, Monster.MonsterList.MON070_EVIL_EYE, Monster.MonsterList.MON071_ORC_SOLDIER, Monster.MonsterList.MON072_BRAIN_LEECH, Monster.MonsterList.MON073_GNOLL, 
		        Monster.MonsterList.MON074_SPITE_CORPSE, Monster.MonsterList.MON075_POISON_MYCONID, Monster.MonsterList.MON076_DOOM_BAT, Monster.MonsterList.MON077_ADVENTURER_HUMAN, Monster.MonsterList.MON078_ADVENTURER_ELF, Monster.MonsterList.MON079_CROCODILE_OSTRICH,Monster.MonsterList.MON080_WARTS_APE,Monster.MonsterList.MON081_EDEMA_ZOMBIE,Monster.MonsterList.MON082_WINGED_KING,Monster.MonsterList.MON083_DIRE_OGRE,
                Monster.MonsterList.MON084_ADVENTURER_DWARF, Monster.MonsterList.MON085_ADVENTURER_ORC,Monster.MonsterList.MON086_DIRE_BEAR,Monster.MonsterList.MON087_LIZARD_BEAST,Monster.MonsterList.MON088_RESTLESS_SOUL,Monster.MonsterList.MON089_MUTATION_GHOUL,Monster.MonsterList.MON090_MIND_DEMON,Monster.MonsterList.MON091_ADVENTURER_PRIEST,Monster.MonsterList.MON092_ADVENTURE_KNIGHT, Monster.MonsterList.MON094_MIASMA_SLIME,
                Monster.MonsterList.MON095_SWOOP_LEECH,Monster.MonsterList.MON096_VENOM_ZOMBIE,Monster.MonsterList.MON097_TREEFOLK,Monster.MonsterList.MON098_ASSAULT_ZOMBIE,Monster.MonsterList.MON099_STONE_GOLEM, Monster.MonsterList.MON100_BLAZE_LION,Monster.MonsterList.MON101_CYCLOPS, Monster.MonsterList.MON102_SUCCUBUS, Monster.MonsterList.MON103_CAT_SITH,
                Monster.MonsterList.MON104_BEHEMOTH,Monster.MonsterList.MON105_ABOMINATION,Monster.MonsterList.MON106_FLOWER_QUEEN, Monster.MonsterList.MON107_SPIDER_QUEEN
    				};
    		
    		// The window start grows with both the round and the stored arena player rank.
    		// Example: round 3 with rank 5 gives skipNum 8, so indices 8 through 17 can be drawn.
    		int skipNum = round + GlobatData.getArenaRecord(GlobatData.arenaData.eARENA_PLAYER_RANK);
            // Caps the start so that skipNum+9 never passes the last index. With 102 entries the
            // cap is 92, and any larger sum draws from the final ten entries, indices 92 to 101.
            if( skipNum >  monsterTbl.Length-10 )   skipNum = monsterTbl.Length-10; 
    		// The window always spans ten consecutive entries, from skipNum to skipNum+9 as passed
    		// to rndValue.
    		Monster.MonsterList		targetId = monsterTbl[GlobatData.rndValue(skipNum, skipNum+9) ];

            // The chosen id is turned into a monster through the same getMonsterByID call used by
            // the test branch, with the same true argument.
            return Monster.getMonsterByID(targetId, true);
    	}
}
