/*
 * Builds rune definitions on demand from a catalogue keyed by RuneGameList. getRuneByID creates a
 * new Rune and finds the '@'-separated record for the ID in one large switch. setRuneByString
 * fills the fields from that record by position, and applyEnhanceLv then adds the per-level
 * increments. The three public getters differ only in the level they pass: the caller's level, 1,
 * or the player's saved level from GlobatData. The group predicates classify an ID only by the
 * numeric ranges of the enum blocks, and runeClassName chains them. The remaining helpers read a
 * built rune to give localized text, the effect prefab's animation script and the crystal-ability
 * boost.
 */
using System.Globalization;
using UnityEngine;

public partial class Rune
{
	/// <summary>
	/// The values are saved (rune DB arrays, skill slots) and set in the inspector, so a new rune
	/// is appended to its block, never inserted. GlobatData.getRuneDBKey picks the save DB by the
	/// block boundaries RUNE_ATTACK_DMG_0, RUNE_RECOVERY_DIS_AD_MINOR,
	/// RUNE_BUFFER_DUR_SK_AIMING_EYES, RUNE_DEBUFFER_DUR_CORRUPTION and RUNE_NN_MONSTER_GET.
	/// </summary>
	public enum RuneGameList
	{
		// 0 means no rune: an empty skill slot, an unset still buffer or tab.
		RUNE_ATTACK_DMG_0 = 0,
		/// <summary>
		/// These five aliases all share value 0 with RUNE_ATTACK_DMG_0. Comparing with any one of
		/// them matches them all: NONE in getRuneByID and RUNE_GEM_NONE in runeCanBeEnhance test
		/// the same value. Because the constants are equal, a switch cannot list two of these names
		/// as separate cases.
		/// </summary>
		RUNE_GROUP_0_NULL = RUNE_ATTACK_DMG_0,
		NONE = RUNE_ATTACK_DMG_0,
		EMPTY = RUNE_ATTACK_DMG_0,
		RUNE_NULL = RUNE_ATTACK_DMG_0,
		RUNE_GEM_NONE = RUNE_ATTACK_DMG_0,

		// Attack save DB: RUNE_ATTACK_DMG_0 up to RUNE_RECOVERY_DIS_AD_MINOR.
		RUNE_GROUP_1_ATTACK = 1,
		/// <summary>
		/// Counting on from RUNE_GROUP_1_ATTACK gives this member the value 2. Neither marker has a
		/// case in getRuneByID, yet both fall inside the range runeIsAttackGroup tests, 1 to 138.
		/// </summary>
		RUNE_GROUP_1_BE_ATTACKED,
		/// <summary>
		/// Counting continues one per member, so Fist is 3, and Bite, 45 members further on, is 48.
		/// </summary>
		RUNE_ATTACK_DMG_WP_FIST,
		RUNE_ATTACK_DMG_WP_DAGGER,
		RUNE_ATTACK_DMG_WP_KNIFE,
		RUNE_ATTACK_DMG_WP_SHORT_SWORD,
		RUNE_ATTACK_DMG_WP_RAPIER,
		RUNE_ATTACK_DMG_WP_LONG_SWORD,
		RUNE_ATTACK_DMG_WP_IRON_SWORD,
		RUNE_ATTACK_DMG_WP_BOARD_SWORD,
		RUNE_ATTACK_DMG_WP_SCIMITAR,
		RUNE_ATTACK_DMG_WP_BASTARD_SWORD,
		RUNE_ATTACK_DMG_WP_STEEL_SWORD,
		RUNE_ATTACK_DMG_WP_RUNE_SWORD,
		RUNE_ATTACK_DMG_MG_MGARROW,
		RUNE_ATTACK_DMG_MG_FIRE_SPEAR,
		RUNE_ATTACK_DMG_MG_FLAMING_ARROW,
		RUNE_ATTACK_DMG_MG_ICE_LANCE,
		RUNE_ATTACK_DMG_MG_FROST_BOLT,
		RUNE_ATTACK_DMG_MG_LIGHT_SPEAR,
		RUNE_ATTACK_DMG_MG_ENERGY_ARROW,
		RUNE_ATTACK_DMG_MG_ROCK_BLADE,
		RUNE_ATTACK_DMG_MG_WATER_BLADE,
		RUNE_ATTACK_DMG_MG_HOLY_BOLT,
		RUNE_ATTACK_DMG_MG_ENERGY_ORB,
		RUNE_ATTACK_DMG_WP_SLASH,
		RUNE_ATTACK_DMG_WP_POWER_ATTACK,
		RUNE_ATTACK_EFT_SK_BLESS_BLADE,
		RUNE_ATTACK_EFT_SK_AIM_ATTACK,
		RUNE_ATTACK_EFT_SK_SHIELD_BREAK,
		RUNE_ATTACK_EFT_SK_INTERRUPT,
		RUNE_ATTACK_DMG_FIREBALL,
		RUNE_ATTACK_DMG_SMASH_FIST,
		RUNE_ATTACK_DMG_DUEL_BLADE,
		RUNE_ATTACK_DMG_YIN_YANG,
		RUNE_ATTACK_DMG_BLITZ,
		RUNE_ATTACK_DMG_SPELL_PIERCING,
		RUNE_ATTACK_DMG_UNDEAD_SLASH,
		RUNE_ATTACK_DMG_VAMPIRE_SWORD,
		RUNE_ATTACK_DMG_BLOOD_BOLT,
		RUNE_ATTACK_DMG_CLASH,
		RUNE_ATTACK_EFT_REVENGE_BLADE,
		RUNE_ATTACK_DMG_GOBLIN_ROCKET,
		RUNE_ATTACK_OTH_POLYMORPH,
		RUNE_ATTACK_DMG_VOID_BLAST,
		RUNE_ATTACK_DMG_WP_POISON_DAGGER,
		RUNE_ATTACK_EFT_SK_BASH,
		RUNE_MON_ATTACK_DMG_BITE,
		RUNE_MON_ATTACK_DMG_DASH,
		RUNE_MON_ATTACK_DMG_GHOST_TOUCH,
		RUNE_MON_ATTACK_PLAGUE_BITE,
		RUNE_MON_ATTACK_DMG_PICKAXE,
		RUNE_MON_ATTACK_DMG_MACE,
		RUNE_MON_ATTACK_DMG_RUDE_ATTACK,
		RUNE_MON_ATTACK_DMG_THUMP,
		RUNE_MON_ATTACK_EFT_AGING_TOUCH,
		RUNE_MON_ATTACK_EFT_BACKSTAB,
		RUNE_MON_ATTACK_EFT_AMBUSH,
		RUNE_MON_ATTACK_EFT_REND,
		RUNE_MON_ATTACK_EFT_GOLDEN_DART,
		RUNE_MON_ATTACK_EFT_ROAR,
		RUNE_MON_ATTACK_EFT_SUMMON_GUARD,
		RUNE_MON_ATTACK_DMG_SPEAR,
		RUNE_MON_ATTACK_EFT_ACID_SPIT,
		RUNE_MON_ATTACK_EFT_THROWING_SPEAR,
		RUNE_MON_ATTACK_DMG_FRENZY_SWOOP,
		RUNE_MON_ATTACK_EFT_HAUNT,
		RUNE_MON_ATTACK_DMG_COMBAT_MASTER,
		RUNE_MON_ATTACK_EFT_NAMELESS_ANTIQUITIES,
		RUNE_MON_ATTACK_EFT_ASSIMILATION,
		RUNE_MON_ATTACK_DMG_ICE_SPEAR,
		RUNE_MON_ATTACK_DMG_BITTER_COLD,
		RUNE_MON_ATTACK_EFT_POSSESSED,
		RUNE_MON_ATTACK_EFT_FORGOTTEN_TOUCH,
		RUNE_MON_ATTACK_EFT_ACCURATE_EXAMINE,
		RUNE_MON_ATTACK_EFT_AGILITY_EXAMINE,
		RUNE_MON_ATTACK_EFT_COMBAT_EXAMINE,
		RUNE_MON_ATTACK_EFT_DEFENSE_EXAMINE,
		RUNE_MON_ATTACK_EFT_FIRE_BREATH,
		RUNE_MON_ATTACK_EFT_ACID_BREATH,
		RUNE_MON_ATTACK_EFT_HYDRA_BITE,
		RUNE_MON_ATTACK_EFT_FRIGHTEN,
		RUNE_ATTACK_DMG_WP_BATTLE_AXE,
		RUNE_ATTACK_DMG_WP_WHIRLWIND,
		RUNE_MON_ATTACK_DMG_DEATH_RAY,
		RUNE_MON_ATTACK_DMG_BLOODY,
		RUNE_MON_ATTACK_DMG_BLOODY_ATTACK,
		RUNE_MON_ATTACK_DMG_IRON_FIST,
		RUNE_MON_ATTACK_DMG_RUSH,
		RUNE_MON_ATTACK_OTH_SUMMON_DEMON,
		RUNE_MON_ATTACK_DMG_STAMP,
		RUNE_MON_ATTACK_DMG_CURSED_BLADE,
		RUNE_MON_ATTACK_EFT_DECAPITATE,
		RUNE_MON_ATTACK_DMG_BLOODY_SLASH,
		RUNE_MON_ATTACK_DMG_KICK_154,
		RUNE_MON_ATTACK_DMG_RIGHTFLANK_ATTACK,
		RUNE_MON_ATTACK_DMG_LEFTFLANK_ATTACK,
		RUNE_MON_ATTACK_DMG_POISON_BOLT,
		RUNE_MON_ATTACK_DMG_CHARGE,
		RUNE_MON_ATTACK_OTH_IMITATE,
		RUNE_MON_ATTACK_DMG_VENOM_BITE,
		RUNE_MON_ATTACK_DMG_ELEMENT_BOLT,
		RUNE_MON_ATTACK_EFT_FORCE_OF_NATURE,
		RUNE_MON_ATTACK_EFT_SOUL_TEARING,
		RUNE_MON_ATTACK_OTH_BRAINWASHING,
		RUNE_MON_ATTACK_OTH_MEGA_POISON,
		RUNE_MON_ATTACK_DMG_CLAW,
		RUNE_MON_ATTACK_DMG_FEATHER_ARROW,
		RUNE_MON_ATTACK_DMG_WAIL_OF_BANSHEE,
		RUNE_MON_ATTACK_DMG_GREAT_AXE,
		RUNE_MON_ATTACK_DMG_ROCKFALL,
		RUNE_MON_ATTACK_EFT_HOLD_PERSON,
		RUNE_MON_ATTACK_DMG_EARTHQUAKE,
		RUNE_MON_ATTACK_DMG_DISEASES_CLAW,
		RUNE_MON_ATTACK_DMG_SUBDUCTION,
		RUNE_MON_ATTACK_DMG_POISON_STING,
		RUNE_MON_ATTACK_DMG_CHAOS_STRIKE,
		RUNE_MON_ATTACK_DMG_ROCK_THROWING,
		RUNE_MON_ATTACK_DMG_FIRE_BOLT,
		RUNE_MON_ATTACK_DMG_DRAGON_BREATH,
		RUNE_MON_ATTACK_OTH_TAIL_SWEEP,
		RUNE_MON_ATTACK_DMG_ARCANE,
		RUNE_MON_ATTACK_DMG_BLADE_CLAW,
		RUNE_MON_ATTACK_DMG_HURRICANE,
		RUNE_MON_ATTACK_EFT_INTIMIDATE,
		RUNE_MON_ATTACK_DMG_VAMPIRE_AXE,
		RUNE_MON_ATTACK_DMG_VAMPIRE_BAT_BITE,
		RUNE_MON_ATTACK_DMG_THUNDER_CLAP,
		RUNE_MON_ATTACK_EFT_SKULLSPLITTER,
		RUNE_MON_ATTACK_DMG_CLEAVE,
		RUNE_MON_ATTACK_EFT_CANNIBALIZE,
		RUNE_MON_ATTACK_OTH_DEVIL_FETUS,
		RUNE_MON_ATTACK_DMG_DIRE_BITE,
		RUNE_MON_ATTACK_OTH_ESCAPE,
		RUNE_MON_ATTACK_OTH_NEGATIVE_RAY,
		RUNE_MON_ATTACK_OTH_ENHANCE_RAY,
		RUNE_MON_ATTACK_OTH_OUSIDER_TRANSFER,
		/// <summary>
		/// Greed ends the block at 138, one below the explicit 139 that follows, so the blocks are
		/// packed with no gaps. C# accepts two members with one value, so a member added after
		/// Greed would take 139 and compare equal to RUNE_RECOVERY_DIS_AD_MINOR without any
		/// compiler error.
		/// </summary>
		RUNE_MON_ATTACK_OTH_GREED,

		// Heal and recovery share the recovery save DB, as they share one shop list.
		RUNE_RECOVERY_DIS_AD_MINOR = 139,
		/// <summary>
		/// This marker takes value 140. runeIsHealGroup starts here, so MinorAntidote at 139, just
		/// before it, counts as recovery and not as heal.
		/// </summary>
		RUNE_GROUP_2_HEAL,
		RUNE_HEAL_HEL_HERB,
		RUNE_HEAL_HEL_HEAL_WOUNDS,
		RUNE_HEAL_HEL_HEAL_POTION,
		RUNE_HEAL_HEL_MANDRAKE_ROOT,
		RUNE_HEAL_HEL_FOUNTAIN_OF_LIFE,
		RUNE_HEAL_HEL_DRAGON_BLOOD,
		RUNE_HEAL_HEL_MEDITATION,
		RUNE_MON_HEAL_DMG_VAMPIRE,
		RUNE_MON_HEAL_HEL_HEAL_MASTER,
		/// <summary>
		/// This marker takes value 150 and is the exclusive end of runeIsHealGroup, so the heal
		/// group is 140 to 149. The marker itself falls in runeIsRecoveryGroup.
		/// </summary>
		RUNE_GROUP_3_RECOVERY,
		RUNE_RECOVERY_DIS_RESTORE,
		RUNE_RECOVERY_DIS_DISPEL,
		RUNE_RECOVERY_DIS_IMMOLATION,
		RUNE_RECOVERY_DIS_ELAPSE,
		RUNE_RECOVERY_DIS_AD_LESSER,
		RUNE_RECOVERY_DIS_AD_MEDIUM,
		RUNE_RECOVERY_DIS_AD_STRONG,
		RUNE_RECOVERY_DIS_AD_SUPER,
		RUNE_RECOVERY_DIS_CU_MINOR,
		RUNE_RECOVERY_DIS_CU_LESSER,
		RUNE_RECOVERY_DIS_CU_MEDIUM,
		RUNE_RECOVERY_DIS_CU_STRONG,
		RUNE_RECOVERY_DIS_CU_SUPER,
		RUNE_RECOVERY_DIS_CU_PAIN_SUPPRESSION,
		RUNE_RECOVERY_DIS_MYSTERY_MASTER,
		RUNE_RECOVERY_DIS_NAMELESS_RELIC,
		RUNE_RECOVERY_DIS_UNDEAD_HOWL,
		RUNE_RECOVERY_DIS_PURGE,
		RUNE_RECOVERY_DIS_DEMON_HOWL,
		RUNE_RECOVERY_DIS_FEED,
		RUNE_RECOVERY_DIS_DEVOUR_ENERGY,
		/// <summary>
		/// Crush is 172, again one below the next block's explicit start at 173.
		/// </summary>
		RUNE_RECOVERY_DIS_CRUSH,

		// Buffer save DB, with the RUNES_ entries that sit outside any region.
		RUNE_BUFFER_DUR_SK_AIMING_EYES = 173,
		/// <summary>
		/// This marker takes value 174. Neither it nor AIMING_EYES at 173 has a catalogue case, so
		/// getRuneByID returns a Rune with default stats for both.
		/// </summary>
		RUNE_GROUP_4_BUFFER,
		RUNE_BUFFER_DCN_AM_PADDED,
		RUNE_BUFFER_DCN_AM_LEATHER_ARMOR,
		RUNE_BUFFER_DCN_AM_CHAIN_ARMOR,
		RUNE_BUFFER_DCN_AM_SCALE_MAIL,
		RUNE_BUFFER_DCN_AM_BREAST_PLATE,
		RUNE_BUFFER_DCN_AM_PLATE_ARMOR,
		RUNE_BUFFER_DCN_MAM_MAGICFIELD,
		RUNE_BUFFER_DCN_MAM_SPELLFIELD,
		RUNE_BUFFER_DCN_MAM_RUNEFIELD,
		RUNE_BUFFER_DCN_MAM_MYSTERYFIELD,
		RUNE_BUFFER_DCN_MAM_HOLYFIELD,
		RUNE_BUFFER_DCN_MAM_DIVINEFIELD,
		RUNE_BUFFER_DCN_SK_BLESS,
		RUNE_BUFFER_DUR_SK_BANDAGE,
		RUNE_BUFFER_DIR_SK_AIM,
		RUNE_BUFFER_DIR_GAZE,
		RUNE_BUFFER_DIR_SK_DEFEND,
		RUNE_BUFFER_DIR_SK_SHIELD,
		RUNE_BUFFER_DIR_SK_EVADE,
		RUNE_BUFFER_DIR_SK_HIDE,
		RUNE_BUFFER_DIR_SK_CONCENTRATE,
		RUNE_BUFFER_DIR_ARMS_LORE,
		RUNE_BUFFER_OTH_FOCUS,
		RUNE_BUFFER_OTH_CRITICAL_PROFICIENT,
		RUNE_BUFFER_DCN_ENPOWER_SPELL,
		RUNE_BUFFER_OTH_GUARDING,
		RUNE_BUFFER_DCN_EXCITEMENT,
		RUNE_BUFFER_OTH_ENERGY_SHIELD,
		RUNE_BUFFER_DAP_REGENERATE,
		RUNE_BUFFER_DAP_HASTE,
		RUNE_BUFFER_DIR_BATTLE_CRY,
		RUNE_BUFFER_DAP_ATTACK_ABSORPTION,
		RUNE_BUFFER_DAP_MAGIC_ABSORPTION,
		RUNE_BUFFER_DIVINE_BLESS,
		RUNE_BUFFER_RUNE_DOMINANCE,
		RUNE_BUFFER_OTH_SK_MEDITATION,
		RUNE_MON_BUFFER_DCN_COUNTER_ATTACK,
		RUNE_MON_BUFFER_DIR_SK_ULTRASONIC,
		RUNE_MON_BUFFER_DIR_SK_RAGE,
		RUNE_MON_BUFFER_DCN_WREATHE,
		RUNE_MON_BUFFER_DCN_FORM_GHOST,
		RUNE_MON_BUFFER_DCN_MD_VENGEANCE_WILL,
		RUNE_MON_BUFFER_DCN_MD_VENGEANCE,
		RUNE_MON_BUFFER_DCN_MD_CRUEL,
		RUNE_MON_BUFFER_DCN_MD_BRUTAL,
		RUNE_MON_BUFFER_DIR_SK_DISAPPEAR,
		RUNE_MON_BUFFER_OTH_TACTIC,
		RUNE_MON_BUFFER_OTH_DELAYED_PAIN,
		RUNE_MON_BUFFER_OTH_IMMUNIZE_PAIN,
		RUNE_MON_BUFFER_DCN_ENERGY_FIELD,
		RUNE_MON_BUFFER_DCN_SHIELD_FIELD,
		RUNE_MON_BUFFER_DCN_AUTOTOMY,
		RUNE_MON_BUFFER_DCN_HARD_SCALE,
		RUNE_MON_BUFFER_OTH_GREGARIOUS,
		RUNE_MON_BUFFER_OTH_DODGE_MASTER,
		RUNE_MON_BUFFER_OTH_BLOCK_MASTER,
		RUNE_MON_BUFFER_OTH_ENERGY_MASTER,
		RUNE_MON_BUFFER_OTH_GAMBLER,
		RUNE_MON_BUFFER_DIR_BONE_SHIELD,
		RUNE_MON_BUFFER_OTH_SKELETON,
		RUNE_MON_BUFFER_DIR_SHADOWY,
		RUNE_MON_BUFFER_DIR_VOID_FORM,
		RUNE_MON_BUFFER_DCN_FROST_ARMOR,
		RUNE_MON_BUFFER_DCN_BLOODTHIRSTY,
		RUNE_MON_BUFFER_DAP_BERSERKER,
		RUNE_MON_BUFFER_DCN_FANATICISM,
		RUNE_MON_BUFFER_BLK_POWER_STRENGTH,
		RUNE_MON_BUFFER_DAP_CONSTRUCT_BODY,
		RUNE_MON_BUFFER_DIR_BLOOD_SACRIFICE,
		RUNE_MON_BUFFER_DAP_ENERGY_ABSORPTION,
		RUNE_MON_BUFFER_DAP_FIRST_AID_DEVICE,
		RUNE_MON_BUFFER_DIR_MURDEROUS_INSTINCT,
		RUNE_MON_BUFFER_AAP_COMBO,
		RUNE_MON_BUFFER_DIR_DUEL,
		RUNE_MON_BUFFER_DIR_FLAWS_FINDING,
		RUNE_MON_BUFFER_DAP_SPIKED_SHIELD,
		RUNE_MON_BUFFER_OTH_SELF_DESTRUCTION,
		RUNE_MON_BUFFER_DIR_SWIFT,
		RUNE_MON_BUFFER_DOG_STRIKE_BACK,
		RUNE_MON_BUFFER_DUR_DIGEST,
		RUNE_MON_BUFFER_BUF_CENTAUR_AMULET,
		RUNE_MON_BUFFER_DAP_RETURN,
		RUNE_MON_BUFFER_DAP_SPIRIT,
		RUNE_MON_BUFFER_BUF_ANTITOXIC,
		RUNE_MON_BUFFER_DCN_BARKSKIN,
		RUNE_MON_BUFFER_DAP_TOUGH,
		RUNE_MON_BUFFER_DUR_ROOTBOUND,
		RUNE_MON_BUFFER_DIR_FURIOUS,
		RUNE_MON_BUFFER_BLK_TREANT_FORCE,
		RUNE_MON_BUFFER_DAP_POISON_SHELL,
		RUNE_MON_BUFFER_AAP_RETREAT,
		RUNE_MON_BUFFER_DAP_GIANT,
		RUNE_MON_BUFFER_DAP_STONEFORM,
		RUNE_MON_BUFFER_DIR_FLIGHT,
		RUNE_MON_BUFFER_BUF_STONE_BODY,
		RUNE_MON_BUFFER_AAP_SNATCH_WEAPON,
		RUNE_MON_BUFFER_DUR_BURNING_SKIN,
		RUNE_MON_BUFFER_DAP_DRAGON_SCALE,
		RUNE_MON_BUFFER_OTH_EAGLE_EYE,
		RUNE_MON_BUFFER_OTH_FORESIGHT,
		RUNE_MON_BUFFER_AAP_LEGENDARY_WARRIOR,
		RUNE_MON_BUFFER_DCN_BEAST_HEART,
		RUNE_PLAYER_BUFFER_DIR_GOBLIN_BOMB,
		RUNE_MON_BUFFER_RUNE_HERESY,
		RUNE_MON_BUFFER_GLUTTONY,
		RUNE_MON_BUFFER_RUNE_MIRROR,
		RUNE_MON_BUFFER_BLOOD_EYE,
		RUNE_MON_BUFFER_POISON_BLOOD,
		/// <summary>
		/// The RUNES_ entries continue the count: GG_GREEN is 283 and BUFFER_GREEN_HP is 285. By
		/// value they fall inside runeIsBufferGroup, and the group tests look at nothing else.
		/// </summary>
		RUNES_GG_GREEN,
		RUNES_INCREASE_LV,
		RUNES_BUFFER_GREEN_HP,
		RUNES_BUFFER_WHITE_ARMOR,
		RUNES_BUFFER_RED_ATTACK,
		RUNES_BUFFER_BLUE_MAGIC,
		RUNES_BUFFER_YELLOW_RICH,
		RUNES_BUFFER_PURPLE_CURSE,
		RUNE_MON_BUFFER_OTH_CRYSTALLIZED,
		/// <summary>
		/// MushroomFog is 292, the last value of the buffer range.
		/// </summary>
		RUNE_MON_BUFFER_MUSHROOM_FOG,

		// Debuffer save DB.
		RUNE_DEBUFFER_DUR_CORRUPTION = 293,
		/// <summary>
		/// This marker takes value 294. The debuffer range, 293 to 388, starts one value earlier,
		/// at Corruption.
		/// </summary>
		RUNE_GROUP_5_DEBUFFER,
		RUNE_DEBUFFER_DUR_SPIKE_TRAP,
		RUNE_DEBUFFER_DCN_WEAK,
		RUNE_DEBUFFER_DIR_DECEPTION,
		RUNE_DEBUFFER_DIR_PARRY,
		RUNE_DEBUFFER_DIR_CONTAIN,
		RUNE_DEBUFFER_DIR_DEFENSE_BREAK,
		RUNE_DEBUFFER_OTH_SLOW,
		RUNE_DEBUFFER_BUF_RETRIBUTION,
		RUNE_DEBUFFER_BUF_ENERGY_INVERT,
		RUNE_DEBUFFER_OTH_RECOIL,
		RUNE_DEBUFFER_DUR_DRAIN_LIFE,
		RUNE_DEBUFFER_DUR_BLADE_TRAP,
		RUNE_DEBUFFER_DUR_STATIC_ELECTRIC,
		RUNE_DEBUFFER_DUR_STATIC_SHOCK,
		RUNE_DEBUFFER_DUR_INFERNO,
		RUNE_DEBUFFER_DIR_BLASPHEMY,
		RUNE_DEBUFFER_DIR_CRIPPLE_RAY,
		RUNE_DEBUFFER_HELL_CURSE,
		RUNE_DEBUFFER_OTH_ANCIENT_FORCE,
		RUNE_MON_DEBUFFER_DUR_MINOR_DISEASE,
		RUNE_MON_DEBUFFER_DUR_LESSER_DISEASE,
		RUNE_MON_DEBUFFER_DUR_MEDIUM_DISEASE,
		RUNE_MON_DEBUFFER_DUR_SERIOUS_DISEASE,
		RUNE_MON_DEBUFFER_DUR_DEADLY_DISEASE,
		RUNE_MON_DEBUFFER_DUR_MINOR_POISON,
		RUNE_MON_DEBUFFER_DUR_LESSER_POISON,
		RUNE_MON_DEBUFFER_DUR_MEDIUM_POISON,
		RUNE_MON_DEBUFFER_DUR_SERIOUS_POISON,
		RUNE_MON_DEBUFFER_DUR_DEADLY_POISON,
		RUNE_DEBUFFER_OTH_DAZE,
		RUNE_MON_DEBUFFER_DCN_MD_COWARDLY,
		RUNE_MON_DEBUFFER_DCN_MD_FLUSTER,
		RUNE_MON_DEBUFFER_DCN_MD_REPRESSION,
		RUNE_MON_DEBUFFER_OTH_HOWL,
		RUNE_MON_DEBUFFER_DUR_DELAYED_PAIN,
		RUNE_MON_DEBUFFER_DUR_BLEEDING,
		RUNE_MON_DEBUFFER_DIR_SPRINKLE_SAND,
		RUNE_MON_DEBUFFER_DIR_FLARE,
		RUNE_PLAYER_DEBUFFER_DIR_FLARE,
		RUNE_MON_DEBUFFER_DUR_BURN,
		RUNE_MON_DEBUFFER_DIR_GOBLIN_BOMB,
		RUNE_MON_DEBUFFER_OTH_DISTURB,
		RUNE_MON_DEBUFFER_OTH_ENERGY_FEEDBACK,
		RUNE_DEBUFFER_DUR_ACID_CORROSION,
		RUNE_MON_DEBUFFER_DCN_THROWING_SPEAR,
		RUNE_MON_DEBUFFER_DUR_THORN_CURSE,
		RUNE_MON_DEBUFFER_OTH_RUNE_CURSE,
		RUNE_MON_DEBUFFER_OTH_FRENZY_CURSE,
		RUNE_MON_DEBUFFER_DCN_SHATTER_SCALE,
		RUNE_MON_DEBUFFER_OTH_NAMELESS_RUNE,
		RUNE_MON_DEBUFFER_DUR_BITTER_COLD,
		RUNE_MON_DEBUFFER_DUR_FREEZE,
		RUNE_MON_DEBUFFER_DUR_SWALLOW,
		RUNE_MON_DEBUFFER_DUR_INTERFERENCE_RAY,
		RUNE_MON_DEBUFFER_DIR_FLASHBANG,
		RUNE_MON_DEBUFFER_OTH_WEAKNESSES_EXPOSED,
		RUNE_MON_DEBUFFER_DIR_SEARCH_ENEMY,
		RUNE_MON_DEBUFFER_DUR_LAUNCH,
		RUNE_MON_DEBUFFER_OTH_MAGIC_BOMB,
		RUNE_MON_DEBUFFER_DIR_SHRINK_RAY,
		RUNE_MON_DEBUFFER_DUR_GOBLIN_MINE,
		RUNE_MON_DEBUFFER_DUR_GOBLIN_STICKY_BOMB,
		RUNE_MON_DEBUFFER_DIR_OPPRESSION,
		RUNE_MON_DEBUFFER_DIR_GATES_OF_HELL,
		RUNE_MON_DEBUFFER_DUR_OVERLOAD,
		RUNE_DEBUFFER_OTH_INJURIES,
		RUNE_MON_DEBUFFER_OTH_WEB,
		RUNE_MON_DEBUFFER_DUR_SUFFOCATION,
		RUNE_MON_DEBUFFER_DBUF_POISONED,
		RUNE_MON_DEBUFFER_DUR_DETERIORATION,
		RUNE_MON_DEBUFFER_DUR_WRAP,
		RUNE_MON_DEBUFFER_DUR_SWARM,
		RUNE_MON_DEBUFFER_OTH_THORNS,
		RUNE_MON_DEBUFFER_DIR_VINE,
		RUNE_MON_DEBUFFER_DBUF_NEURASTHENIA,
		RUNE_MON_DEBUFFER_OTH_HALLUCINATION,
		RUNE_MON_DEBUFFER_DUR_CYCLONE,
		RUNE_MON_DEBUFFER_DIR_CAPTURE,
		RUNE_MON_DEBUFFER_END_ARREST,
		RUNE_MON_DEBUFFER_OTH_CONFUSION,
		RUNE_MON_DEBUFFER_OTH_PUZZLE,
		RUNE_MON_DEBUFFER_DAP_TAMED,
		RUNE_MON_DEBUFFER_DIR_FLINCH,
		RUNE_MON_DEBUFFER_DAP_SINGLEEYE,
		RUNE_MON_DEBUFFER_DUR_CATCH,
		RUNE_MON_DEBUFFER_DCN_RIFT,
		RUNE_MON_DEBUFFER_DIR_DRAGON_FEAR,
		RUNE_MON_DEBUFFER_DBUF_BROKEN_BODY,
		/// <summary>
		/// The six RUNES_DEBUFFER_ entries run from 383 to 388, so the range test counts them as
		/// debuffers.
		/// </summary>
		RUNES_DEBUFFER_GREEN_HP,
		RUNES_DEBUFFER_WHITE_ARMOR,
		RUNES_DEBUFFER_RED_ATTACK,
		RUNES_DEBUFFER_BLUE_MAGIC,
		RUNES_DEBUFFER_YELLOW_RICH,
		RUNES_DEBUFFER_PURPLE_CURSE,

		// Compose runes stay in the debuffer save DB but form their own group.
		RUNE_COMPOSE_HUNDRED_FIST = 389,
		/// <summary>
		/// Gambler strike is 390 and TimeJump is 391, which together with HundredFist make up the
		/// whole compose range.
		/// </summary>
		RUNE_COMPOSE_GAMBLER_STRIKE,
		RUNE_COMPOSE_TIME_JUMP,

		// The unique save DB starts at 0xFFFF, past every other range.
		RUNE_NN_MONSTER_GET = 0xFFFF
	}

	/// <summary>
	/// Copied from the id argument by setRuneByString. It stays at its default 0 when no catalogue
	/// string is parsed, which happens for NONE and for every ID without a case.
	/// </summary>
	public RuneGameList ID;
	/// <summary>
	/// Only applyEnhanceLv writes this field. A rune for NONE returns before that call, so it keeps
	/// LV 0 even when it comes from getBaseRune.
	/// </summary>
	public int LV;
	// Empty for the no-rune entry (an empty slot), whose image path then names no image.
	public string keyName = "";
	/// <summary>
	/// Localized once from keyName while the string is parsed. A Rune built earlier keeps the text
	/// it got at that time.
	/// </summary>
	public string name;
	/// <summary>
	/// Parsed from the first comma-separated entry of the type column. It is independent of the
	/// enum block that decides the group: Bandage is RUNE_TYPE_HEAL but sits in the buffer block.
	/// </summary>
	public RuneTypeList Type;
	/// <summary>
	/// Base value at level 1, from field 3. applyEnhanceLv adds EnhancePower once for each level
	/// above 1.
	/// </summary>
	public float power;
	public float probability;
	public float time;
	/// <summary>
	/// Read as a float and then cast to uint, so any fraction is dropped and '-' gives 0. Unlike
	/// power, probability and time, neither this field nor cost changes with level.
	/// </summary>
	public uint timeInterval;
	public uint cost;
	// Each level above 1 adds these to power, probability and time.
	public float EnhancePower;
	public float EnhanceProbability;
	public float EnhanceTime;
	/// <summary>
	/// Field 13. A '-' there gives 0, as it does for Fist and Dagger.
	/// </summary>
	public uint ShopPrice;
	/// <summary>
	/// Field 15, copied as parsed and never scaled by level.
	/// </summary>
	public float coolDown;
	// Prefab name under Resources/Animate/; '-' when the rune has none.
	public string effectName;
	public float default_red;
	public float default_green;
	public float default_blue;
	public float default_yellow;
	public float default_white;
	public float default_purple;

	/// <summary>
	/// Reads the 27 '@' fields by position. A numeric field holding '-' is 0; the type field ends
	/// with a comma, and its first entry is the rune's type. Numbers are read with the invariant
	/// culture, so "0.5" parses the same on every machine.
	/// </summary>
	public void setRuneByString( uint id , string settings )
	{
		// Split keeps empty fields, so every position stays fixed. A string with fewer than 27
		// fields throws IndexOutOfRangeException partway through, and the fields read before that
		// point stay set on the Rune.
		string[] runeStat = settings.Split( '@' );
		// i is a cursor advanced after each field, whether the field is read or skipped. Inserting
		// or removing a column therefore means shifting every read that comes after it.
		int i = 0;

		// The cast accepts any uint, member or not. getRuneByID passes its own ID here, so ID
		// matches the enum value that was requested.
		ID = ( RuneGameList )id;
		i++; // leading sheet number, not unique and not used
		keyName = runeStat[i]; i++;
		name = Localization.Get( keyName );
		// "RUNE_TYPE_HEAL," splits into a single entry, because RemoveEmptyEntries drops the empty
		// piece after the trailing comma. Any further entries after a comma are read but ignored.
		string[] types = runeStat[i].Split( new char[] { ',' } , System.StringSplitOptions.RemoveEmptyEntries );
		// Enum.Parse is case-sensitive with this overload and throws ArgumentException for a name
		// RuneTypeList lacks. Trim lets spaces around the name pass. A type column with nothing
		// but commas would leave types empty and throw at types[0].
		Type = ( RuneTypeList )System.Enum.Parse( typeof( RuneTypeList ) , types[0].Trim() ); i++;
		power = parseValue( runeStat[i] ); i++;
		probability = parseValue( runeStat[i] ); i++;
		time = parseValue( runeStat[i] ); i++;
		// Regenerate's field 6 is '3', giving timeInterval 3; Fist's is '-', giving 0.
		timeInterval = ( uint )parseValue( runeStat[i] ); i++;
		// Field 7. Fist reads '2', giving cost 2.
		cost = ( uint )parseValue( runeStat[i] ); i++;
		// The three Enhance fields are per-level increments. Dagger reads '2', '-', '-', so only
		// its power grows with level.
		EnhancePower = parseValue( runeStat[i] ); i++;
		EnhanceProbability = parseValue( runeStat[i] ); i++;
		EnhanceTime = parseValue( runeStat[i] ); i++;
		i++; // 10 for compose runes, 1 for the others
		i++; // sound name
		// Field 13. Knife reads 2500 here, and a '-' gives 0.
		ShopPrice = ( uint )parseValue( runeStat[i] ); i++;
		i++; // tier
		// Field 15. Slash reads 15 here and Fist 0.5.
		coolDown = parseValue( runeStat[i] ); i++;
		// Kept as raw text, '-' included, because getRuneAnimateScript builds a Resources path
		// from it instead of parsing it as a number.
		effectName = runeStat[i]; i++;
		i++; // always '-'
		i++; // 1 or 0.5
		i++; // particle name
		i++; // buffer message key
		// Fields 21 to 26 are read in the order red, green, blue, yellow, white, purple.
		default_red = parseValue( runeStat[i] ); i++;
		default_green = parseValue( runeStat[i] ); i++;
		default_blue = parseValue( runeStat[i] ); i++;
		default_yellow = parseValue( runeStat[i] ); i++;
		default_white = parseValue( runeStat[i] ); i++;
		// The last read, with no cursor step after it. A 28th field or more would simply be
		// ignored.
		default_purple = parseValue( runeStat[i] );
	}

	// '-' marks a slot with no value, read as 0.
	static float parseValue( string value )
	{
		// Only an exact '-' is caught here. An empty field, or a '-' with spaces around it, goes
		// on to float.Parse.
		if ( value == "-" )
		{
			return 0;
		}
		// float.Parse throws FormatException on text that is not a number, for example a sound
		// name that has slipped into a numeric column after a column shift.
		return float.Parse( value , CultureInfo.InvariantCulture );
	}

	/// <summary>
	/// Builds a new Rune for ID at level applyEnhanceLV: the catalogue string for that ID is
	/// parsed, then the level increments are added. Each call allocates a separate object, so a
	/// caller can change the result without affecting any other rune.
	/// </summary>
	private static Rune getRuneByID( RuneGameList ID , int applyEnhanceLV )
	{
		Rune rune = new Rune();
		// NONE, that is 0 and all its aliases, returns the blank Rune right away and skips the
		// level step. Its LV is therefore 0 and all its stats keep their defaults.
		if ( ID == RuneGameList.NONE )
		{
			return rune;
		}
		// Case order does not matter, because a C# switch matches by value: Corruption's case sits
		// after Slow even though its value, 293, starts the debuffer block. An ID with no case,
		// such as a group marker, RUNE_BUFFER_DUR_SK_AIMING_EYES or RUNE_NN_MONSTER_GET, leaves
		// the Rune at its defaults, ID included, and still goes on to applyEnhanceLv.
		switch ( ID )
		{
		#region RUNE_ATTACK_DMG
		// Traced by position: power 2; probability, time and interval are '-' and read 0; cost 2;
		// EnhancePower 2; ShopPrice '-' reads 0; coolDown 0.5; effect EffectP_Fist. At level 3,
		// applyEnhanceLv gives power 2 + 2 × 2 = 6.
		case RuneGameList.RUNE_ATTACK_DMG_WP_FIST:
			rune.setRuneByString( ( uint )ID , "1@Fist@RUNE_TYPE_PHYSICAL_DAMAGE,@2@-@-@-@2@2@-@-@1@R_dagger.mp3@-@1@0.5@EffectP_Fist@-@1@Particle_PhysicalAttack01@-@0@0@0@0@0@0");
			break;

		// Power 4, probability 50, cost 3 and EnhancePower 2, with no probability or time
		// increments. At level 5 power is 4 + 2 × 4 = 12 while probability stays 50, and
		// getAbilityEffect lists power only.
		case RuneGameList.RUNE_ATTACK_DMG_WP_DAGGER:
			rune.setRuneByString( ( uint )ID , "1@Dagger@RUNE_TYPE_PHYSICAL_DAMAGE,@4@50@-@-@3@2@-@-@1@R_dagger.mp3@-@1@0.5@EffectP_Dagger@-@1@Particle_PhysicalAttack01@-@0@0@0@0@0@0");
			break;

		// The 2500 after the sound name is ShopPrice. The 2 after it is the tier column, which is
		// skipped, and 0.8 is coolDown.
		case RuneGameList.RUNE_ATTACK_DMG_WP_KNIFE:
			rune.setRuneByString( ( uint )ID , "1@Knife@RUNE_TYPE_PHYSICAL_DAMAGE,@7@-@-@-@6@3@-@-@1@R_dagger.mp3@2500@2@0.8@EffectP_Knife@-@1@Particle_PhysicalAttack01@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_ATTACK_DMG_WP_SHORT_SWORD:
			rune.setRuneByString( ( uint )ID , "2@ShortSword@RUNE_TYPE_PHYSICAL_DAMAGE,@11@50@-@-@3@3@-@-@1@R_shortSword.mp3@7500@2@0.8@EffectP_ShortSword@-@1@Particle_PhysicalAttack02@-@0@0@0@0@0@0");
			break;

		// Power 19, cost 6, EnhancePower 4, ShopPrice 7500 and coolDown 1.2, so level 2 gives
		// power 23.
		case RuneGameList.RUNE_ATTACK_DMG_WP_RAPIER:
			rune.setRuneByString( ( uint )ID , "1@Rapier@RUNE_TYPE_PHYSICAL_DAMAGE,@19@-@-@-@6@4@-@-@1@R_dagger.mp3@7500@3@1.2@EffectP_Rapier@-@1@Particle_PhysicalAttack01@-@0@0@0@0@0@0");
			break;

		// The leading 3 is the sheet number and is skipped. The sound name R_LongSword.mp3 is
		// skipped as well, so that column has no effect on the built Rune.
		case RuneGameList.RUNE_ATTACK_DMG_WP_LONG_SWORD:
			rune.setRuneByString( ( uint )ID , "3@LongSword@RUNE_TYPE_PHYSICAL_DAMAGE,@27@-@-@-@3@4@-@-@1@R_LongSword.mp3@20000@3@1.2@EffectP_LongSword@-@1@Particle_PhysicalAttack02@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_ATTACK_DMG_WP_IRON_SWORD:
			rune.setRuneByString( ( uint )ID , "1@IronSword@RUNE_TYPE_PHYSICAL_DAMAGE,@36@-@-@-@6@6@-@-@1@R_dagger.mp3@20000@4@1.6@EffectP_IronSword@-@1@Particle_PhysicalAttack01@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_ATTACK_DMG_WP_BOARD_SWORD:
			rune.setRuneByString( ( uint )ID , "4@BoardSword@RUNE_TYPE_PHYSICAL_DAMAGE,@48@-@-@-@3@6@-@-@1@R_BoardSword.mp3@50000@4@1.6@EffectP_BoardSword@-@1@Particle_PhysicalAttack02@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_ATTACK_DMG_WP_SCIMITAR:
			rune.setRuneByString( ( uint )ID , "1@Scimitar@RUNE_TYPE_PHYSICAL_DAMAGE,@60@-@-@-@6@8@-@-@1@R_dagger.mp3@50000@5@2@EffectP_Scimitar@-@1@Particle_PhysicalAttack01@-@0@0@0@0@0@0");
			break;

		// ShopPrice is '-' and reads 0, while Scimitar before it reads 50000.
		case RuneGameList.RUNE_ATTACK_DMG_WP_BASTARD_SWORD:
			rune.setRuneByString( ( uint )ID , "5@BastardSword@RUNE_TYPE_PHYSICAL_DAMAGE,@72@-@-@-@3@8@-@-@1@R_dagger.mp3@-@5@2@EffectP_BastardSword@-@1@Particle_PhysicalAttack02@-@0@0@0@0@0@0");
			break;

		// The effect column names EffectP_RuneSword, the same prefab RuneSword uses, so
		// getRuneAnimateScript returns that prefab's script for both.
		case RuneGameList.RUNE_ATTACK_DMG_WP_STEEL_SWORD:
			rune.setRuneByString( ( uint )ID , "1@SteelSword@RUNE_TYPE_PHYSICAL_DAMAGE,@87@-@-@-@6@11@-@-@1@R_dagger.mp3@120000@6@2.4@EffectP_RuneSword@-@1@Particle_PhysicalAttack01@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_ATTACK_DMG_WP_RUNE_SWORD:
			rune.setRuneByString( ( uint )ID , "6@RuneSword@RUNE_TYPE_PHYSICAL_DAMAGE,@103@-@-@-@3@11@-@-@1@R_dagger.mp3@-@6@2.4@EffectP_RuneSword@-@1@Particle_PhysicalAttack02@-@0@0@0@0@0@0");
			break;

		// Power 7, probability 50, cost 2, EnhancePower 1, ShopPrice 0 from '-', and coolDown 1.
		case RuneGameList.RUNE_ATTACK_DMG_MG_MGARROW:
			rune.setRuneByString( ( uint )ID , "7@MagicArrow@RUNE_TYPE_MAGICAL_DAMAGE,@7@50@-@-@2@1@-@-@1@R_magic_arrow.mp3@-@1@1@EffectP_MagicArrow@-@1@Particle_MagicalAttack01@-@0@0@0@0@0@0");
			break;

		// effectName is taken exactly as written, EffectP_FireSpare, so getRuneAnimateScript loads
		// Animate/EffectP_FireSpare. The 0.5 after the '-' column is the skipped one-or-half
		// field.
		case RuneGameList.RUNE_ATTACK_DMG_MG_FIRE_SPEAR:
			rune.setRuneByString( ( uint )ID , "1@FireSpear@RUNE_TYPE_MAGICAL_DAMAGE,@10@-@-@-@5@2@-@-@1@R_dagger.mp3@4000@2@1.5@EffectP_FireSpare@-@0.5@Particle_MagicalAttack01@-@0@0@0@0@0@0");
			break;

		// Probability 500 is stored as read. Neither the parser nor applyEnhanceLv clamps any
		// value to a range.
		case RuneGameList.RUNE_ATTACK_DMG_MG_FLAMING_ARROW:
			rune.setRuneByString( ( uint )ID , "8@FlamingArrow@RUNE_TYPE_MAGICAL_DAMAGE,@14@500@-@-@2@2@-@-@1@attack02.mp3@-@2@1.5@EffectP_FlamingArrow@-@0.5@Particle_MagicalAttack01@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_ATTACK_DMG_MG_ICE_LANCE:
			rune.setRuneByString( ( uint )ID , "1@IceLance@RUNE_TYPE_MAGICAL_DAMAGE,@22@-@-@-@5@3@-@-@1@R_dagger.mp3@12000@3@2@EffectP_IceLance@-@0.5@Particle_MagicalAttack01@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_ATTACK_DMG_MG_FROST_BOLT:
			rune.setRuneByString( ( uint )ID , "9@FrostBolt@RUNE_TYPE_MAGICAL_DAMAGE,@30@-@-@-@2@3@-@-@1@FrostBolt.mp3@36000@3@2@EffectP_FrostBolt@-@0.5@Particle_MagicalAttack01@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_ATTACK_DMG_MG_LIGHT_SPEAR:
			rune.setRuneByString( ( uint )ID , "1@LightSpear@RUNE_TYPE_MAGICAL_DAMAGE,@43@-@-@-@5@5@-@-@1@R_dagger.mp3@36000@4@2.5@EffectP_LightSpare@-@0.5@Particle_MagicalAttack02@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_ATTACK_DMG_MG_ENERGY_ARROW:
			rune.setRuneByString( ( uint )ID , "10@EnergyArrow@RUNE_TYPE_MAGICAL_DAMAGE,@55@-@-@-@2@5@-@-@1@electric_chain.mp3@65000@4@2.5@EffectP_EnergyArrow@-@0.5@Particle_MagicalAttack02@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_ATTACK_DMG_MG_ROCK_BLADE:
			rune.setRuneByString( ( uint )ID , "1@RockBlade@RUNE_TYPE_MAGICAL_DAMAGE,@67@-@-@-@5@7@-@-@1@R_dagger.mp3@65000@5@3@EffectP_RockBlade@-@0.5@Particle_MagicalAttack01@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_ATTACK_DMG_MG_WATER_BLADE:
			rune.setRuneByString( ( uint )ID , "11@WaterBlade@RUNE_TYPE_MAGICAL_DAMAGE,@80@-@-@-@2@7@-@-@1@R_magic_arrow.mp3@-@5@3@EffectP_WaterBlade@-@0.5@Particle_MagicalAttack01@-@0@0@0@0@0@0");
			break;

		// Power 100, cost 5, EnhancePower 9 and ShopPrice 150000. The effect column reuses
		// EffectP_EnergyOrb, the prefab named by EnergyOrb below.
		case RuneGameList.RUNE_ATTACK_DMG_MG_HOLY_BOLT:
			rune.setRuneByString( ( uint )ID , "1@HolyBolt@RUNE_TYPE_MAGICAL_DAMAGE,@100@-@-@-@5@9@-@-@1@R_dagger.mp3@150000@6@3.5@EffectP_EnergyOrb@-@0.5@Particle_MagicalAttack01@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_ATTACK_DMG_MG_ENERGY_ORB:
			rune.setRuneByString( ( uint )ID , "12@EnergyOrb@RUNE_TYPE_MAGICAL_DAMAGE,@120@-@-@-@2@9@-@-@1@disappear01.mp3@-@6@3.5@EffectP_EnergyOrb@-@0.5@Particle_MagicalAttack01@-@0@0@0@0@0@0");
			break;

		// coolDown 15 here, against 0.5 for the plain weapons. The value is copied as parsed at
		// every level.
		case RuneGameList.RUNE_ATTACK_DMG_WP_SLASH:
			rune.setRuneByString( ( uint )ID , "13@Slash@RUNE_TYPE_PHYSICAL_DAMAGE,@10@-@-@-@6@3@-@-@1@sword_swipe.mp3@8000@1@15@EffectP_SlashCurve@-@0.5@Particle_PhysicalAttack02@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_ATTACK_DMG_WP_POWER_ATTACK:
			rune.setRuneByString( ( uint )ID , "14@PowerAttack@RUNE_TYPE_PHYSICAL_DAMAGE,@10@-@-@-@3@3@-@-@1@creature_giant_wing_flap.mp3@8000@1@15@EffectP_PowerAttack@-@0.5@Particle_PhysicalAttack02@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_ATTACK_EFT_SK_BLESS_BLADE:
			rune.setRuneByString( ( uint )ID , "15@BlessBlade@RUNE_TYPE_MAGICAL_DAMAGE,@5@-@-@-@2@2@-@-@1@God_sword1.mp3@-@1@10@EffectP_BlessBlade@-@0.5@Particle_PhysicalAttack02@-@0@0@0@0@0@0");
			break;

		// EnhancePower is '-' and EnhanceProbability is 5, so levels raise only probability: level
		// 4 gives 10 + 5 × 3 = 25 while power stays 4. getAbilityEffectAddedValue therefore uses
		// probability, because power's increment is 0.
		case RuneGameList.RUNE_ATTACK_EFT_SK_AIM_ATTACK:
			rune.setRuneByString( ( uint )ID , "16@AimAttack@RUNE_TYPE_PHYSICAL_DAMAGE,@4@10@-@-@2@-@5@-@1@aimAttack.mp3@8000@1@4@EffectP_AimAttack@-@0.5@Particle_PhysicalAttack02@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_ATTACK_EFT_SK_SHIELD_BREAK:
			rune.setRuneByString( ( uint )ID , "17@ShieldBreak@RUNE_TYPE_MAGICAL_DAMAGE,@0@50@-@-@3@-@5@-@1@ShieldBreak.mp3@10000@2@16@EffectP_ShieldBreak@-@0.5@Particle_PhysicalAttack02@-@0@0@0@0@0@0");
			break;

		// Its Type is RUNE_TYPE_CHARACTERISTICS, yet runeClassName still reports the attack class,
		// because the group comes from the enum value alone.
		case RuneGameList.RUNE_ATTACK_EFT_SK_INTERRUPT:
			rune.setRuneByString( ( uint )ID , "18@Interrupt@RUNE_TYPE_CHARACTERISTICS,@0@40@-@-@1@-@3@-@1@se_maoudamashii_magical12.mp3@15000@2@30@EffectP_Interrupt@-@0.5@Particle_MagicalAttack01@-@0@0@0@0@0@0");
			break;

		// Power 29, cost 4, EnhancePower 1, ShopPrice 15000 and coolDown 4.
		case RuneGameList.RUNE_ATTACK_DMG_FIREBALL:
			rune.setRuneByString( ( uint )ID , "19@Fireball@RUNE_TYPE_MAGICAL_DAMAGE,@29@-@-@-@4@1@-@-@1@explosion01.mp3@15000@2@4@EffectP_FireBall@-@0.5@Particle_MagicalAttack01@-@0@0@0@0@0@0");
			break;

		// Power 22, probability 30, cost 6 and EnhancePower 5. Only power grows, as the
		// probability increment is '-'.
		case RuneGameList.RUNE_ATTACK_DMG_SMASH_FIST:
			rune.setRuneByString( ( uint )ID , "20@SmashFist@RUNE_TYPE_PHYSICAL_DAMAGE,@22@30@-@-@6@5@-@-@1@human_face_punch.mp3@-@2@20@EffectP_SmashFist@-@0.5@Particle_PhysicalAttack01@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_ATTACK_DMG_DUEL_BLADE:
			rune.setRuneByString( ( uint )ID , "21@DuelBlade@RUNE_TYPE_PHYSICAL_DAMAGE,@50@20@-@-@4@-@10@-@1@duleBlade.mp3@-@2@15@EffectP_DuelBlade@-@0.5@Particle_PhysicalAttack02@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_ATTACK_DMG_YIN_YANG:
			rune.setRuneByString( ( uint )ID , "22@YinYang@RUNE_TYPE_MAGICAL_DAMAGE,@0@30@-@-@2@-@5@-@1@aimAttack.mp3@-@2@8@EffectP_YinYang@-@0.5@Particle_MagicalAttack01@-@0@0@0@0@0@0");
			break;

		// Power 0, probability 100, cost 3 and EnhanceProbability 15, so level 2 gives probability
		// 115.
		case RuneGameList.RUNE_ATTACK_DMG_BLITZ:
			rune.setRuneByString( ( uint )ID , "23@Blitz@RUNE_TYPE_PHYSICAL_DAMAGE,@0@100@-@-@3@-@15@-@1@Blitz.mp3@-@3@16@EffectP_Blitz@-@0.5@Particle_PhysicalAttack02@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_ATTACK_DMG_SPELL_PIERCING:
			rune.setRuneByString( ( uint )ID , "24@SpellPiercing@RUNE_TYPE_MAGICAL_DAMAGE,@40@5@-@-@5@-@1@-@1@SpellPiercing.mp3@-@2@3@EffectP_SpellPiercing@-@0.5@Particle_MagicalAttack01@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_ATTACK_DMG_UNDEAD_SLASH:
			rune.setRuneByString( ( uint )ID , "25@UndeadSlash@RUNE_TYPE_PHYSICAL_DAMAGE,@60@-@-@-@8@6@-@-@1@sword_swipe.mp3@60000@3@60@EffectP_UndeadSlash@-@0.5@Particle_PhysicalAttack02@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_ATTACK_DMG_VAMPIRE_SWORD:
			rune.setRuneByString( ( uint )ID , "26@VampireSword@RUNE_TYPE_PHYSICAL_DAMAGE,@27@-@-@-@4@6@-@-@1@VampireSword.mp3@-@4@1.6@EffectP_RuneSword@-@1@Particle_PhysicalAttack01@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_ATTACK_DMG_BLOOD_BOLT:
			rune.setRuneByString( ( uint )ID , "27@BloodBolt@RUNE_TYPE_MAGICAL_DAMAGE,@55@-@-@-@2@10@-@-@1@bloodBolt.mp3@-@4@0.5@EffectP_BloodBolt@-@0.5@Particle_MagicalAttack01@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_ATTACK_DMG_CLASH:
			rune.setRuneByString( ( uint )ID , "28@Clash@RUNE_TYPE_PHYSICAL_DAMAGE,@35@-@-@-@2@6@-@-@1@R_clash.mp3@-@4@15@EffectP_Clash@-@0.5@Particle_PhysicalAttack02@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_ATTACK_EFT_REVENGE_BLADE:
			rune.setRuneByString( ( uint )ID , "29@RevengeBlade@RUNE_TYPE_MAGICAL_DAMAGE,@0@50@-@-@4@-@15@-@1@RevengeBlade.mp3@-@4@30@EffectP_RevengeBlade@-@0.5@Particle_PhysicalAttack02@-@0@0@0@0@0@0");
			break;

		// Power 80, probability 40, cost 6, EnhancePower 16 and EnhanceProbability 8. At level 2
		// these become 96 and 48.
		case RuneGameList.RUNE_ATTACK_DMG_GOBLIN_ROCKET:
			rune.setRuneByString( ( uint )ID , "30@GoblinRocket@RUNE_TYPE_PHYSICAL_DAMAGE,@80@40@-@-@6@16@8@-@1@launch01.mp3@-@4@10@EffectP_GoblinRocket@-@0.5@Particle_MagicalAttack01@-@0@0@0@0@0@0");
			break;

		// Almost every numeric column is '-', so cost, coolDown and all three Enhance values read
		// 0, and getAbilityEffect returns an empty string for this rune.
		case RuneGameList.RUNE_ATTACK_OTH_POLYMORPH:
			rune.setRuneByString( ( uint )ID , "32@Polymorph@RUNE_TYPE_CHARACTERISTICS,@0@-@-@-@-@-@-@-@1@Scream1.mp3@-@3@-@Effect_DaggerPiercing@-@0.5@-@-@0@0@0@0@0@0");
			break;

		// Its Type is RUNE_TYPE_VOID_DAMAGE, with power 25, cost 9, EnhancePower 25 and coolDown
		// 75.
		case RuneGameList.RUNE_ATTACK_DMG_VOID_BLAST:
			rune.setRuneByString( ( uint )ID , "33@VoidBlast@RUNE_TYPE_VOID_DAMAGE,@25@-@-@-@9@25@-@-@1@voidBlast.mp3@-@3@75@EffectP_VoidBlast@-@0.5@Particle_MagicalAttack01@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_ATTACK_DMG_WP_POISON_DAGGER:
			rune.setRuneByString( ( uint )ID , "36@PoisonDagger@RUNE_TYPE_PHYSICAL_DAMAGE,@20@-@-@-@4@2@-@-@1@R_dagger.mp3@48000@2@20@Effect_DaggerPiercing@-@0.5@Particle_MagicalAttack01@-@0@0@0@0@0@0");
			break;

		// The sound column holds hit_bash with no extension. That column is skipped, so only the
		// numeric and effect columns reach the Rune.
		case RuneGameList.RUNE_ATTACK_EFT_SK_BASH:
			rune.setRuneByString( ( uint )ID , "39@Bash@RUNE_TYPE_CHARACTERISTICS,@0@30@-@-@4@-@3@-@1@hit_bash@-@2@30@EffectP_Bash@-@0.5@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_ATTACK_DMG_BITE:
			rune.setRuneByString( ( uint )ID , "40@Bite@RUNE_TYPE_PHYSICAL_DAMAGE,@1@-@-@-@3@2@-@-@1@R_bite.mp3@-@1@0.5@EffectP_Bite@-@0.5@Particle_PhysicalAttack01@-@0@0@0@0@0@0");
			break;

		// Shares sheet number 40 with Bite. That field is skipped, so the two runes stay distinct:
		// Dash has power 4, cost 5 and EnhancePower 3.
		case RuneGameList.RUNE_MON_ATTACK_DMG_DASH:
			rune.setRuneByString( ( uint )ID , "40@Dash@RUNE_TYPE_PHYSICAL_DAMAGE,@4@-@-@-@5@3@-@-@1@R_bite.mp3@-@1@0.5@Effect_Dash@-@0.5@Particle_PhysicalAttack01@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_ATTACK_DMG_GHOST_TOUCH:
			rune.setRuneByString( ( uint )ID , "50@GhostTouch@RUNE_TYPE_MAGICAL_DAMAGE,@6@-@-@-@3@3@-@-@1@hit_ghostTouch@8000@1@0.5@EffectP_GhostTouch@-@0.5@Particle_MagicalAttack03@-@0@0@0@0@0@0");
			break;

		// Sheet number 423 differs from the enum value, 51. ID is taken from the argument, so the
		// difference changes nothing.
		case RuneGameList.RUNE_MON_ATTACK_PLAGUE_BITE:
			rune.setRuneByString( ( uint )ID , "423@PlagueBite@RUNE_TYPE_PHYSICAL_DAMAGE,@5@50@-@-@4@5@-@-@1@hit_bite@-@1@20@Effect_SoundOnly@-@0.5@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_ATTACK_DMG_PICKAXE:
			rune.setRuneByString( ( uint )ID , "53@Pickaxe@RUNE_TYPE_PHYSICAL_DAMAGE,@12@-@-@-@3@4@-@-@1@hit_pickaxe@-@1@0.5@Effect_SoundOnly@-@0.5@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_ATTACK_DMG_MACE:
			rune.setRuneByString( ( uint )ID , "54@Mace@RUNE_TYPE_PHYSICAL_DAMAGE,@41@-@-@-@9@2@-@-@1@mace.mp3@-@2@8@EffectP_Mace@-@0.5@Particle_PhysicalAttack02@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_ATTACK_DMG_RUDE_ATTACK:
			rune.setRuneByString( ( uint )ID , "57@RudeAttack@RUNE_TYPE_PHYSICAL_DAMAGE,@28@-@-@-@5@9@-@-@1@hit_rudeAttack@-@2@15@Effect_SoundOnly@-@0.5@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_ATTACK_DMG_THUMP:
			rune.setRuneByString( ( uint )ID , "58@Thump@RUNE_TYPE_PHYSICAL_DAMAGE,@20@-@-@-@9@20@-@-@1@hit_dash@-@1@30@EffectP_Thump@-@1@-@-@0@0@0@0@0@0");
			break;

		// Time 10 with EnhanceTime 5 in field 10 and no other increment, so level 3 gives time 10
		// + 5 × 2 = 20.
		case RuneGameList.RUNE_MON_ATTACK_EFT_AGING_TOUCH:
			rune.setRuneByString( ( uint )ID , "60@AgingTouch@RUNE_TYPE_MAGICAL_DAMAGE,@0@-@10@-@4@-@-@5@1@hit_agingTouch@-@1@12@Effect_SoundOnly@-@0.5@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_ATTACK_EFT_BACKSTAB:
			rune.setRuneByString( ( uint )ID , "61@Backstab@RUNE_TYPE_PHYSICAL_DAMAGE,@50@-@-@-@5@25@-@-@1@hit_backstab@-@2@10@Effect_SoundOnly@-@0.5@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_ATTACK_EFT_AMBUSH:
			rune.setRuneByString( ( uint )ID , "62@Ambush@RUNE_TYPE_PHYSICAL_DAMAGE,@36@30@-@-@5@12@5@-@1@hit_ambush@-@2@16@Effect_SoundOnly@-@0.5@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_ATTACK_EFT_REND:
			rune.setRuneByString( ( uint )ID , "63@Rend@RUNE_TYPE_PHYSICAL_DAMAGE,@86@-@-@-@4@25@-@-@1@attack_rend@-@2@10@Effect_SoundOnly@-@0.5@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_ATTACK_EFT_GOLDEN_DART:
			rune.setRuneByString( ( uint )ID , "64@GoldenDart@RUNE_TYPE_PHYSICAL_DAMAGE,@1@-@-@-@3@-@-@-@1@goldDart.mp3@-@2@10@Effect_DaggerPiercing@-@0.5@-@-@0@0@0@0@0@0");
			break;

		// Time 5 with EnhanceTime 1. It is a CHARACTERISTICS attack but is not listed in
		// runeIsOTHAttackGroup, which tests IDs only.
		case RuneGameList.RUNE_MON_ATTACK_EFT_ROAR:
			rune.setRuneByString( ( uint )ID , "65@Roar@RUNE_TYPE_CHARACTERISTICS,@0@-@5@-@4@-@-@1@1@effect_roar@-@2@20@Effect_SoundOnly@-@0.5@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_ATTACK_EFT_SUMMON_GUARD:
			rune.setRuneByString( ( uint )ID , "66@SummonGuard@RUNE_TYPE_CHARACTERISTICS,@0@-@-@-@3@-@-@-@1@effect_summon_guard@-@2@30@Effect_SoundOnly@-@0.5@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_ATTACK_DMG_SPEAR:
			rune.setRuneByString( ( uint )ID , "67@Spear@RUNE_TYPE_PHYSICAL_DAMAGE,@51@-@-@-@3@-@-@-@1@spear.mp3@-@3@0.5@Effect_DaggerPiercing@-@0.5@-@-@0@0@0@0@0@0");
			break;

		// Field 19 names MonEffect_AcidSpit as the particle, and the parser skips it. The stored
		// values are power 10, cost 4 and EnhancePower 10.
		case RuneGameList.RUNE_MON_ATTACK_EFT_ACID_SPIT:
			rune.setRuneByString( ( uint )ID , "68@AcidSpit@RUNE_TYPE_PHYSICAL_DAMAGE,@10@-@-@-@4@10@-@-@1@attack_acidSpit@-@3@20@Effect_SoundOnly@-@0.5@MonEffect_AcidSpit@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_ATTACK_EFT_THROWING_SPEAR:
			rune.setRuneByString( ( uint )ID , "69@ThrowingSpear_Attack@RUNE_TYPE_PHYSICAL_DAMAGE,@70@-@-@-@4@-@-@-@1@spearThrow.mp3@-@3@30@Effect_DaggerPiercing@-@0.5@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_ATTACK_DMG_FRENZY_SWOOP:
			rune.setRuneByString( ( uint )ID , "70@FrenzySwoop@RUNE_TYPE_PHYSICAL_DAMAGE,@20@-@-@-@5@15@-@-@1@hit_backstab@-@3@30@Effect_SoundOnly@-@0.5@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_ATTACK_EFT_HAUNT:
			rune.setRuneByString( ( uint )ID , "71@Haunt@RUNE_TYPE_MAGICAL_DAMAGE,@0@30@-@-@3@-@-@-@1@se_maoudamashii_magical17.mp3@-@3@30@Effect_DaggerPiercing@-@0.5@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_ATTACK_DMG_COMBAT_MASTER:
			rune.setRuneByString( ( uint )ID , "72@CombatMaster@RUNE_TYPE_PHYSICAL_DAMAGE,@68@-@-@-@3@-@-@-@1@middle_punch2.mp3@-@3@0.5@Effect_DaggerPiercing@-@0.5@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_ATTACK_EFT_NAMELESS_ANTIQUITIES:
			rune.setRuneByString( ( uint )ID , "73@NamelessAntiquities@RUNE_TYPE_MAGICAL_DAMAGE,@0@30@90@-@4@-@-@-@1@Strange_wave.mp3@-@3@20@Effect_DaggerPiercing@-@0.5@-@-@0@0@0@0@0@0");
			break;

		// coolDown 999 is read as an ordinary float. Nothing in this class treats it specially.
		case RuneGameList.RUNE_MON_ATTACK_EFT_ASSIMILATION:
			rune.setRuneByString( ( uint )ID , "76@Assimilation@RUNE_TYPE_CHARACTERISTICS,@0@-@-@-@5@-@-@-@1@Scream1.mp3@-@3@999@Effect_DaggerPiercing@-@0.5@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_ATTACK_DMG_ICE_SPEAR:
			rune.setRuneByString( ( uint )ID , "77@IceSpear@RUNE_TYPE_PHYSICAL_DAMAGE,@65@-@-@-@3@-@-@-@1@IceSpear.mp3@-@3@15@Effect_DaggerPiercing@-@0.5@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_ATTACK_DMG_BITTER_COLD:
			rune.setRuneByString( ( uint )ID , "78@BitterCold_Attack@RUNE_TYPE_MAGICAL_DAMAGE,@30@-@-@-@5@-@-@-@1@se_maoudamashii_element_water08.mp3@-@3@30@Effect_DaggerPiercing@-@0.5@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_ATTACK_EFT_POSSESSED:
			rune.setRuneByString( ( uint )ID , "79@Possessed@RUNE_TYPE_CHARACTERISTICS,@0@-@-@-@5@-@-@-@1@no_sound@-@3@40@Effect_SoundOnly@-@0.5@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_ATTACK_EFT_FORGOTTEN_TOUCH:
			rune.setRuneByString( ( uint )ID , "80@ForgottenTouch@RUNE_TYPE_CHARACTERISTICS,@0@1@-@-@5@-@-@-@1@hit_agingTouch@-@3@99@Effect_SoundOnly@-@0.5@-@-@0@0@0@0@0@0");
			break;

		// Type RUNE_TYPE_VOID_DAMAGE with power 0. The three other Examine cases carry the same
		// numbers and differ only in keyName.
		case RuneGameList.RUNE_MON_ATTACK_EFT_ACCURATE_EXAMINE:
			rune.setRuneByString( ( uint )ID , "81@AccurateExamine@RUNE_TYPE_VOID_DAMAGE,@0@-@-@-@6@-@-@-@1@hit_examine@-@3@0.5@Effect_SoundOnly@-@0.5@Particle_MagicalAttack01@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_ATTACK_EFT_AGILITY_EXAMINE:
			rune.setRuneByString( ( uint )ID , "82@AgilityExamine@RUNE_TYPE_VOID_DAMAGE,@0@-@-@-@6@-@-@-@1@hit_examine@-@3@0.5@Effect_SoundOnly@-@0.5@Particle_MagicalAttack01@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_ATTACK_EFT_COMBAT_EXAMINE:
			rune.setRuneByString( ( uint )ID , "83@CombatExamine@RUNE_TYPE_VOID_DAMAGE,@0@-@-@-@6@-@-@-@1@hit_examine@-@3@0.5@Effect_SoundOnly@-@0.5@Particle_MagicalAttack01@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_ATTACK_EFT_DEFENSE_EXAMINE:
			rune.setRuneByString( ( uint )ID , "84@DefenseExamine@RUNE_TYPE_VOID_DAMAGE,@0@-@-@-@6@-@-@-@1@hit_examine@-@3@0.5@Effect_SoundOnly@-@0.5@Particle_MagicalAttack01@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_ATTACK_EFT_FIRE_BREATH:
			rune.setRuneByString( ( uint )ID , "85@FireBreath@RUNE_TYPE_MAGICAL_DAMAGE,@65@-@-@-@4@-@-@-@1@dragon_breath1.mp3@-@3@20@Effect_DaggerPiercing@-@0.5@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_ATTACK_EFT_ACID_BREATH:
			rune.setRuneByString( ( uint )ID , "86@AcidBreath@RUNE_TYPE_MAGICAL_DAMAGE,@40@-@-@-@4@-@-@-@1@monster_breath_or_growl.mp3@-@3@20@Effect_DaggerPiercing@-@0.5@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_ATTACK_EFT_HYDRA_BITE:
			rune.setRuneByString( ( uint )ID , "87@HydraBite@RUNE_TYPE_PHYSICAL_DAMAGE,@0@-@-@-@5@-@-@-@1@R_bite.mp3@-@3@30@Effect_DaggerPiercing@-@0.5@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_ATTACK_EFT_FRIGHTEN:
			rune.setRuneByString( ( uint )ID , "88@Frighten@RUNE_TYPE_CHARACTERISTICS,@0@-@-@-@2@-@-@-@1@dragon_sigh.mp3@-@3@15@Effect_DaggerPiercing@-@0.5@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_ATTACK_DMG_WP_BATTLE_AXE:
			rune.setRuneByString( ( uint )ID , "90@BattleAxe@RUNE_TYPE_PHYSICAL_DAMAGE,@30@-@-@-@4@6@-@-@1@battleAxe.mp3@-@4@3@EffectP_BattleAxe@-@0.5@Particle_PhysicalAttack02@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_ATTACK_DMG_WP_WHIRLWIND:
			rune.setRuneByString( ( uint )ID , "92@Whirlwind@RUNE_TYPE_PHYSICAL_DAMAGE,@130@-@-@-@8@5@-@-@1@Whirlwind.mp3@-@4@45@EffectP_Whirlwind@-@0.5@Particle_PhysicalAttack02@-@0@0@0@0@0@0");
			break;

		// Power 95, probability 73 and cost 3, with no increments, so every level gives the same
		// stats.
		case RuneGameList.RUNE_MON_ATTACK_DMG_DEATH_RAY:
			rune.setRuneByString( ( uint )ID , "93@DeathRay@RUNE_TYPE_MAGICAL_DAMAGE,@95@73@-@-@3@-@-@-@1@strange_beam.mp3@-@4@0.5@Effect_DaggerPiercing@-@0.5@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_ATTACK_DMG_BLOODY:
			rune.setRuneByString( ( uint )ID , "95@Bloody@RUNE_TYPE_PHYSICAL_DAMAGE,@0@60@-@-@3@-@-@-@1@katana_cut1.mp3@-@4@30@Effect_DaggerPiercing@-@0.5@-@-@0@0@0@0@0@0");
			break;

		// Cost and coolDown are '-', so both read 0. Power 50 has no increment.
		case RuneGameList.RUNE_MON_ATTACK_DMG_BLOODY_ATTACK:
			rune.setRuneByString( ( uint )ID , "96@BloodyAttack@RUNE_TYPE_PHYSICAL_DAMAGE,@50@-@-@-@-@-@-@-@1@katana_cut1.mp3@-@4@-@Effect_DaggerPiercing@-@0.5@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_ATTACK_DMG_IRON_FIST:
			rune.setRuneByString( ( uint )ID , "97@IronFist@RUNE_TYPE_PHYSICAL_DAMAGE,@98@-@-@-@3@30@-@-@1@hit_unarmed@-@4@0.5@Effect_SoundOnly@-@0.5@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_ATTACK_DMG_RUSH:
			rune.setRuneByString( ( uint )ID , "98@Rush@RUNE_TYPE_PHYSICAL_DAMAGE,@250@-@-@-@9@50@-@-@1@attack_rush@-@4@45@Effect_SoundOnly@-@0.5@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_ATTACK_OTH_SUMMON_DEMON:
			rune.setRuneByString( ( uint )ID , "100@SummonDemon@RUNE_TYPE_CHARACTERISTICS,@0@-@-@-@15@-@-@-@1@devil_laughing1.mp3@-@4@99@Effect_DaggerPiercing@-@0.5@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_ATTACK_DMG_STAMP:
			rune.setRuneByString( ( uint )ID , "102@Stamp@RUNE_TYPE_PHYSICAL_DAMAGE,@180@-@-@-@5@-@-@-@1@giant_foot.mp3@-@4@40@Effect_DaggerPiercing@-@0.5@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_ATTACK_DMG_CURSED_BLADE:
			rune.setRuneByString( ( uint )ID , "103@CursedBlade@RUNE_TYPE_MAGICAL_DAMAGE,@0@10@-@-@3@-@-@-@1@curseBlade.mp3@-@4@0.5@Effect_DaggerPiercing@-@0.5@-@-@0@0@0@0@0@0");
			break;

		// Probability 650 is stored as read.
		case RuneGameList.RUNE_MON_ATTACK_EFT_DECAPITATE:
			rune.setRuneByString( ( uint )ID , "104@Decapitate@RUNE_TYPE_CHARACTERISTICS,@0@650@-@-@6@-@-@-@1@sword_swipe.mp3@-@4@45@Effect_DaggerPiercing@-@0.5@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_ATTACK_DMG_BLOODY_SLASH:
			rune.setRuneByString( ( uint )ID , "105@BloodySlash@RUNE_TYPE_PHYSICAL_DAMAGE,@150@50@-@-@4@-@-@-@1@sword_swipe.mp3@-@4@30@Effect_DaggerPiercing@-@0.5@-@-@0@0@0@0@0@0");
			break;

		// Power 154 comes from field 3.
		case RuneGameList.RUNE_MON_ATTACK_DMG_KICK_154:
			rune.setRuneByString( ( uint )ID , "108@Kick@RUNE_TYPE_PHYSICAL_DAMAGE,@154@-@-@-@3@-@-@-@1@R_bite.mp3@-@5@0.5@Effect_DaggerPiercing@-@0.5@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_ATTACK_DMG_RIGHTFLANK_ATTACK:
			rune.setRuneByString( ( uint )ID , "109@RightFlankAttack@RUNE_TYPE_PHYSICAL_DAMAGE,@12@-@-@-@4@10@-@-@1@hit_flankAttack@-@5@8@Effect_SoundOnly@-@0.5@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_ATTACK_DMG_LEFTFLANK_ATTACK:
			rune.setRuneByString( ( uint )ID , "110@LeftFlankAttack@RUNE_TYPE_PHYSICAL_DAMAGE,@12@-@-@-@4@10@-@-@1@hit_flankAttack@-@5@8@Effect_SoundOnly@-@0.5@-@-@0@0@0@0@0@0");
			break;

		// Power 101, time 16, cost 8 and EnhancePower 9. By value it is in the attack group, and
		// it is not one of the IDs runeIsPoisonGroup accepts.
		case RuneGameList.RUNE_MON_ATTACK_DMG_POISON_BOLT:
			rune.setRuneByString( ( uint )ID , "112@PoisonBolt@RUNE_TYPE_MAGICAL_DAMAGE,@101@-@16@-@8@9@-@-@1@R_bite.mp3@-@5@25@Effect_Poison@-@1@Particle_MagicalAttack01@-@0@0@0@0@0@0");
			break;

		// EnhancePower 100, so level 3 adds 200 to power 180, giving 380.
		case RuneGameList.RUNE_MON_ATTACK_DMG_CHARGE:
			rune.setRuneByString( ( uint )ID , "114@Charge@RUNE_TYPE_PHYSICAL_DAMAGE,@180@-@-@-@4@100@-@-@1@hit_flankAttack@-@5@25@Effect_SoundOnly@-@0.5@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_ATTACK_OTH_IMITATE:
			rune.setRuneByString( ( uint )ID , "116@Imitate@RUNE_TYPE_CHARACTERISTICS,@0@-@-@-@4@-@-@-@1@R_bite.mp3@-@5@30@Effect_DaggerPiercing@-@0.5@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_ATTACK_DMG_VENOM_BITE:
			rune.setRuneByString( ( uint )ID , "117@VenomBite@RUNE_TYPE_PHYSICAL_DAMAGE,@113@-@-@-@4@-@-@-@1@R_bite.mp3@-@5@25@Effect_DaggerPiercing@-@0.5@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_ATTACK_DMG_ELEMENT_BOLT:
			rune.setRuneByString( ( uint )ID , "120@ElementBolt@RUNE_TYPE_MAGICAL_DAMAGE,@187@-@-@-@3@11@-@-@1@hit_elementBolt@-@5@0.5@Effect_SoundOnly@-@0.5@-@-@0@0@0@0@0@0");
			break;

		// Probability 250 with EnhanceProbability 100, so level 2 gives 350.
		case RuneGameList.RUNE_MON_ATTACK_EFT_FORCE_OF_NATURE:
			rune.setRuneByString( ( uint )ID , "122@ForceOfNature@RUNE_TYPE_MAGICAL_DAMAGE,@0@250@-@-@3@-@100@-@1@hit_agingTouch@-@5@35@Effect_SoundOnly@-@0.5@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_ATTACK_EFT_SOUL_TEARING:
			rune.setRuneByString( ( uint )ID , "125@SoulTearing@RUNE_TYPE_MAGICAL_DAMAGE,@0@50@-@-@5@-@5@-@1@heal_SoulTearing@-@5@40@Effect_SoundOnly@-@0.5@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_ATTACK_OTH_BRAINWASHING:
			rune.setRuneByString( ( uint )ID , "127@Brainwashing@RUNE_TYPE_CHARACTERISTICS,@0@-@-@-@2@-@-@-@1@R_bite.mp3@-@5@40@Effect_DaggerPiercing@-@0.5@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_ATTACK_OTH_MEGA_POISON:
			rune.setRuneByString( ( uint )ID , "128@MegaPoison@RUNE_TYPE_CHARACTERISTICS,@0@-@-@-@5@-@-@-@1@hit_megaPoison@-@5@40@Effect_SoundOnly@-@0.5@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_ATTACK_DMG_CLAW:
			rune.setRuneByString( ( uint )ID , "129@Claw@RUNE_TYPE_PHYSICAL_DAMAGE,@16@-@-@-@3@15@-@-@1@hit_claw@-@6@0.5@Effect_SoundOnly@-@0.5@-@-@0@0@0@0@0@0");
			break;

		// Field 8 holds '0' rather than '-'. Both read as 0, so the only increment is
		// probability's 20.
		case RuneGameList.RUNE_MON_ATTACK_DMG_FEATHER_ARROW:
			rune.setRuneByString( ( uint )ID , "130@FeatherArrow@RUNE_TYPE_CHARACTERISTICS,@0@45@-@-@5@0@20@-@1@hit_featherArrow@-@6@10@Effect_SoundOnly@-@0.5@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_ATTACK_DMG_WAIL_OF_BANSHEE:
			rune.setRuneByString( ( uint )ID , "132@WailOfBanshee@RUNE_TYPE_MAGICAL_DAMAGE,@20@-@-@-@4@5@-@-@1@effect_WailOfBanshee@-@6@30@Effect_SoundOnly@-@0.5@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_ATTACK_DMG_GREAT_AXE:
			rune.setRuneByString( ( uint )ID , "133@GreatAxe@RUNE_TYPE_PHYSICAL_DAMAGE,@158@-@-@-@6@13@-@-@1@hit_axe@-@6@0.5@Effect_SoundOnly@-@0.5@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_ATTACK_DMG_ROCKFALL:
			rune.setRuneByString( ( uint )ID , "134@Rockfall@RUNE_TYPE_MAGICAL_DAMAGE,@236@30@-@-@3@-@-@-@1@R_bite.mp3@-@6@0.5@Effect_DaggerPiercing@-@0.5@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_ATTACK_EFT_HOLD_PERSON:
			rune.setRuneByString( ( uint )ID , "135@HoldPerson@RUNE_TYPE_CHARACTERISTICS,@0@-@-@-@5@-@-@-@1@R_bite.mp3@-@6@30@Effect_DaggerPiercing@-@0.5@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_ATTACK_DMG_EARTHQUAKE:
			rune.setRuneByString( ( uint )ID , "136@Earthquake@RUNE_TYPE_MAGICAL_DAMAGE,@201@50@-@-@3@-@-@-@1@R_bite.mp3@-@6@30@Effect_DaggerPiercing@-@0.5@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_ATTACK_DMG_DISEASES_CLAW:
			rune.setRuneByString( ( uint )ID , "137@DiseasesClaw@RUNE_TYPE_PHYSICAL_DAMAGE,@72@50@-@-@4@30@-@-@1@hit_DiseasesClaw@-@6@30@Effect_SoundOnly@-@0.5@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_ATTACK_DMG_SUBDUCTION:
			rune.setRuneByString( ( uint )ID , "138@Subduction@RUNE_TYPE_PHYSICAL_DAMAGE,@0@-@-@-@5@-@-@-@1@R_bite.mp3@-@6@30@Effect_DaggerPiercing@-@0.5@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_ATTACK_DMG_POISON_STING:
			rune.setRuneByString( ( uint )ID , "141@PoisonSting@RUNE_TYPE_PHYSICAL_DAMAGE,@201@-@-@-@4@-@-@-@1@R_bite.mp3@-@6@25@Effect_DaggerPiercing@-@0.5@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_ATTACK_DMG_CHAOS_STRIKE:
			rune.setRuneByString( ( uint )ID , "142@ChaosStrike@RUNE_TYPE_PHYSICAL_DAMAGE,@0@-@-@-@5@-@-@-@1@R_bite.mp3@-@6@30@Effect_DaggerPiercing@-@0.5@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_ATTACK_DMG_ROCK_THROWING:
			rune.setRuneByString( ( uint )ID , "144@RockThrowing@RUNE_TYPE_PHYSICAL_DAMAGE,@0@250@-@-@5@-@100@-@1@hit_RockThrowing@-@6@30@Effect_SoundOnly@-@0.5@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_ATTACK_DMG_FIRE_BOLT:
			rune.setRuneByString( ( uint )ID , "145@FireBolt@RUNE_TYPE_MAGICAL_DAMAGE,@184@-@-@-@3@-@-@-@1@R_bite.mp3@-@6@0.5@Effect_DaggerPiercing@-@0.5@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_ATTACK_DMG_DRAGON_BREATH:
			rune.setRuneByString( ( uint )ID , "147@DragonBreath@RUNE_TYPE_PHYSICAL_DAMAGE,@294@-@-@-@5@-@-@-@1@R_bite.mp3@-@6@30@Effect_DaggerPiercing@-@0.5@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_ATTACK_OTH_TAIL_SWEEP:
			rune.setRuneByString( ( uint )ID , "148@TailSweep@RUNE_TYPE_CHARACTERISTICS,@0@50@-@-@8@-@-@-@1@R_bite.mp3@-@6@50@Effect_DaggerPiercing@-@0.5@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_ATTACK_DMG_ARCANE:
			rune.setRuneByString( ( uint )ID , "149@Arcane@RUNE_TYPE_MAGICAL_DAMAGE,@336@-@-@-@3@-@-@-@1@R_bite.mp3@-@6@0.5@Effect_DaggerPiercing@-@0.5@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_ATTACK_DMG_BLADE_CLAW:
			rune.setRuneByString( ( uint )ID , "150@BladeClaw@RUNE_TYPE_PHYSICAL_DAMAGE,@294@-@-@-@4@-@-@-@1@R_bite.mp3@-@6@0.5@Effect_DaggerPiercing@-@0.5@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_ATTACK_DMG_HURRICANE:
			rune.setRuneByString( ( uint )ID , "151@Hurricane@RUNE_TYPE_MAGICAL_DAMAGE,@254@-@8@-@4@-@-@-@1@R_bite.mp3@-@6@30@Effect_DaggerPiercing@-@0.5@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_ATTACK_EFT_INTIMIDATE:
			rune.setRuneByString( ( uint )ID , "153@Intimidate@RUNE_TYPE_MAGICAL_DAMAGE,@0@-@-@-@5@-@-@-@1@R_bite.mp3@-@6@30@Effect_DaggerPiercing@-@0.5@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_ATTACK_DMG_VAMPIRE_AXE:
			rune.setRuneByString( ( uint )ID , "154@VampireAxe@RUNE_TYPE_PHYSICAL_DAMAGE,@314@-@-@-@4@-@-@-@1@R_bite.mp3@-@6@0.5@Effect_DaggerPiercing@-@0.5@-@-@0@0@0@0@0@0");
			break;

		// Sheet number 424 is skipped. The stored values are power 1, cost 2, EnhancePower 2 and
		// coolDown 3.
		case RuneGameList.RUNE_MON_ATTACK_DMG_VAMPIRE_BAT_BITE:
			rune.setRuneByString( ( uint )ID , "424@VampireBite@RUNE_TYPE_PHYSICAL_DAMAGE,@1@-@-@-@2@2@-@-@1@hit_VampireBite@-@1@3@Effect_SoundOnly@-@0.5@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_ATTACK_DMG_THUNDER_CLAP:
			rune.setRuneByString( ( uint )ID , "155@ThunderClap@RUNE_TYPE_MAGICAL_DAMAGE,@218@-@8@-@5@-@-@-@1@R_bite.mp3@-@6@30@Effect_DaggerPiercing@-@0.5@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_ATTACK_EFT_SKULLSPLITTER:
			rune.setRuneByString( ( uint )ID , "156@Skullsplitter@RUNE_TYPE_PHYSICAL_DAMAGE,@0@1@-@-@5@-@-@-@1@R_bite.mp3@-@6@60@Effect_DaggerPiercing@-@0.5@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_ATTACK_DMG_CLEAVE:
			rune.setRuneByString( ( uint )ID , "157@Cleave@RUNE_TYPE_PHYSICAL_DAMAGE,@100@-@-@-@5@-@-@-@1@R_bite.mp3@-@6@40@Effect_DaggerPiercing@-@0.5@-@-@0@0@0@0@0@0");
			break;

		// Sheet number 156 repeats Skullsplitter's. That field is skipped, so both runes still
		// build from their own IDs.
		case RuneGameList.RUNE_MON_ATTACK_EFT_CANNIBALIZE:
			rune.setRuneByString( ( uint )ID , "156@Cannibalize@RUNE_TYPE_CHARACTERISTICS,@0@20@-@-@1@-@50@-@1@effect_Cannibalize@-@6@60@Effect_SoundOnly@-@0.5@-@-@0@0@0@0@0@0");
			break;

		// Field 6 is 2, so this attack has timeInterval 2. It also has cost 1 and EnhancePower 25.
		case RuneGameList.RUNE_MON_ATTACK_OTH_DEVIL_FETUS:
			rune.setRuneByString( ( uint )ID , "248@DevilFetus@RUNE_TYPE_CHARACTERISTICS,@20@-@-@2@1@25@-@-@1@effect_devilFetus@-@1@15@Effect_SoundOnly@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_ATTACK_DMG_DIRE_BITE:
			rune.setRuneByString( ( uint )ID , "248@DireBite@RUNE_TYPE_PHYSICAL_DAMAGE,@93@60@-@-@5@25@-@-@1@hit_bite@-@1@15@Effect_SoundOnly@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_ATTACK_OTH_ESCAPE:
			rune.setRuneByString( ( uint )ID , "248@Escape@RUNE_TYPE_CHARACTERISTICS,@0@35@-@-@3@5@-@-@1@effect_escape_try@-@1@5@Effect_SoundOnly@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_ATTACK_OTH_NEGATIVE_RAY:
			rune.setRuneByString( ( uint )ID , "248@NegativeRay@RUNE_TYPE_CHARACTERISTICS,@0@-@-@-@3@-@-@-@1@no_sound@-@1@15@Effect_SoundOnly@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_ATTACK_OTH_ENHANCE_RAY:
			rune.setRuneByString( ( uint )ID , "248@EnhanceRay@RUNE_TYPE_CHARACTERISTICS,@0@-@-@-@3@-@-@-@1@no_sound@-@1@15@Effect_SoundOnly@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_ATTACK_OTH_OUSIDER_TRANSFER:
			rune.setRuneByString( ( uint )ID , "248@OutsiderTransfer@RUNE_TYPE_CHARACTERISTICS,@0@-@-@-@3@-@-@-@1@no_sound@-@1@15@Effect_SoundOnly@-@1@-@-@0@0@0@0@0@0");
			break;

		// Probability 500 and coolDown 99. The seven cases from DevilFetus to Greed all carry
		// sheet number 248, which the parser skips.
		case RuneGameList.RUNE_MON_ATTACK_OTH_GREED:
			rune.setRuneByString( ( uint )ID , "248@Greed@RUNE_TYPE_CHARACTERISTICS,@0@500@-@-@3@-@-@-@1@no_sound@-@1@99@Effect_SoundOnly@-@1@-@-@0@0@0@0@0@0");
			break;
		#endregion
		#region RUNE_HEAL
		// Power 10, probability 25, cost 4, EnhancePower 4 and ShopPrice 4000, so level 2 gives
		// power 14.
		case RuneGameList.RUNE_HEAL_HEL_HERB:
			rune.setRuneByString( ( uint )ID , "161@Herb@RUNE_TYPE_HEAL,@10@25@-@-@4@4@-@-@1@R_heal1.mp3@4000@1@30@EffectP_Heal@-@1@Particle_Heal01@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_HEAL_HEL_HEAL_WOUNDS:
			rune.setRuneByString( ( uint )ID , "162@HealWounds@RUNE_TYPE_HEAL,@40@-@-@-@4@5@-@-@1@R_heal1.mp3@16000@2@30@EffectP_Heal@-@1@Particle_Heal01@-@0@0@0@0@0@0");
			break;

		// Power 80, cost 4, EnhancePower 6, ShopPrice 32000 and tier 3.
		case RuneGameList.RUNE_HEAL_HEL_HEAL_POTION:
			rune.setRuneByString( ( uint )ID , "163@HealPotion@RUNE_TYPE_HEAL,@80@-@-@-@4@6@-@-@1@R_heal1.mp3@32000@3@30@EffectP_Heal@-@1@Particle_Heal01@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_HEAL_HEL_MANDRAKE_ROOT:
			rune.setRuneByString( ( uint )ID , "164@MandrakeRoot@RUNE_TYPE_HEAL,@214@-@-@-@4@7@-@-@1@R_heal1.mp3@-@4@30@EffectP_Heal@-@1@Particle_Heal01@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_HEAL_HEL_FOUNTAIN_OF_LIFE:
			rune.setRuneByString( ( uint )ID , "165@FountainOfLife@RUNE_TYPE_HEAL,@338@-@-@-@4@8@-@-@1@R_heal1.mp3@-@5@30@EffectP_Heal@-@1@Particle_Heal01@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_HEAL_HEL_DRAGON_BLOOD:
			rune.setRuneByString( ( uint )ID , "166@DragonBlood@RUNE_TYPE_HEAL,@471@-@-@-@4@9@-@-@1@R_heal1.mp3@-@6@30@EffectP_Heal@-@1@Particle_Heal01@-@0@0@0@0@0@0");
			break;

		// Only power 10 is set. keyName _empty is passed to Localization like any other key.
		case RuneGameList.RUNE_HEAL_HEL_MEDITATION:
			rune.setRuneByString( ( uint )ID , "168@_empty@RUNE_TYPE_HEAL,@10@-@-@-@-@-@-@-@1@-@-@1@-@EffectP_Heal@-@1@Particle_Heal01@-@0@0@0@0@0@0");
			break;

		// Every stat column is '-', so power, cost and all increments read 0.
		case RuneGameList.RUNE_MON_HEAL_DMG_VAMPIRE:
			rune.setRuneByString( ( uint )ID , "169@BloodDrain@RUNE_TYPE_HEAL,@-@-@-@-@-@-@-@-@1@-@-@1@-@EffectP_Heal@-@1@Particle_Heal01@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_HEAL_HEL_HEAL_MASTER:
			rune.setRuneByString( ( uint )ID , "171@HealMaster@RUNE_TYPE_HEAL,@-@-@-@-@4@-@-@-@1@R_heal1.mp3@-@3@90@EffectP_Heal@-@1@Particle_Heal01@-@0@0@0@0@0@0");
			break;
		#endregion
		#region RUNE_RECOVERY
		// A dispel whose stat columns are all '-' except cost 2. getAbilityEffect returns an empty
		// string for it and getAbilityEffectAddedValue returns 0.
		case RuneGameList.RUNE_RECOVERY_DIS_RESTORE:
			rune.setRuneByString( ( uint )ID , "175@Restore@RUNE_TYPE_DISPEL,@-@-@-@-@2@-@-@-@1@R_recovery1.mp3@12000@2@35@Effect_RecoverySkill@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_RECOVERY_DIS_DISPEL:
			rune.setRuneByString( ( uint )ID , "176@Dispel@RUNE_TYPE_DISPEL,@-@-@-@-@2@-@-@-@1@R_recovery1.mp3@25000@2@35@Effect_RecoverySkill@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_RECOVERY_DIS_IMMOLATION:
			rune.setRuneByString( ( uint )ID , "177@Immolation@RUNE_TYPE_DISPEL,@-@5@-@-@5@-@-@-@1@R_recovery1.mp3@-@3@20@Effect_RecoverySkill@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_RECOVERY_DIS_ELAPSE:
			rune.setRuneByString( ( uint )ID , "178@Elapse@RUNE_TYPE_DISPEL,@-@5@-@-@5@-@-@-@1@R_recovery1.mp3@-@3@20@Effect_RecoverySkill@-@1@-@-@0@0@0@0@0@0");
			break;

		// Its value, 139, opens the recovery save block. runeIsRecoveryGroup includes it, while
		// runeIsHealGroup, which starts at 140, does not.
		case RuneGameList.RUNE_RECOVERY_DIS_AD_MINOR:
			rune.setRuneByString( ( uint )ID , "181@MinorAntidote@RUNE_TYPE_DISPEL,@-@-@-@-@2@-@-@-@1@R_recovery1.mp3@600@1@18@Effect_RecoverySkill@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_RECOVERY_DIS_AD_LESSER:
			rune.setRuneByString( ( uint )ID , "182@LesserAntidote@RUNE_TYPE_DISPEL,@-@-@-@-@2@-@-@-@1@R_recovery1.mp3@5000@1@18@Effect_RecoverySkill@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_RECOVERY_DIS_AD_MEDIUM:
			rune.setRuneByString( ( uint )ID , "183@MediumAntidote@RUNE_TYPE_DISPEL,@-@-@-@-@2@-@-@-@1@R_recovery1.mp3@25000@1@18@Effect_RecoverySkill@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_RECOVERY_DIS_AD_STRONG:
			rune.setRuneByString( ( uint )ID , "184@StrongAntidote@RUNE_TYPE_DISPEL,@-@-@-@-@2@-@-@-@1@R_recovery1.mp3@-@1@18@Effect_RecoverySkill@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_RECOVERY_DIS_AD_SUPER:
			rune.setRuneByString( ( uint )ID , "185@SuperAntidote@RUNE_TYPE_DISPEL,@-@-@-@-@2@-@-@-@1@R_recovery1.mp3@-@1@18@Effect_RecoverySkill@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_RECOVERY_DIS_CU_MINOR:
			rune.setRuneByString( ( uint )ID , "186@MinorCure@RUNE_TYPE_DISPEL,@-@-@-@-@2@-@-@-@1@R_recovery1.mp3@-@1@35@Effect_RecoverySkill@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_RECOVERY_DIS_CU_LESSER:
			rune.setRuneByString( ( uint )ID , "187@LesserCure@RUNE_TYPE_DISPEL,@-@-@-@-@2@-@-@-@1@R_recovery1.mp3@5000@1@35@Effect_RecoverySkill@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_RECOVERY_DIS_CU_MEDIUM:
			rune.setRuneByString( ( uint )ID , "188@MediumCure@RUNE_TYPE_DISPEL,@-@-@-@-@2@-@-@-@1@R_recovery1.mp3@25000@1@35@Effect_RecoverySkill@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_RECOVERY_DIS_CU_STRONG:
			rune.setRuneByString( ( uint )ID , "189@StrongCure@RUNE_TYPE_DISPEL,@-@-@-@-@2@-@-@-@1@R_recovery1.mp3@-@1@35@Effect_RecoverySkill@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_RECOVERY_DIS_CU_SUPER:
			rune.setRuneByString( ( uint )ID , "190@SuperCure@RUNE_TYPE_DISPEL,@-@-@-@-@2@-@-@-@1@R_recovery1.mp3@-@1@35@Effect_RecoverySkill@-@1@-@-@0@0@0@0@0@0");
			break;

		// Cost 3, coolDown 40 and its own effect prefab, Effect_PainSuppression, which differs
		// from the Effect_RecoverySkill of its neighbours.
		case RuneGameList.RUNE_RECOVERY_DIS_CU_PAIN_SUPPRESSION:
			rune.setRuneByString( ( uint )ID , "191@PainSuppression@RUNE_TYPE_DISPEL,@-@-@-@-@3@-@-@-@1@R_recovery1.mp3@-@2@40@Effect_PainSuppression@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_RECOVERY_DIS_MYSTERY_MASTER:
			rune.setRuneByString( ( uint )ID , "192@MysteryMaster@RUNE_TYPE_DISPEL,@-@-@-@-@1@-@-@-@1@R_recovery1.mp3@-@3@20@Effect_RecoverySkill@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_RECOVERY_DIS_NAMELESS_RELIC:
			rune.setRuneByString( ( uint )ID , "193@NamelessRelic@RUNE_TYPE_DISPEL,@-@-@-@-@1@-@-@-@1@R_recovery1.mp3@-@3@30@Effect_RecoverySkill@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_RECOVERY_DIS_UNDEAD_HOWL:
			rune.setRuneByString( ( uint )ID , "194@UndeadHowl@RUNE_TYPE_DISPEL,@-@-@-@-@1@-@-@-@1@R_recovery1.mp3@-@3@60@Effect_RecoverySkill@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_RECOVERY_DIS_PURGE:
			rune.setRuneByString( ( uint )ID , "195@Purge@RUNE_TYPE_DISPEL,@-@-@-@-@1@-@-@-@1@R_recovery1.mp3@-@3@10@Effect_RecoverySkill@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_RECOVERY_DIS_DEMON_HOWL:
			rune.setRuneByString( ( uint )ID , "196@DemonHowl@RUNE_TYPE_DISPEL,@-@-@-@-@1@-@-@-@1@R_recovery1.mp3@-@3@25@Effect_RecoverySkill@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_RECOVERY_DIS_FEED:
			rune.setRuneByString( ( uint )ID , "197@Feed@RUNE_TYPE_DISPEL,@-@-@-@-@5@-@-@-@1@R_recovery1.mp3@-@5@30@Effect_RecoverySkill@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_RECOVERY_DIS_DEVOUR_ENERGY:
			rune.setRuneByString( ( uint )ID , "198@DevourEnergy@RUNE_TYPE_DISPEL,@250@-@-@-@3@-@-@-@1@R_recovery1.mp3@-@5@15@Effect_RecoverySkill@-@1@-@-@0@0@0@0@0@0");
			break;

		// Power 999 is read but never scaled, because EnhancePower is '-'. The sound column,
		// effect_crush, is skipped.
		case RuneGameList.RUNE_RECOVERY_DIS_CRUSH:
			rune.setRuneByString( ( uint )ID , "199@Crush@RUNE_TYPE_DISPEL,@999@-@-@-@5@-@-@-@1@effect_crush@-@6@25@Effect_SoundOnly@-@1@-@-@0@0@0@0@0@0");
			break;
		#endregion
		#region RUNE_BUFFER
		// Power 2, probability 25, time 25, cost 4 and EnhancePower 1. The Buffer_ message key in
		// field 20 is skipped by the parser.
		case RuneGameList.RUNE_BUFFER_DCN_AM_PADDED:
			rune.setRuneByString( ( uint )ID , "200@PaddedArmor@RUNE_TYPE_PHYSICAL_DEFENSE,@2@25@25@-@4@1@-@-@1@R_buffer1.mp3@-@1@25@Effect_Buffer01@-@1@-@Buffer_MessageReducePhysicalDamage@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_BUFFER_DCN_AM_LEATHER_ARMOR:
			rune.setRuneByString( ( uint )ID , "201@LeatherArmor@RUNE_TYPE_PHYSICAL_DEFENSE,@7@-@25@-@4@2@-@-@1@R_buffer1.mp3@6000@2@25@Effect_Buffer01@-@1@-@Buffer_MessageReducePhysicalDamage@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_BUFFER_DCN_AM_CHAIN_ARMOR:
			rune.setRuneByString( ( uint )ID , "202@ChainArmor@RUNE_TYPE_PHYSICAL_DEFENSE,@17@-@25@-@4@3@-@-@1@R_buffer1.mp3@12000@3@25@Effect_Buffer01@-@1@-@Buffer_MessageReducePhysicalDamage@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_BUFFER_DCN_AM_SCALE_MAIL:
			rune.setRuneByString( ( uint )ID , "203@ScaleMail@RUNE_TYPE_PHYSICAL_DEFENSE,@45@-@25@-@4@4@-@-@1@R_buffer1.mp3@-@4@25@Effect_Buffer01@-@1@-@Buffer_MessageReducePhysicalDamage@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_BUFFER_DCN_AM_BREAST_PLATE:
			rune.setRuneByString( ( uint )ID , "204@Breastplate@RUNE_TYPE_PHYSICAL_DEFENSE,@38@-@25@-@4@5@-@-@1@R_buffer1.mp3@-@5@25@Effect_Buffer01@-@1@-@Buffer_MessageReducePhysicalDamage@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_BUFFER_DCN_AM_PLATE_ARMOR:
			rune.setRuneByString( ( uint )ID , "205@PlateArmor@RUNE_TYPE_PHYSICAL_DEFENSE,@59@-@25@-@4@6@-@-@1@R_buffer1.mp3@-@6@25@Effect_Buffer01@-@1@-@Buffer_MessageReducePhysicalDamage@0@0@0@0@0@0");
			break;

		// Power 1, probability 25, time 25, cost 4 and EnhancePower 1, matching PaddedArmor's
		// numbers apart from power and Type.
		case RuneGameList.RUNE_BUFFER_DCN_MAM_MAGICFIELD:
			rune.setRuneByString( ( uint )ID , "206@MagicField@RUNE_TYPE_MAGICAL_DEFENSE,@1@25@25@-@4@1@-@-@1@R_buffer1.mp3@-@1@25@Effect_Buffer01@-@1@-@Buffer_MessageReduceMagicalDamage@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_BUFFER_DCN_MAM_SPELLFIELD:
			rune.setRuneByString( ( uint )ID , "207@SpellField@RUNE_TYPE_MAGICAL_DEFENSE,@6@-@20@-@4@3@-@-@1@R_buffer1.mp3@8000@2@20@Effect_Buffer01@-@1@-@Buffer_MessageReduceMagicalDamage@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_BUFFER_DCN_MAM_RUNEFIELD:
			rune.setRuneByString( ( uint )ID , "208@RuneField@RUNE_TYPE_MAGICAL_DEFENSE,@17@-@20@-@4@4@-@-@1@R_buffer1.mp3@-@3@20@Effect_Buffer01@-@1@-@Buffer_MessageReduceMagicalDamage@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_BUFFER_DCN_MAM_MYSTERYFIELD:
			rune.setRuneByString( ( uint )ID , "209@MysteryField@RUNE_TYPE_MAGICAL_DEFENSE,@36@-@20@-@4@5@-@-@1@R_buffer1.mp3@-@4@20@Effect_Buffer01@-@1@-@Buffer_MessageReduceMagicalDamage@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_BUFFER_DCN_MAM_HOLYFIELD:
			rune.setRuneByString( ( uint )ID , "210@HolyField@RUNE_TYPE_MAGICAL_DEFENSE,@31@-@20@-@4@4@-@-@1@R_buffer1.mp3@-@5@20@Effect_Buffer01@-@1@-@Buffer_MessageReduceMagicalDamage@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_BUFFER_DCN_MAM_DIVINEFIELD:
			rune.setRuneByString( ( uint )ID , "211@DivineField@RUNE_TYPE_MAGICAL_DEFENSE,@47@-@20@-@4@5@-@-@1@R_buffer1.mp3@-@6@20@Effect_Buffer01@-@1@-@Buffer_MessageReduceMagicalDamage@0@0@0@0@0@0");
			break;

		// Power 3, probability 25, time 20, cost 4, EnhancePower 1, EnhanceTime 1 and ShopPrice
		// 4000. Level 3 gives power 5 and time 22.
		case RuneGameList.RUNE_BUFFER_DCN_SK_BLESS:
			rune.setRuneByString( ( uint )ID , "212@Bless@RUNE_TYPE_BUFFER,@3@25@20@-@4@1@-@1@1@R_buffer1.mp3@4000@1@40@Effect_Buffer01@-@1@-@Buffer_MessageAttackUp@0@0@0@0@0@0");
			break;

		// Type RUNE_TYPE_HEAL, but a buffer by value. timeInterval 2 comes from field 6.
		case RuneGameList.RUNE_BUFFER_DUR_SK_BANDAGE:
			rune.setRuneByString( ( uint )ID , "213@Bandage@RUNE_TYPE_HEAL,@1@-@10@2@4@1@-@-@1@R_buffer1.mp3@-@1@16@Effect_Buffer01@-@1@-@Buffer_MessageHOT@0@0@0@0@0@0");
			break;

		// No power, probability 50, time 10, cost 2, and EnhanceTime 1 as the only increment.
		// Level 3 gives time 12, and getAbilityEffectAddedValue at 50 percent then returns 6.
		case RuneGameList.RUNE_BUFFER_DIR_SK_AIM:
			rune.setRuneByString( ( uint )ID , "214@Aim@RUNE_TYPE_BUFFER,@-@50@10@-@2@-@-@1@1@R_buffer1.mp3@-@1@20@Effect_Buffer01@-@1@Particle_Ability_HitRate@Buffer_MessageAttackRateUp@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_BUFFER_DIR_GAZE:
			rune.setRuneByString( ( uint )ID , "215@Gaze@RUNE_TYPE_BUFFER,@-@20@20@-@2@-@2@-@1@R_buffer1.mp3@-@1@20@Effect_Buffer01@-@1@Particle_Ability_HitRate@Buffer_MessageAttackRateUp@0@0@0@0@0@0");
			break;

		// Probability 40, time 10, cost 2, EnhanceTime 1 and ShopPrice 1200.
		case RuneGameList.RUNE_BUFFER_DIR_SK_DEFEND:
			rune.setRuneByString( ( uint )ID , "216@Defend@RUNE_TYPE_BUFFER,@-@40@10@-@2@-@-@1@1@R_buffer1.mp3@1200@1@20@Effect_Buffer01@-@1@Particle_Ability_Block@Buffer_MessageBlockUp@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_BUFFER_DIR_SK_SHIELD:
			rune.setRuneByString( ( uint )ID , "217@Shield@RUNE_TYPE_BUFFER,@-@25@20@-@2@-@1@-@1@R_buffer1.mp3@-@1@20@Effect_Buffer01@-@1@Particle_Ability_Block@Buffer_MessageBlockUp@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_BUFFER_DIR_SK_EVADE:
			rune.setRuneByString( ( uint )ID , "218@Evade@RUNE_TYPE_BUFFER,@-@40@10@-@2@-@-@1@1@R_buffer1.mp3@-@1@20@Effect_Buffer01@-@1@Particle_Ability_Dodge@Buffer_MessageDodgeUp@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_BUFFER_DIR_SK_HIDE:
			rune.setRuneByString( ( uint )ID , "219@Hide@RUNE_TYPE_BUFFER,@-@25@20@-@2@-@2@-@1@R_buffer1.mp3@600@1@20@Effect_Buffer01@-@1@Particle_Ability_Dodge@Buffer_MessageDodgeUp@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_BUFFER_DIR_SK_CONCENTRATE:
			rune.setRuneByString( ( uint )ID , "220@Concentrate@RUNE_TYPE_BUFFER,@-@50@10@-@4@-@-@1@1@R_buffer1.mp3@1000@1@20@Effect_Buffer01@-@1@Particle_Ability_Critical@Buffer_MessageCriticalUp@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_BUFFER_DIR_ARMS_LORE:
			rune.setRuneByString( ( uint )ID , "221@ArmsLore@RUNE_TYPE_BUFFER,@-@25@20@-@3@-@2@-@1@R_buffer1.mp3@-@1@20@Effect_Buffer01@-@1@Particle_Ability_Critical@Buffer_MessageCriticalUp@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_BUFFER_OTH_FOCUS:
			rune.setRuneByString( ( uint )ID , "222@Focus@RUNE_TYPE_BUFFER,@-@-@10@-@3@-@-@1@1@R_buffer1.mp3@24000@2@25@Effect_Buffer01@-@1@-@Buffer_MessageFocus@0@0@0@0@0@0");
			break;

		// Probability 10, time 30, cost 5 and EnhanceProbability 10, so level 3 gives probability
		// 30.
		case RuneGameList.RUNE_BUFFER_OTH_CRITICAL_PROFICIENT:
			rune.setRuneByString( ( uint )ID , "223@CriticalProficient@RUNE_TYPE_BUFFER,@-@10@30@-@5@-@10@-@1@R_buffer1.mp3@-@2@40@Effect_Buffer01@-@1@-@Buffer_MessageCriticalProficient@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_BUFFER_DCN_ENPOWER_SPELL:
			rune.setRuneByString( ( uint )ID , "224@EnpowerSpell@RUNE_TYPE_BUFFER,@4@-@20@-@3@3@-@-@1@R_buffer1.mp3@-@2@16@Effect_Buffer01@-@1@-@Buffer_MessageMagicalDmgUp@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_BUFFER_OTH_GUARDING:
			rune.setRuneByString( ( uint )ID , "225@Guarding@RUNE_TYPE_BUFFER,@-@-@8@-@2@-@-@2@1@R_buffer1.mp3@18000@2@30@Effect_Buffer01@-@1@-@Buffer_MessageGuarding@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_BUFFER_DCN_EXCITEMENT:
			rune.setRuneByString( ( uint )ID , "226@Excitement@RUNE_TYPE_BUFFER,@4@-@12@-@2@4@-@-@1@R_buffer1.mp3@18000@3@30@Effect_Buffer02@-@1@-@Buffer_MessageAbilityUp@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_BUFFER_OTH_ENERGY_SHIELD:
			rune.setRuneByString( ( uint )ID , "227@EnergyShield@RUNE_TYPE_BUFFER,@-@-@15@-@3@-@-@2@1@R_buffer1.mp3@-@3@35@Effect_Buffer01@-@1@-@Buffer_MessageEnergyShield@0@0@0@0@0@0");
			break;

		// Power 10, time 30, timeInterval 3, cost 6 and EnhanceTime 3, so level 4 gives time 39.
		case RuneGameList.RUNE_BUFFER_DAP_REGENERATE:
			rune.setRuneByString( ( uint )ID , "228@Regenerate@RUNE_TYPE_HEAL,@10@-@30@3@6@-@-@3@1@R_buffer1.mp3@36000@3@60@Effect_Buffer01@-@1@-@Buffer_MessageHOT@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_BUFFER_DAP_HASTE:
			rune.setRuneByString( ( uint )ID , "229@Haste@RUNE_TYPE_BUFFER,@1@-@10@-@2@-@-@2@1@R_buffer1.mp3@24000@3@30@Effect_Buffer01@-@1@-@Buffer_MessageCastCostDown@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_BUFFER_DIR_BATTLE_CRY:
			rune.setRuneByString( ( uint )ID , "230@BattleCry@RUNE_TYPE_BUFFER,@-@30@15@-@3@-@3@-@1@R_buffer1.mp3@-@4@30@Effect_Buffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_BUFFER_DAP_ATTACK_ABSORPTION:
			rune.setRuneByString( ( uint )ID , "231@AttackAbsorption@RUNE_TYPE_PHYSICAL_DEFENSE,@-@-@5@-@3@-@-@1@1@R_buffer1.mp3@80000@4@45@Effect_Buffer01@-@1@-@Buffer_MessageAttackAbsorption@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_BUFFER_DAP_MAGIC_ABSORPTION:
			rune.setRuneByString( ( uint )ID , "232@MagicAbsorption@RUNE_TYPE_MAGICAL_DEFENSE,@-@-@5@-@3@-@-@1@1@R_buffer1.mp3@-@4@45@Effect_Buffer01@-@1@-@Buffer_MessageAttackAbsorption@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_BUFFER_DIVINE_BLESS:
			rune.setRuneByString( ( uint )ID , "233@DivineBless@RUNE_TYPE_BUFFER,@-@100@30@-@7@-@-@-@1@Angel_cry.mp3@-@3@70@Effect_Buffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_BUFFER_RUNE_DOMINANCE:
			rune.setRuneByString( ( uint )ID , "234@RuneDominance@RUNE_TYPE_BUFFER,@1@-@10@-@7@-@-@1@1@se_maoudamashii_magical27.mp3@-@3@70@Effect_Buffer01@-@1@-@Buffer_MessageCastCostDown@0@0@0@0@0@0");
			break;

		// Cost and coolDown are '-' and read 0. Power 1 and time 20, with no increments.
		case RuneGameList.RUNE_BUFFER_OTH_SK_MEDITATION:
			rune.setRuneByString( ( uint )ID , "235@Meditation@RUNE_TYPE_BUFFER,@1@-@20@-@-@-@-@-@1@Meditation.mp3@-@1@-@Effect_Buffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		// A buffer by value with Type RUNE_TYPE_PHYSICAL_DAMAGE: power 30, time 15, cost 2 and
		// EnhancePower 5.
		case RuneGameList.RUNE_MON_BUFFER_DCN_COUNTER_ATTACK:
			rune.setRuneByString( ( uint )ID , "239@CounterAttack@RUNE_TYPE_PHYSICAL_DAMAGE,@30@-@15@-@2@5@-@-@1@R_buffer1.mp3@-@1@18@Effect_Buffer01@-@1@-@Buffer_MessageShield@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_BUFFER_DIR_SK_ULTRASONIC:
			rune.setRuneByString( ( uint )ID , "241@Ultrasonic@RUNE_TYPE_BUFFER,@-@-@10@-@2@-@-@-@1@R_buffer1.mp3@-@1@60@Effect_Buffer01@-@1@-@Buffer_MessageSpeedUp@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_BUFFER_DIR_SK_RAGE:
			rune.setRuneByString( ( uint )ID , "242@Rage@RUNE_TYPE_BUFFER,@3@-@30@3@2@3@-@-@1@R_buffer1.mp3@-@1@60@Effect_Buffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_BUFFER_DCN_WREATHE:
			rune.setRuneByString( ( uint )ID , "243@Wreathe@RUNE_TYPE_PHYSICAL_DEFENSE,@5@-@20@-@4@5@-@-@1@R_buffer1.mp3@-@1@30@Effect_Buffer01@-@1@-@Buffer_MessageReduceDamage@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_BUFFER_DCN_FORM_GHOST:
			rune.setRuneByString( ( uint )ID , "244@GhostForm@RUNE_TYPE_CHARACTERISTICS,@-@50@10@-@4@-@-@-@1@R_buffer1.mp3@-@1@20@Effect_Buffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_BUFFER_DCN_MD_VENGEANCE_WILL:
			rune.setRuneByString( ( uint )ID , "245@VengeanceWill@RUNE_TYPE_CHARACTERISTICS,@10@-@4@-@4@-@-@-@1@R_buffer1.mp3@-@4@20@Effect_Buffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_BUFFER_DCN_MD_VENGEANCE:
			rune.setRuneByString( ( uint )ID , "246@Vengeance@RUNE_TYPE_BUFFER,@10@-@4@-@1@-@-@-@1@R_buffer1.mp3@-@4@4@Effect_Buffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_BUFFER_DCN_MD_CRUEL:
			rune.setRuneByString( ( uint )ID , "247@Cruel@RUNE_TYPE_CHARACTERISTICS,@-@-@99@-@4@-@-@-@1@R_buffer1.mp3@-@1@20@Effect_Buffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_BUFFER_DCN_MD_BRUTAL:
			rune.setRuneByString( ( uint )ID , "248@Brutal@RUNE_TYPE_BUFFER,@25@-@12@-@1@10@-@-@1@R_buffer1.mp3@-@1@10@Effect_Buffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		// Power 3, probability 80, time 30, interval 2, cost 1, EnhancePower 5 and coolDown 999.
		case RuneGameList.RUNE_MON_BUFFER_DIR_SK_DISAPPEAR:
			rune.setRuneByString( ( uint )ID , "249@Disappear@RUNE_TYPE_BUFFER,@3@80@30@2@1@5@-@-@1@R_buffer1.mp3@-@1@999@Effect_Buffer01@-@1@-@Buffer_MessageDisappear@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_BUFFER_OTH_TACTIC:
			rune.setRuneByString( ( uint )ID , "250@Tactic@RUNE_TYPE_CHARACTERISTICS,@-@5@60@-@2@-@-@-@1@R_buffer1.mp3@-@2@90@Effect_Buffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		// Power 38, time 20, interval 1, cost 5, EnhancePower 3 and ShopPrice 20000.
		case RuneGameList.RUNE_MON_BUFFER_OTH_DELAYED_PAIN:
			rune.setRuneByString( ( uint )ID , "251@DelayedPainB@RUNE_TYPE_CHARACTERISTICS,@38@-@20@1@5@3@-@-@1@R_buffer1.mp3@20000@2@60@Effect_Buffer01@-@1@-@Buffer_MessageDelayPain@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_BUFFER_OTH_IMMUNIZE_PAIN:
			rune.setRuneByString( ( uint )ID , "252@ImmunizePain@RUNE_TYPE_BUFFER,@-@-@10@-@1@-@-@2@1@R_buffer1.mp3@-@2@30@Effect_Buffer01@-@1@-@Buffer_MessageImmPhysicalDamage@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_BUFFER_DCN_ENERGY_FIELD:
			rune.setRuneByString( ( uint )ID , "253@EnergyField@RUNE_TYPE_MAGICAL_DEFENSE,@-@-@5@-@3@-@-@1@1@R_buffer1.mp3@-@2@45@Effect_Buffer01@-@1@-@Buffer_MessageEnergyField@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_BUFFER_DCN_SHIELD_FIELD:
			rune.setRuneByString( ( uint )ID , "254@ShieldField@RUNE_TYPE_PHYSICAL_DEFENSE,@-@-@5@-@3@-@-@1@1@R_buffer1.mp3@-@2@45@Effect_Buffer01@-@1@-@Buffer_MessageShieldField@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_BUFFER_DCN_AUTOTOMY:
			rune.setRuneByString( ( uint )ID , "256@Autotomy@RUNE_TYPE_BUFFER,@5@25@30@2@2@-@-@-@1@R_buffer1.mp3@-@3@90@Effect_Buffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		// Time 99, with coolDown '-' reading 0. Several passive monster buffers below repeat this
		// pattern.
		case RuneGameList.RUNE_MON_BUFFER_DCN_HARD_SCALE:
			rune.setRuneByString( ( uint )ID , "257@HardScale@RUNE_TYPE_CHARACTERISTICS,@1@-@99@-@1@-@-@-@1@R_buffer1.mp3@-@3@-@Effect_Buffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_BUFFER_OTH_GREGARIOUS:
			rune.setRuneByString( ( uint )ID , "258@Gregarious@RUNE_TYPE_CHARACTERISTICS,@-@-@15@-@3@-@-@2@1@R_buffer1.mp3@-@3@40@Effect_Buffer01@-@1@-@Buffer_MessageGREGARIOUS@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_BUFFER_OTH_DODGE_MASTER:
			rune.setRuneByString( ( uint )ID , "259@DodgeMaster@RUNE_TYPE_BUFFER,@-@30@20@-@3@-@-@-@1@R_buffer1.mp3@-@3@40@Effect_Buffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_BUFFER_OTH_BLOCK_MASTER:
			rune.setRuneByString( ( uint )ID , "260@BlockMaster@RUNE_TYPE_BUFFER,@4@-@20@-@3@-@-@-@1@R_buffer1.mp3@-@3@40@Effect_Buffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_BUFFER_OTH_ENERGY_MASTER:
			rune.setRuneByString( ( uint )ID , "261@EnergyMaster@RUNE_TYPE_CHARACTERISTICS,@-@-@99@-@1@-@-@-@1@R_buffer1.mp3@-@3@-@Effect_Buffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_BUFFER_OTH_GAMBLER:
			rune.setRuneByString( ( uint )ID , "262@Gambler@RUNE_TYPE_CHARACTERISTICS,@-@-@99@-@1@-@-@-@1@R_buffer1.mp3@-@3@-@Effect_Buffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		// Power 50, probability 50, time 20, cost 2, EnhancePower 20, EnhanceProbability 2 and
		// ShopPrice 16000.
		case RuneGameList.RUNE_MON_BUFFER_DIR_BONE_SHIELD:
			rune.setRuneByString( ( uint )ID , "263@BoneShield@RUNE_TYPE_BUFFER,@50@50@20@-@2@20@2@-@1@R_buffer1.mp3@16000@3@40@Effect_Buffer01@-@1@-@Buffer_MessageBlockUp@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_BUFFER_OTH_SKELETON:
			rune.setRuneByString( ( uint )ID , "265@Skeleton@RUNE_TYPE_CHARACTERISTICS,@-@-@99@-@1@-@-@-@1@R_buffer1.mp3@-@3@-@Effect_Buffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_BUFFER_DIR_SHADOWY:
			rune.setRuneByString( ( uint )ID , "266@Shadowy@RUNE_TYPE_BUFFER,@-@80@15@-@1@-@-@-@1@R_buffer1.mp3@-@3@30@Effect_Buffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_BUFFER_DIR_VOID_FORM:
			rune.setRuneByString( ( uint )ID , "267@VoidForm@RUNE_TYPE_CHARACTERISTICS,@-@-@99@-@1@-@-@-@1@R_buffer1.mp3@-@3@-@Effect_Buffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_BUFFER_DCN_FROST_ARMOR:
			rune.setRuneByString( ( uint )ID , "268@FrostArmor@RUNE_TYPE_PHYSICAL_DEFENSE,@30@-@25@-@4@-@-@-@1@R_buffer1.mp3@-@3@60@Effect_Buffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_BUFFER_DCN_BLOODTHIRSTY:
			rune.setRuneByString( ( uint )ID , "270@BloodThirsty@RUNE_TYPE_CHARACTERISTICS,@35@-@99@-@1@-@-@-@1@R_buffer1.mp3@-@4@-@Effect_Buffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_BUFFER_DAP_BERSERKER:
			rune.setRuneByString( ( uint )ID , "271@Berserker@RUNE_TYPE_BUFFER,@-@-@20@-@3@-@-@-@1@R_buffer1.mp3@-@4@45@Effect_Buffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_BUFFER_DCN_FANATICISM:
			rune.setRuneByString( ( uint )ID , "272@Fanaticism@RUNE_TYPE_BUFFER,@35@-@30@-@3@-@-@-@1@R_buffer1.mp3@-@4@60@Effect_Buffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_BUFFER_BLK_POWER_STRENGTH:
			rune.setRuneByString( ( uint )ID , "273@PowerStrength@RUNE_TYPE_CHARACTERISTICS,@-@-@99@-@1@-@-@-@1@R_buffer1.mp3@-@4@-@Effect_Buffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_BUFFER_DAP_CONSTRUCT_BODY:
			rune.setRuneByString( ( uint )ID , "274@ConstructBody@RUNE_TYPE_CHARACTERISTICS,@-@50@99@-@1@-@5@-@1@R_buffer1.mp3@-@4@-@Effect_Buffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_BUFFER_DIR_BLOOD_SACRIFICE:
			rune.setRuneByString( ( uint )ID , "277@BloodSacrifice@RUNE_TYPE_HEAL,@-@-@30@-@3@-@-@-@1@R_buffer1.mp3@-@4@90@Effect_Buffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_BUFFER_DAP_ENERGY_ABSORPTION:
			rune.setRuneByString( ( uint )ID , "278@EnergyAbsorption@RUNE_TYPE_CHARACTERISTICS,@-@30@99@-@1@-@-@-@1@R_buffer1.mp3@-@4@-@Effect_Buffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_BUFFER_DAP_FIRST_AID_DEVICE:
			rune.setRuneByString( ( uint )ID , "279@FirstAidDevice@RUNE_TYPE_BUFFER,@-@-@20@-@1@-@-@-@1@R_buffer1.mp3@-@4@45@Effect_Buffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_BUFFER_DIR_MURDEROUS_INSTINCT:
			rune.setRuneByString( ( uint )ID , "280@MurderousInstinct@RUNE_TYPE_BUFFER,@-@25@15@-@2@-@5@-@1@R_buffer1.mp3@-@4@30@Effect_Buffer02@-@1@-@Buffer_MessageAbilityUp@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_BUFFER_AAP_COMBO:
			rune.setRuneByString( ( uint )ID , "281@Combo@RUNE_TYPE_CHARACTERISTICS,@-@-@99@-@1@-@-@-@1@R_buffer1.mp3@-@4@-@Effect_Buffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_BUFFER_DIR_DUEL:
			rune.setRuneByString( ( uint )ID , "283@Duel@RUNE_TYPE_BUFFER,@1@-@30@-@2@-@-@-@1@R_buffer1.mp3@-@4@60@Effect_Buffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_BUFFER_DIR_FLAWS_FINDING:
			rune.setRuneByString( ( uint )ID , "284@FlawsFinding@RUNE_TYPE_BUFFER,@-@-@20@-@3@-@-@-@1@R_buffer1.mp3@-@4@40@Effect_Buffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_BUFFER_DAP_SPIKED_SHIELD:
			rune.setRuneByString( ( uint )ID , "285@SpikedShield@RUNE_TYPE_CHARACTERISTICS,@-@-@99@-@1@-@-@-@1@R_buffer1.mp3@-@4@-@Effect_Buffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		// Power 999 and EnhancePower 500, so level 2 already reaches 1499. Its Type is physical
		// damage, although by value it is a buffer.
		case RuneGameList.RUNE_MON_BUFFER_OTH_SELF_DESTRUCTION:
			rune.setRuneByString( ( uint )ID , "286@SelfDestruction@RUNE_TYPE_PHYSICAL_DAMAGE,@999@-@20@-@1@500@-@-@1@deBuff_bombAdd@-@4@99@Effect_SoundOnly@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_BUFFER_DIR_SWIFT:
			rune.setRuneByString( ( uint )ID , "288@Swift@RUNE_TYPE_BUFFER,@-@50@25@-@2@-@-@-@1@R_buffer1.mp3@-@5@60@Effect_Buffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_BUFFER_DOG_STRIKE_BACK:
			rune.setRuneByString( ( uint )ID , "289@StrikeBack@RUNE_TYPE_CHARACTERISTICS,@-@-@99@-@1@-@-@-@1@R_buffer1.mp3@-@5@-@Effect_Buffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_BUFFER_DUR_DIGEST:
			rune.setRuneByString( ( uint )ID , "290@Digest@RUNE_TYPE_BUFFER,@40@-@24@2@3@-@-@-@1@R_buffer1.mp3@-@5@48@Effect_Buffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_BUFFER_BUF_CENTAUR_AMULET:
			rune.setRuneByString( ( uint )ID , "291@CentaurAmulet@RUNE_TYPE_BUFFER,@-@-@20@-@3@-@-@-@1@R_buffer1.mp3@-@5@40@Effect_Buffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_BUFFER_DAP_RETURN:
			rune.setRuneByString( ( uint )ID , "293@Return@RUNE_TYPE_MAGICAL_DAMAGE,@-@-@20@-@3@-@-@-@1@R_buffer1.mp3@-@5@40@Effect_Buffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_BUFFER_DAP_SPIRIT:
			rune.setRuneByString( ( uint )ID , "294@Spirit@RUNE_TYPE_CHARACTERISTICS,@-@-@99@-@1@-@-@-@1@R_buffer1.mp3@-@5@-@Effect_Buffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_BUFFER_BUF_ANTITOXIC:
			rune.setRuneByString( ( uint )ID , "296@Antitoxic@RUNE_TYPE_DISPEL,@-@-@99@-@1@-@-@-@1@R_buffer1.mp3@-@5@-@Effect_Buffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_BUFFER_DCN_BARKSKIN:
			rune.setRuneByString( ( uint )ID , "297@Barkskin@RUNE_TYPE_PHYSICAL_DEFENSE,@75@-@25@-@4@-@-@-@1@R_buffer1.mp3@-@5@50@Effect_Buffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_BUFFER_DAP_TOUGH:
			rune.setRuneByString( ( uint )ID , "298@Tough@RUNE_TYPE_BUFFER,@-@-@20@-@2@-@-@1@1@R_buffer1.mp3@-@5@40@Effect_Buffer01@-@1@-@Buffer_MessageReduceDamage@0@0@0@0@0@0");
			break;

		// Type RUNE_TYPE_HEAL with power 50, time 30, interval 2, cost 5 and EnhancePower 20.
		case RuneGameList.RUNE_MON_BUFFER_DUR_ROOTBOUND:
			rune.setRuneByString( ( uint )ID , "299@Rootbound@RUNE_TYPE_HEAL,@50@-@30@2@5@20@-@-@1@R_buffer1.mp3@-@5@90@Effect_Buffer01@-@1@-@Buffer_MessageHOT@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_BUFFER_DIR_FURIOUS:
			rune.setRuneByString( ( uint )ID , "300@Furious@RUNE_TYPE_BUFFER,@-@100@25@-@2@-@-@1@1@R_buffer1.mp3@-@5@60@Effect_Buffer01@-@1@-@Buffer_MessageAbilityUp@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_BUFFER_BLK_TREANT_FORCE:
			rune.setRuneByString( ( uint )ID , "301@TreantForce@RUNE_TYPE_CHARACTERISTICS,@-@50@99@-@1@-@-@-@1@R_buffer1.mp3@-@5@-@Effect_Buffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_BUFFER_DAP_POISON_SHELL:
			rune.setRuneByString( ( uint )ID , "303@PoisonShell@RUNE_TYPE_CHARACTERISTICS,@-@50@99@-@1@-@-@-@1@R_buffer1.mp3@-@5@-@Effect_Buffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_BUFFER_AAP_RETREAT:
			rune.setRuneByString( ( uint )ID , "304@Retreat@RUNE_TYPE_CHARACTERISTICS,@-@-@99@-@1@-@-@-@1@R_buffer1.mp3@-@6@-@Effect_Buffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_BUFFER_DAP_GIANT:
			rune.setRuneByString( ( uint )ID , "306@Giant@RUNE_TYPE_CHARACTERISTICS,@75@-@99@-@1@-@-@-@1@R_buffer1.mp3@-@6@-@Effect_Buffer01@-@1@-@Buffer_MessageReduceDamage@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_BUFFER_DAP_STONEFORM:
			rune.setRuneByString( ( uint )ID , "307@StoneForm@RUNE_TYPE_BUFFER,@-@-@20@-@3@-@-@-@1@R_buffer1.mp3@-@6@60@Effect_Buffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_BUFFER_DIR_FLIGHT:
			rune.setRuneByString( ( uint )ID , "308@Flight@RUNE_TYPE_BUFFER,@-@60@30@-@2@-@-@-@1@R_buffer1.mp3@-@6@60@Effect_Buffer01@-@1@-@Buffer_MessageDodgeUp@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_BUFFER_BUF_STONE_BODY:
			rune.setRuneByString( ( uint )ID , "309@StoneBody@RUNE_TYPE_CHARACTERISTICS,@-@-@99@-@1@-@-@-@1@R_buffer1.mp3@-@6@-@Effect_Buffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_BUFFER_AAP_SNATCH_WEAPON:
			rune.setRuneByString( ( uint )ID , "310@SnatchWeapon@RUNE_TYPE_BUFFER,@5@-@10@-@3@5@-@-@1@R_buffer1.mp3@-@6@20@Effect_Buffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_BUFFER_DUR_BURNING_SKIN:
			rune.setRuneByString( ( uint )ID , "311@BurningSkin@RUNE_TYPE_PHYSICAL_DAMAGE,@30@-@99@5@1@-@-@-@1@R_buffer1.mp3@-@6@-@Effect_Buffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_BUFFER_DAP_DRAGON_SCALE:
			rune.setRuneByString( ( uint )ID , "312@DragonScale@RUNE_TYPE_CHARACTERISTICS,@-@-@99@-@1@-@-@-@1@R_buffer1.mp3@-@6@-@Effect_Buffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_BUFFER_OTH_EAGLE_EYE:
			rune.setRuneByString( ( uint )ID , "313@EagleEye@RUNE_TYPE_CHARACTERISTICS,@-@-@99@-@1@-@-@-@1@R_buffer1.mp3@-@6@-@Effect_Buffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_BUFFER_OTH_FORESIGHT:
			rune.setRuneByString( ( uint )ID , "314@Foresight@RUNE_TYPE_BUFFER,@-@50@30@-@3@-@-@-@1@R_buffer1.mp3@-@6@45@Effect_Buffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_BUFFER_AAP_LEGENDARY_WARRIOR:
			rune.setRuneByString( ( uint )ID , "315@LegendaryWarrior@RUNE_TYPE_CHARACTERISTICS,@-@3@99@-@1@-@-@-@1@R_buffer1.mp3@-@6@-@Effect_Buffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		// Sheet number 248 is skipped. The stored values are power 100, probability 5, time 5,
		// cost 1 and EnhancePower 25.
		case RuneGameList.RUNE_MON_BUFFER_DCN_BEAST_HEART:
			rune.setRuneByString( ( uint )ID , "248@BeastHeart@RUNE_TYPE_BUFFER,@100@5@5@-@1@25@-@-@1@R_buffer1.mp3@-@1@15@Effect_Buffer01@-@1@-@Buffer_MessageAttackUp@0@0@0@0@0@0");
			break;

		// A buffer by value whose effect column names EffectP_DeBuffer02.
		case RuneGameList.RUNE_PLAYER_BUFFER_DIR_GOBLIN_BOMB:
			rune.setRuneByString( ( uint )ID , "358@GoblinBombPlayer@RUNE_TYPE_PHYSICAL_DAMAGE,@100@-@30@-@3@20@-@-@1@R_debuffer1.mp3@-@2@75@EffectP_DeBuffer02@-@1@-@Buffer_MessageGoblinBombAdd@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_BUFFER_RUNE_HERESY:
			rune.setRuneByString( ( uint )ID , "358@RuneHeresy@RUNE_TYPE_CHARACTERISTICS,@-@-@30@-@3@-@-@5@1@R_buffer1.mp3@-@2@75@Effect_Buffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_BUFFER_GLUTTONY:
			rune.setRuneByString( ( uint )ID , "358@Gluttony@RUNE_TYPE_HEAL,@25@-@15@1@3@10@-@-@1@R_buffer1.mp3@-@2@40@Effect_Buffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_BUFFER_RUNE_MIRROR:
			rune.setRuneByString( ( uint )ID , "358@RuneMirror@RUNE_TYPE_CHARACTERISTICS,@-@-@15@-@3@-@-@-@1@R_buffer1.mp3@-@2@40@Effect_Buffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_BUFFER_BLOOD_EYE:
			rune.setRuneByString( ( uint )ID , "358@BloodEye@RUNE_TYPE_CHARACTERISTICS,@25@-@30@1@3@-@-@-@1@R_buffer1.mp3@-@2@60@Effect_Buffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_BUFFER_POISON_BLOOD:
			rune.setRuneByString( ( uint )ID , "358@PoisonBlood@RUNE_TYPE_CHARACTERISTICS,@-@-@20@-@3@-@-@1@1@R_buffer1.mp3@-@2@60@Effect_Buffer01@-@1@-@Buffer_MessagePoisonBlood@0@0@0@0@0@0");
			break;
		#endregion

		// This case sits outside the #region blocks, which only fold code in the editor. Its
		// value, 283, is what makes it a buffer.
		case RuneGameList.RUNES_GG_GREEN:
			rune.setRuneByString( ( uint )ID , "436@runeS_GodGood_Green@RUNE_TYPE_BUFFER,@6@-@60@5@3@-@-@-@1@R_buffer1.mp3@-@2@30@Effect_Buffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNES_INCREASE_LV:
			rune.setRuneByString( ( uint )ID , "436@runeS_Bless@RUNE_TYPE_BUFFER,@1@-@60@-@1@-@-@-@1@R_buffer1.mp3@-@6@30@Effect_Buffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		// The sound column reads R_buffer1.mp4, and the siblings below count on to .mp9. That
		// column is skipped, so only the numbers and effect matter.
		case RuneGameList.RUNES_BUFFER_GREEN_HP:
			rune.setRuneByString( ( uint )ID , "436@runeS_Bless_green_hp@RUNE_TYPE_BUFFER,@2@-@60@-@1@-@-@-@1@R_buffer1.mp4@-@6@30@Effect_Buffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNES_BUFFER_WHITE_ARMOR:
			rune.setRuneByString( ( uint )ID , "436@runeS_Bless_white_armor@RUNE_TYPE_BUFFER,@-@50@60@-@1@-@-@-@1@R_buffer1.mp5@-@6@30@Effect_Buffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNES_BUFFER_RED_ATTACK:
			rune.setRuneByString( ( uint )ID , "436@runeS_Bless_red_attack@RUNE_TYPE_BUFFER,@2@-@60@-@1@-@-@-@1@R_buffer1.mp6@-@6@30@Effect_Buffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNES_BUFFER_BLUE_MAGIC:
			rune.setRuneByString( ( uint )ID , "436@runeS_Bless_blue_magic@RUNE_TYPE_BUFFER,@2@-@60@-@1@-@-@-@1@R_buffer1.mp7@-@6@30@Effect_Buffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNES_BUFFER_YELLOW_RICH:
			rune.setRuneByString( ( uint )ID , "436@runeS_Bless_yellow_rich@RUNE_TYPE_BUFFER,@5@-@60@-@1@-@-@-@1@R_buffer1.mp8@-@6@30@Effect_Buffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNES_BUFFER_PURPLE_CURSE:
			rune.setRuneByString( ( uint )ID , "436@runeS_Bless_purple_curse@RUNE_TYPE_BUFFER,@-@50@60@-@1@-@-@-@1@R_buffer1.mp9@-@6@30@Effect_Buffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		// Power 3, time 99, cost 1 and coolDown 99. Sheet number 314 is shared with Foresight and
		// skipped.
		case RuneGameList.RUNE_MON_BUFFER_OTH_CRYSTALLIZED:
			rune.setRuneByString( ( uint )ID , "314@Crystallized@RUNE_TYPE_CHARACTERISTICS,@3@-@99@-@1@-@-@-@1@R_buffer1.mp3@-@6@99@Effect_Buffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		// Power 10, probability 100, time 99, interval 3 and cost 1, with no increments.
		case RuneGameList.RUNE_MON_BUFFER_MUSHROOM_FOG:
			rune.setRuneByString( ( uint )ID , "314@MushroomFog@RUNE_TYPE_CHARACTERISTICS,@10@100@99@3@1@-@-@-@1@R_buffer1.mp3@-@6@99@Effect_Buffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		#region RUNE_DEBUFFER
		// Power 2, probability 25, time 10, interval 2, cost 4, EnhancePower 1 and ShopPrice 4000.
		case RuneGameList.RUNE_DEBUFFER_DUR_SPIKE_TRAP:
			rune.setRuneByString( ( uint )ID , "316@SpikeTrap@RUNE_TYPE_PHYSICAL_DAMAGE,@2@25@10@2@4@1@-@-@1@R_debuffer1.mp3@4000@1@10@EffectP_DeBuffer01@-@1@-@Buffer_MessageDOT@0@0@0@0@0@0");
			break;

		// Power 2, time 20, cost 4, EnhancePower 1 and ShopPrice 700.
		case RuneGameList.RUNE_DEBUFFER_DCN_WEAK:
			rune.setRuneByString( ( uint )ID , "317@Weak@RUNE_TYPE_DEBUFFER,@2@-@20@-@4@1@-@-@1@R_debuffer1.mp3@700@1@40@EffectP_DeBuffer01@-@1@-@Buffer_MessagePhysicalDmgDown@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_DEBUFFER_DIR_DECEPTION:
			rune.setRuneByString( ( uint )ID , "318@Deception@RUNE_TYPE_DEBUFFER,@-@50@20@-@4@-@-@1@1@R_debuffer1.mp3@800@1@40@EffectP_DeBuffer01@-@1@Particle_DeAbility_HitRate@Buffer_MessageAttackRateDown@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_DEBUFFER_DIR_PARRY:
			rune.setRuneByString( ( uint )ID , "319@Parry@RUNE_TYPE_DEBUFFER,@-@50@20@-@4@-@-@1@1@R_debuffer1.mp3@-@1@40@EffectP_DeBuffer01@-@1@Particle_DeAbility_Critical@Buffer_MessageCriticalDown@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_DEBUFFER_DIR_CONTAIN:
			rune.setRuneByString( ( uint )ID , "320@Contain@RUNE_TYPE_DEBUFFER,@-@50@20@-@4@-@-@1@1@R_debuffer1.mp3@-@1@40@EffectP_DeBuffer01@-@1@Particle_DeAbility_Dodge@Buffer_MessageDodgeDown@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_DEBUFFER_DIR_DEFENSE_BREAK:
			rune.setRuneByString( ( uint )ID , "321@DefenseBreak@RUNE_TYPE_DEBUFFER,@-@50@20@-@4@-@-@1@1@R_debuffer1.mp3@6000@1@40@EffectP_DeBuffer01@-@1@Particle_DeAbility_Block@Buffer_MessageBlockDown@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_DEBUFFER_OTH_SLOW:
			rune.setRuneByString( ( uint )ID , "322@Slow@RUNE_TYPE_DEBUFFER,@4@-@10@-@4@-@-@1@1@R_debuffer1.mp3@12000@2@30@EffectP_DeBuffer01@-@1@-@Buffer_MessageCastCostUp@0@0@0@0@0@0");
			break;

		// Value 293, the first debuffer, even though its case comes after Slow.
		case RuneGameList.RUNE_DEBUFFER_DUR_CORRUPTION:
			rune.setRuneByString( ( uint )ID , "323@Corruption@RUNE_TYPE_MAGICAL_DAMAGE,@5@-@16@4@4@1@-@-@1@R_debuffer1.mp3@5000@2@32@EffectP_DeBuffer01@-@1@-@Buffer_MessageDOT@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_DEBUFFER_BUF_RETRIBUTION:
			rune.setRuneByString( ( uint )ID , "324@Retribution@RUNE_TYPE_MAGICAL_DAMAGE,@15@-@30@-@4@8@-@-@1@R_debuffer1.mp3@12000@2@45@EffectP_DeBuffer01@-@1@-@Buffer_MessageSkillTriggerDamage@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_DEBUFFER_BUF_ENERGY_INVERT:
			rune.setRuneByString( ( uint )ID , "325@EnergyInvert@RUNE_TYPE_MAGICAL_DAMAGE,@15@-@30@-@4@8@-@-@1@R_debuffer1.mp3@20000@2@45@EffectP_DeBuffer01@-@1@-@Buffer_MessageSkillTriggerDamage@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_DEBUFFER_OTH_RECOIL:
			rune.setRuneByString( ( uint )ID , "326@Recoil@RUNE_TYPE_PHYSICAL_DAMAGE,@15@-@30@-@4@8@-@-@1@R_debuffer1.mp3@-@3@30@EffectP_DeBuffer01@-@1@-@Buffer_MessageSkillTriggerDamage@0@0@0@0@0@0");
			break;

		// Power 2, time 30, interval 3, cost 5, EnhancePower 1 and ShopPrice 48000.
		case RuneGameList.RUNE_DEBUFFER_DUR_DRAIN_LIFE:
			rune.setRuneByString( ( uint )ID , "327@DrainLife@RUNE_TYPE_MAGICAL_DAMAGE,@2@-@30@3@5@1@-@-@1@R_debuffer1.mp3@48000@3@60@EffectP_DeBuffer01@-@1@-@Buffer_MessageDrainLife@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_DEBUFFER_DUR_BLADE_TRAP:
			rune.setRuneByString( ( uint )ID , "328@BladeTrap@RUNE_TYPE_PHYSICAL_DAMAGE,@12@-@10@2@4@2@-@-@1@R_debuffer1.mp3@36000@3@25@EffectP_DeBuffer01@-@1@-@Buffer_MessageDOT@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_DEBUFFER_DUR_STATIC_ELECTRIC:
			rune.setRuneByString( ( uint )ID , "329@StaticElectric@RUNE_TYPE_DEBUFFER,@-@30@25@5@5@-@5@-@1@R_debuffer1.mp3@-@3@50@EffectP_DeBuffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		// Only time 3 is set. Cost and coolDown read 0.
		case RuneGameList.RUNE_DEBUFFER_DUR_STATIC_SHOCK:
			rune.setRuneByString( ( uint )ID , "330@Shock@RUNE_TYPE_DEBUFFER,@-@-@3@-@-@-@-@-@1@R_debuffer1.mp3@-@3@-@EffectP_DeBuffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_DEBUFFER_DUR_INFERNO:
			rune.setRuneByString( ( uint )ID , "331@Inferno@RUNE_TYPE_MAGICAL_DAMAGE,@10@-@30@2@3@3@-@-@1@R_debuffer1.mp3@-@4@90@EffectP_DeBuffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_DEBUFFER_DIR_BLASPHEMY:
			rune.setRuneByString( ( uint )ID , "332@Blasphemy@RUNE_TYPE_DEBUFFER,@-@-@10@-@3@-@-@2@1@R_debuffer1.mp3@-@4@90@EffectP_DeBuffer01@-@1@-@Buffer_MessageBlasphemy@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_DEBUFFER_DIR_CRIPPLE_RAY:
			rune.setRuneByString( ( uint )ID , "333@CrippleRay@RUNE_TYPE_DEBUFFER,@-@20@20@-@5@-@3@-@1@R_debuffer1.mp3@-@4@40@EffectP_DeBuffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_DEBUFFER_HELL_CURSE:
			rune.setRuneByString( ( uint )ID , "334@HellCurse@RUNE_TYPE_DEBUFFER,@-@100@30@-@7@-@-@-@1@hellCurse.mp3@-@3@70@EffectP_DeBuffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_DEBUFFER_OTH_ANCIENT_FORCE:
			rune.setRuneByString( ( uint )ID , "335@AncientForce@RUNE_TYPE_DEBUFFER,@-@-@10@-@7@-@-@-@1@ancientForce.mp3@-@3@70@EffectP_DeBuffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		// Probability 2, time 20, interval 2, cost 3 and EnhanceTime 1. The five disease cases
		// differ in probability, from 2 up to 10, and in Type.
		case RuneGameList.RUNE_MON_DEBUFFER_DUR_MINOR_DISEASE:
			rune.setRuneByString( ( uint )ID , "336@MinorDisease@RUNE_TYPE_DISEASE_MINOR,@-@2@20@2@3@-@-@1@1@R_debuffer1.mp3@-@1@60@EffectP_DeBuffer01@-@1@-@Buffer_MessageDisease@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_DEBUFFER_DUR_LESSER_DISEASE:
			rune.setRuneByString( ( uint )ID , "337@LesserDisease@RUNE_TYPE_DISEASE_LESSER,@-@4@20@2@3@-@-@1@1@R_debuffer1.mp3@-@2@60@EffectP_DeBuffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_DEBUFFER_DUR_MEDIUM_DISEASE:
			rune.setRuneByString( ( uint )ID , "338@MediumDisease@RUNE_TYPE_DISEASE_MEDIUM,@-@6@20@2@3@-@-@1@1@R_debuffer1.mp3@-@3@60@EffectP_DeBuffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_DEBUFFER_DUR_SERIOUS_DISEASE:
			rune.setRuneByString( ( uint )ID , "339@SeriousDisease@RUNE_TYPE_DISEASE_SERIOUS,@-@8@20@2@3@-@-@1@1@R_debuffer1.mp3@-@3@60@EffectP_DeBuffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_DEBUFFER_DUR_DEADLY_DISEASE:
			rune.setRuneByString( ( uint )ID , "340@DeadlyDisease@RUNE_TYPE_DISEASE_DEADLY,@-@10@20@2@3@-@-@1@1@R_debuffer1.mp3@-@6@60@EffectP_DeBuffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		// Power 18, time 16, interval 16, cost 3 and EnhancePower 3, so level 2 gives power 21.
		// This is one of the five IDs runeIsPoisonGroup accepts.
		case RuneGameList.RUNE_MON_DEBUFFER_DUR_MINOR_POISON:
			rune.setRuneByString( ( uint )ID , "341@MinorPoison@RUNE_TYPE_POISON_MINOR,@18@-@16@16@3@3@-@-@1@R_debuffer1.mp3@5000@1@16@Effect_PoisonSmall@-@0.5@-@Buffer_MessagePoison@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_DEBUFFER_DUR_LESSER_POISON:
			rune.setRuneByString( ( uint )ID , "342@LesserPoison@RUNE_TYPE_POISON_LESSER,@60@-@16@16@3@4@-@-@1@R_debuffer1.mp3@36000@1@16@Effect_PoisonSmall@-@1@-@Buffer_MessagePoison@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_DEBUFFER_DUR_MEDIUM_POISON:
			rune.setRuneByString( ( uint )ID , "343@MediumPoison@RUNE_TYPE_POISON_MEDIUM,@125@-@16@16@3@5@-@-@1@R_debuffer1.mp3@-@1@16@Effect_PoisonSmall@-@1@-@Buffer_MessagePoison@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_DEBUFFER_DUR_SERIOUS_POISON:
			rune.setRuneByString( ( uint )ID , "344@SeriousPoison@RUNE_TYPE_POISON_SERIOUS,@281@-@16@16@3@6@-@-@1@R_debuffer1.mp3@-@1@16@Effect_PoisonSmall@-@1@-@Buffer_MessagePoison@0@0@0@0@0@0");
			break;

		// Power 501, time and interval 8, and no increment, so raising the level changes only LV.
		case RuneGameList.RUNE_MON_DEBUFFER_DUR_DEADLY_POISON:
			rune.setRuneByString( ( uint )ID , "345@DeadlyPoison@RUNE_TYPE_POISON_DEADLY,@501@-@8@8@3@-@-@-@1@R_debuffer1.mp3@-@1@16@Effect_PoisonSmall@-@1@-@Buffer_MessagePoison@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_DEBUFFER_OTH_DAZE:
			rune.setRuneByString( ( uint )ID , "346@Daze@RUNE_TYPE_DEBUFFER,@-@-@5@-@5@-@-@-@1@hit_daze@-@1@20@Effect_SoundOnly@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_DEBUFFER_DCN_MD_COWARDLY:
			rune.setRuneByString( ( uint )ID , "348@Cowardly@RUNE_TYPE_CHARACTERISTICS,@10@-@10@-@4@-@-@-@1@R_debuffer1.mp3@-@1@20@EffectP_DeBuffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_DEBUFFER_DCN_MD_FLUSTER:
			rune.setRuneByString( ( uint )ID , "349@Fluster@RUNE_TYPE_DEBUFFER,@5@-@10@-@4@5@-@-@1@R_debuffer1.mp3@-@1@20@EffectP_DeBuffer01@-@1@-@Buffer_MessageTakeMoreDamage@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_DEBUFFER_DCN_MD_REPRESSION:
			rune.setRuneByString( ( uint )ID , "350@Repression@RUNE_TYPE_DEBUFFER,@16@-@90@-@2@8@-@-@1@R_debuffer1.mp3@-@1@120@EffectP_DeBuffer01@-@1@-@Buffer_MessageTakeMoreDamage@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_DEBUFFER_OTH_HOWL:
			rune.setRuneByString( ( uint )ID , "352@Howl@RUNE_TYPE_DEBUFFER,@-@-@30@-@3@-@-@-@1@R_debuffer1.mp3@-@2@60@EffectP_DeBuffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		// Power 2, time 1, interval 1, cost 1 and coolDown 1.
		case RuneGameList.RUNE_MON_DEBUFFER_DUR_DELAYED_PAIN:
			rune.setRuneByString( ( uint )ID , "353@DelayedPain@RUNE_TYPE_PHYSICAL_DAMAGE,@2@-@1@1@1@-@-@-@1@R_debuffer1.mp3@-@2@1@EffectP_DeBuffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_DEBUFFER_DUR_BLEEDING:
			rune.setRuneByString( ( uint )ID , "354@Bleeding@RUNE_TYPE_PHYSICAL_DAMAGE,@10@-@20@5@3@10@-@-@1@R_debuffer1.mp3@-@2@1@EffectP_DeBuffer01@-@1@-@Buffer_MessageDOT@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_DEBUFFER_DIR_SPRINKLE_SAND:
			rune.setRuneByString( ( uint )ID , "355@SprinkleSand@RUNE_TYPE_DEBUFFER,@-@-@15@-@2@-@-@3@1@R_debuffer1.mp3@-@2@30@EffectP_DeBuffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_DEBUFFER_DIR_FLARE:
			rune.setRuneByString( ( uint )ID , "356@Flare@RUNE_TYPE_DEBUFFER,@-@-@15@-@2@-@-@5@1@R_debuffer1.mp3@-@2@30@EffectP_DeBuffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		// Shares sheet number 356 with the monster Flare but has its own values: time 2, cost 1,
		// EnhanceTime 1 and ShopPrice 24000.
		case RuneGameList.RUNE_PLAYER_DEBUFFER_DIR_FLARE:
			rune.setRuneByString( ( uint )ID , "356@Flare_Player@RUNE_TYPE_DEBUFFER,@-@-@2@-@1@-@-@1@1@R_debuffer1.mp3@24000@2@20@EffectP_DeBuffer01@-@1@-@Buffer_MessageAttackRateDown@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_DEBUFFER_DUR_BURN:
			rune.setRuneByString( ( uint )ID , "357@Burn@RUNE_TYPE_MAGICAL_DAMAGE,@5@-@6@2@5@2@-@-@1@R_debuffer1.mp3@-@2@30@EffectP_DeBuffer01@-@1@-@Buffer_MessageDOT@0@0@0@0@0@0");
			break;

		// Power 150, probability 2, time 10, cost 3 and EnhancePower 100, so level 2 gives power
		// 250.
		case RuneGameList.RUNE_MON_DEBUFFER_DIR_GOBLIN_BOMB:
			rune.setRuneByString( ( uint )ID , "358@GoblinBomb@RUNE_TYPE_PHYSICAL_DAMAGE,@150@2@10@-@3@100@-@-@1@R_debuffer1.mp3@-@2@30@EffectP_DeBuffer02@-@1@-@Buffer_MessageGoblinBombAdd@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_DEBUFFER_OTH_DISTURB:
			rune.setRuneByString( ( uint )ID , "359@Disturb@RUNE_TYPE_DEBUFFER,@-@-@15@-@3@-@-@3@1@R_debuffer1.mp3@-@2@30@EffectP_DeBuffer01@-@1@-@Buffer_MessageDisturb@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_DEBUFFER_OTH_ENERGY_FEEDBACK:
			rune.setRuneByString( ( uint )ID , "360@EnergyFeedback@RUNE_TYPE_DEBUFFER,@20@-@25@-@3@20@-@-@1@R_debuffer1.mp3@-@2@35@EffectP_DeBuffer01@-@1@-@Buffer_MessageEnergyFeedback@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_DEBUFFER_DUR_ACID_CORROSION:
			rune.setRuneByString( ( uint )ID , "361@AcidCorrosion@RUNE_TYPE_PHYSICAL_DAMAGE,@5@-@12@2@3@5@-@-@1@R_debuffer1.mp3@-@2@-@EffectP_DeBuffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_DEBUFFER_DCN_THROWING_SPEAR:
			rune.setRuneByString( ( uint )ID , "362@ThrowingSpear_Debuffer@RUNE_TYPE_DEBUFFER,@20@-@20@-@-@-@-@-@1@R_debuffer1.mp3@-@2@-@EffectP_DeBuffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_DEBUFFER_DUR_THORN_CURSE:
			rune.setRuneByString( ( uint )ID , "363@ThornCurse@RUNE_TYPE_MAGICAL_DAMAGE,@7@-@7@1@3@-@-@-@1@R_debuffer1.mp3@-@2@0.5@EffectP_DeBuffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_DEBUFFER_OTH_RUNE_CURSE:
			rune.setRuneByString( ( uint )ID , "365@RuneCurse@RUNE_TYPE_DEBUFFER,@-@-@20@-@4@-@-@5@1@R_debuffer1.mp3@-@2@40@EffectP_DeBuffer01@-@1@-@Buffer_MessageRuneCurse@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_DEBUFFER_OTH_FRENZY_CURSE:
			rune.setRuneByString( ( uint )ID , "366@FrenzyCurse@RUNE_TYPE_DEBUFFER,@50@100@20@-@4@25@-@-@1@R_debuffer1.mp3@-@2@30@EffectP_DeBuffer01@-@1@-@Buffer_MessageFrenzyCurse@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_DEBUFFER_DCN_SHATTER_SCALE:
			rune.setRuneByString( ( uint )ID , "367@ShatterScale@RUNE_TYPE_CHARACTERISTICS,@-@-@5@-@-@-@-@-@1@R_debuffer1.mp3@-@3@-@EffectP_DeBuffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_DEBUFFER_OTH_NAMELESS_RUNE:
			rune.setRuneByString( ( uint )ID , "369@NamelessRune@RUNE_TYPE_DEBUFFER,@5@-@60@-@3@-@-@-@1@R_debuffer1.mp3@-@3@40@EffectP_DeBuffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_DEBUFFER_DUR_BITTER_COLD:
			rune.setRuneByString( ( uint )ID , "370@BitterCold_Debuffer@RUNE_TYPE_MAGICAL_DAMAGE,@2@-@90@2@-@-@-@-@1@R_debuffer1.mp3@-@3@-@EffectP_DeBuffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_DEBUFFER_DUR_FREEZE:
			rune.setRuneByString( ( uint )ID , "371@Freeze@RUNE_TYPE_MAGICAL_DAMAGE,@5@-@40@8@3@-@-@-@1@R_debuffer1.mp3@-@3@60@EffectP_DeBuffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_DEBUFFER_DUR_SWALLOW:
			rune.setRuneByString( ( uint )ID , "374@Swallow@RUNE_TYPE_PHYSICAL_DAMAGE,@4@-@60@2@2@5@-@-@1@R_debuffer1.mp3@-@2@90@EffectP_DeBuffer01@-@1@-@Buffer_MessageDOT@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_DEBUFFER_DUR_INTERFERENCE_RAY:
			rune.setRuneByString( ( uint )ID , "375@InterferenceRay@RUNE_TYPE_DEBUFFER,@-@-@24@4@5@-@-@-@1@R_debuffer1.mp3@-@4@50@EffectP_DeBuffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_DEBUFFER_DIR_FLASHBANG:
			rune.setRuneByString( ( uint )ID , "376@Flashbang@RUNE_TYPE_BUFFER,@-@-@25@-@2@-@-@-@1@R_debuffer1.mp3@-@2@50@EffectP_DeBuffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_DEBUFFER_OTH_WEAKNESSES_EXPOSED:
			rune.setRuneByString( ( uint )ID , "377@WeaknessesExposed@RUNE_TYPE_DEBUFFER,@25@-@5@-@-@25@-@-@1@R_debuffer1.mp3@-@4@-@EffectP_DeBuffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_DEBUFFER_DIR_SEARCH_ENEMY:
			rune.setRuneByString( ( uint )ID , "379@SearchEnemy@RUNE_TYPE_DEBUFFER,@-@60@30@-@2@-@20@-@1@R_debuffer1.mp3@-@4@40@EffectP_DeBuffer01@-@1@-@Buffer_MessageDodgeDown@0@0@0@0@0@0");
			break;

		// Power 150, probability 50, time 25, interval 25, cost 1 and EnhancePower 100.
		case RuneGameList.RUNE_MON_DEBUFFER_DUR_LAUNCH:
			rune.setRuneByString( ( uint )ID , "380@Launch@RUNE_TYPE_PHYSICAL_DAMAGE,@150@50@25@25@1@100@-@-@1@R_debuffer1.mp3@-@4@50@EffectP_DeBuffer01@-@1@-@Buffer_MessageDamageCountDown@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_DEBUFFER_OTH_MAGIC_BOMB:
			rune.setRuneByString( ( uint )ID , "381@MagicBomb@RUNE_TYPE_MAGICAL_DAMAGE,@150@-@30@2@2@100@-@-@1@R_debuffer1.mp3@-@4@50@EffectP_DeBuffer02@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_DEBUFFER_DIR_SHRINK_RAY:
			rune.setRuneByString( ( uint )ID , "382@ShrinkRay@RUNE_TYPE_DEBUFFER,@100@80@10@-@3@-@-@-@1@R_debuffer1.mp3@-@4@40@EffectP_DeBuffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_DEBUFFER_DUR_GOBLIN_MINE:
			rune.setRuneByString( ( uint )ID , "383@GoblinMine@RUNE_TYPE_MAGICAL_DAMAGE,@300@-@30@5@2@-@-@-@1@R_debuffer1.mp3@-@4@50@EffectP_DeBuffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_DEBUFFER_DUR_GOBLIN_STICKY_BOMB:
			rune.setRuneByString( ( uint )ID , "384@GoblinStickyBomb@RUNE_TYPE_PHYSICAL_DAMAGE,@20@-@40@5@3@-@-@-@1@R_debuffer1.mp3@-@4@50@EffectP_DeBuffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_DEBUFFER_DIR_OPPRESSION:
			rune.setRuneByString( ( uint )ID , "385@Oppression@RUNE_TYPE_DEBUFFER,@4@-@30@-@3@-@-@-@1@R_debuffer1.mp3@-@3@70@EffectP_DeBuffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		// Power 9999, stored as a plain float.
		case RuneGameList.RUNE_MON_DEBUFFER_DIR_GATES_OF_HELL:
			rune.setRuneByString( ( uint )ID , "388@GatesOfHell@RUNE_TYPE_VOID_DAMAGE,@9999@-@99@-@3@-@-@-@1@R_debuffer1.mp3@-@3@99@EffectP_DeBuffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_DEBUFFER_DUR_OVERLOAD:
			rune.setRuneByString( ( uint )ID , "390@Overload@RUNE_TYPE_PHYSICAL_DAMAGE,@10@-@15@3@-@-@-@-@1@R_debuffer1.mp3@-@4@-@EffectP_DeBuffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_DEBUFFER_OTH_INJURIES:
			rune.setRuneByString( ( uint )ID , "393@Injuries@RUNE_TYPE_DEBUFFER,@-@-@25@-@-@-@-@-@1@R_debuffer1.mp3@-@4@-@EffectP_DeBuffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_DEBUFFER_OTH_WEB:
			rune.setRuneByString( ( uint )ID , "397@Web@RUNE_TYPE_DEBUFFER,@1@-@15@-@2@1@-@-@1@R_debuffer1.mp3@-@5@25@EffectP_web@-@1@-@-@0@0@0@0@0@0");
			break;

		// Power 1500, time 10 and interval 10.
		case RuneGameList.RUNE_MON_DEBUFFER_DUR_SUFFOCATION:
			rune.setRuneByString( ( uint )ID , "398@Suffocation@RUNE_TYPE_DEBUFFER,@1500@-@10@10@2@-@-@-@1@R_debuffer1.mp3@-@5@30@EffectP_DeBuffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_DEBUFFER_DBUF_POISONED:
			rune.setRuneByString( ( uint )ID , "399@Poisoned@RUNE_TYPE_DEBUFFER,@15@-@99@2@-@-@-@-@1@R_debuffer1.mp3@-@5@-@EffectP_DeBuffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_DEBUFFER_DUR_DETERIORATION:
			rune.setRuneByString( ( uint )ID , "400@Deterioration@RUNE_TYPE_PHYSICAL_DAMAGE,@30@-@16@2@-@-@-@-@1@R_debuffer1.mp3@-@5@-@EffectP_DeBuffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_DEBUFFER_DUR_WRAP:
			rune.setRuneByString( ( uint )ID , "401@Wrap@RUNE_TYPE_PHYSICAL_DAMAGE,@50@-@30@1@3@-@-@-@1@R_debuffer1.mp3@-@5@60@EffectP_DeBuffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_DEBUFFER_DUR_SWARM:
			rune.setRuneByString( ( uint )ID , "402@Swarm@RUNE_TYPE_PHYSICAL_DAMAGE,@25@-@16@2@3@-@-@-@1@R_debuffer1.mp3@-@5@40@EffectP_DeBuffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_DEBUFFER_OTH_THORNS:
			rune.setRuneByString( ( uint )ID , "403@Thorns@RUNE_TYPE_PHYSICAL_DAMAGE,@20@-@15@-@2@20@-@-@1@R_debuffer1.mp3@-@5@30@EffectP_Thorn@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_DEBUFFER_DIR_VINE:
			rune.setRuneByString( ( uint )ID , "404@Vine@RUNE_TYPE_DEBUFFER,@-@-@30@-@5@-@-@-@1@R_debuffer1.mp3@-@5@60@EffectP_DeBuffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_DEBUFFER_DBUF_NEURASTHENIA:
			rune.setRuneByString( ( uint )ID , "405@Neurasthenia@RUNE_TYPE_CHARACTERISTICS,@120@-@99@-@-@-@-@-@1@R_debuffer1.mp3@-@5@-@EffectP_DeBuffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_DEBUFFER_OTH_HALLUCINATION:
			rune.setRuneByString( ( uint )ID , "406@Hallucination@RUNE_TYPE_DEBUFFER,@-@20@25@-@2@-@3@-@1@R_debuffer1.mp3@-@5@50@EffectP_DeBuffer01@-@1@-@Buffer_MessageHallucination@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_DEBUFFER_DUR_CYCLONE:
			rune.setRuneByString( ( uint )ID , "407@Cyclone@RUNE_TYPE_PHYSICAL_DAMAGE,@25@-@16@2@3@-@-@-@1@R_debuffer1.mp3@-@5@40@EffectP_DeBuffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_DEBUFFER_DIR_CAPTURE:
			rune.setRuneByString( ( uint )ID , "408@Capture@RUNE_TYPE_DEBUFFER,@-@-@90@-@3@-@-@1@1@R_debuffer1.mp3@-@6@90@EffectP_DeBuffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_DEBUFFER_END_ARREST:
			rune.setRuneByString( ( uint )ID , "409@Arrest@RUNE_TYPE_DEBUFFER,@-@-@8@-@2@10@-@-@1@R_debuffer1.mp3@-@6@30@EffectP_DeBuffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_DEBUFFER_OTH_CONFUSION:
			rune.setRuneByString( ( uint )ID , "410@Confusion@RUNE_TYPE_DEBUFFER,@-@-@12@-@2@-@-@-@1@R_debuffer1.mp3@-@6@30@EffectP_DeBuffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_DEBUFFER_OTH_PUZZLE:
			rune.setRuneByString( ( uint )ID , "411@Puzzle@RUNE_TYPE_DEBUFFER,@-@-@12@-@2@-@-@-@1@R_debuffer1.mp3@-@6@30@EffectP_DeBuffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		// Only time 99 is set. Cost and coolDown are '-' and read 0.
		case RuneGameList.RUNE_MON_DEBUFFER_DAP_TAMED:
			rune.setRuneByString( ( uint )ID , "412@Tamed@RUNE_TYPE_CHARACTERISTICS,@-@-@99@-@-@-@-@-@1@R_debuffer1.mp3@-@6@-@EffectP_DeBuffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_DEBUFFER_DIR_FLINCH:
			rune.setRuneByString( ( uint )ID , "413@Flinch@RUNE_TYPE_DEBUFFER,@-@10@10@-@-@-@-@-@1@R_debuffer1.mp3@-@6@-@EffectP_DeBuffer01@-@1@-@Buffer_MessageSpeedDown@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_DEBUFFER_DAP_SINGLEEYE:
			rune.setRuneByString( ( uint )ID , "414@SingleEye@RUNE_TYPE_CHARACTERISTICS,@-@-@99@-@-@-@-@-@1@R_debuffer1.mp3@-@6@-@EffectP_DeBuffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		// Power 25, probability 500, time 16, interval 2 and cost 3.
		case RuneGameList.RUNE_MON_DEBUFFER_DUR_CATCH:
			rune.setRuneByString( ( uint )ID , "416@Catch@RUNE_TYPE_PHYSICAL_DAMAGE,@25@500@16@2@3@-@-@-@1@R_debuffer1.mp3@-@5@40@EffectP_DeBuffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_DEBUFFER_DCN_RIFT:
			rune.setRuneByString( ( uint )ID , "417@Rift@RUNE_TYPE_DEBUFFER,@50@-@25@-@-@-@-@-@1@R_debuffer1.mp3@-@6@-@EffectP_DeBuffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNE_MON_DEBUFFER_DIR_DRAGON_FEAR:
			rune.setRuneByString( ( uint )ID , "420@DragonFear@RUNE_TYPE_BUFFER,@-@-@25@-@2@-@-@-@1@R_debuffer1.mp3@-@6@45@EffectP_DeBuffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		// Sheet number 414 repeats SingleEye's. ShopPrice is 36000.
		case RuneGameList.RUNE_MON_DEBUFFER_DBUF_BROKEN_BODY:
			rune.setRuneByString( ( uint )ID , "414@BrokenBody@RUNE_TYPE_CHARACTERISTICS,@10@-@10@-@5@20@-@-@1@R_debuffer1.mp3@36000@6@75@EffectP_DeBuffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		// Only time 60 and cost 1 are set here. Of the six RUNES_DEBUFFER_ cases, BLUE_MAGIC alone
		// adds a power, 3.
		case RuneGameList.RUNES_DEBUFFER_GREEN_HP:
			rune.setRuneByString( ( uint )ID , "436@runeS_Curse_green_hp@RUNE_TYPE_DEBUFFER,@-@-@60@-@1@-@-@-@1@R_debuffer1.mp3@-@6@30@EffectP_DeBuffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNES_DEBUFFER_WHITE_ARMOR:
			rune.setRuneByString( ( uint )ID , "436@runeS_Curse_white_armor@RUNE_TYPE_DEBUFFER,@-@-@60@-@1@-@-@-@1@R_debuffer1.mp3@-@6@30@EffectP_DeBuffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNES_DEBUFFER_RED_ATTACK:
			rune.setRuneByString( ( uint )ID , "436@runeS_Curse_red_attack@RUNE_TYPE_DEBUFFER,@-@-@60@-@1@-@-@-@1@R_debuffer1.mp3@-@6@30@EffectP_DeBuffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNES_DEBUFFER_BLUE_MAGIC:
			rune.setRuneByString( ( uint )ID , "436@runeS_Curse_blue_magic@RUNE_TYPE_DEBUFFER,@3@-@60@-@1@-@-@-@1@R_debuffer1.mp3@-@6@30@EffectP_DeBuffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNES_DEBUFFER_YELLOW_RICH:
			rune.setRuneByString( ( uint )ID , "436@runeS_Curse_yellow_rich@RUNE_TYPE_DEBUFFER,@-@-@60@-@1@-@-@-@1@R_debuffer1.mp3@-@6@30@EffectP_DeBuffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		case RuneGameList.RUNES_DEBUFFER_PURPLE_CURSE:
			rune.setRuneByString( ( uint )ID , "436@runeS_Curse_purple_curse@RUNE_TYPE_DEBUFFER,@-@-@60@-@1@-@-@-@1@R_debuffer1.mp3@-@6@30@EffectP_DeBuffer01@-@1@-@-@0@0@0@0@0@0");
			break;

		// A compose rune: field 11 reads 10, the sound and ShopPrice are '-', coolDown is 60 and
		// effectName is '-'.
		case RuneGameList.RUNE_COMPOSE_HUNDRED_FIST:
			rune.setRuneByString( ( uint )ID , "421@HundredFist@RUNE_TYPE_PHYSICAL_DAMAGE,@1@-@5@-@5@1@-@-@10@-@-@1@60@-@-@1@-@-@0@0@0@0@0@0");
			break;

		// Power 20, probability 100, cost 5, EnhancePower 20 and EnhanceProbability 100.
		// getAbilityEffectAddedValue uses power, because power is checked first.
		case RuneGameList.RUNE_COMPOSE_GAMBLER_STRIKE:
			rune.setRuneByString( ( uint )ID , "421@GamblersStrike@RUNE_TYPE_PHYSICAL_DAMAGE,@20@100@-@-@5@20@100@-@10@-@-@1@60@EffectP_Dagger@-@1@Particle_PhysicalAttack01@-@0@0@0@0@0@0");
			break;

		// Sheet number 31, unlike the 421 of its compose siblings. Power 0, cost 3 and coolDown
		// 50.
		case RuneGameList.RUNE_COMPOSE_TIME_JUMP:
			rune.setRuneByString( ( uint )ID , "31@TimeJump@RUNE_TYPE_CHARACTERISTICS,@0@-@-@-@3@-@-@-@10@hit_ghostTouch@-@3@50@Effect_SoundOnly@-@0.5@-@-@0@0@0@0@0@0");
			break;
			#endregion
		}
		// Every ID except NONE reaches this call, including those without a case, so LV is set to
		// the requested level for them too.
		applyEnhanceLv( rune , applyEnhanceLV );
		return rune;
	}

	/// <summary>
	/// Level 1 keeps the catalogue values and each level above it adds EnhancePower,
	/// EnhanceProbability and EnhanceTime once more; levels 0 and 1 change only LV. There is no
	/// cap, as monster skills go past level 100. Bite (power 1, +2 a level) has power 301 at 151.
	/// </summary>
	static void applyEnhanceLv( Rune rune , int lv )
	{
		// Levels 1 and below give 0 steps. A negative level is still stored in LV but changes no
		// stat.
		int steps = lv > 1 ? lv - 1 : 0;
		// LV keeps the requested level as given, with no clamping.
		rune.LV = lv;
		// Increments are multiplied by steps rather than added in a loop. Fist at level 10 has
		// power 2 + 2 × 9 = 20.
		rune.power += rune.EnhancePower * steps;
		rune.probability += rune.EnhanceProbability * steps;
		// timeInterval, cost and coolDown are left exactly as parsed.
		rune.time += rune.EnhanceTime * steps;
	}

	/// <summary>
	/// Any level passes straight through, including 0 and levels above the cap runeCanBeEnhance
	/// applies.
	/// </summary>
	public static Rune getEnhancedRune( RuneGameList ID , int lv )
	{
		return getRuneByID( ID , lv );
	}

	// The catalogue values, as the shop shows them at level 1.
	public static Rune getBaseRune( RuneGameList ID )
	{
		// Level 1 means zero steps, so the result is the parsed string unchanged.
		return getRuneByID( ID , 1 );
	}

	// The rune at the player's saved level, with any Bless bonus getRuneLv adds.
	public static Rune getPlayerRune( RuneGameList ID )
	{
		// GlobatData.getRuneLv is read on every call, so the rune reflects the level saved at that
		// moment.
		return getRuneByID( ID , GlobatData.getRuneLv( ID ) );
	}

	/// <summary>
	/// Groups follow the enum blocks (the Rune.cs regions), not the rune Type: Regenerate heals
	/// but is a buffer. Heal is the head of the recovery block; compose runes sit after the
	/// debuffers and belong to no other group. 0 is in no group.
	/// </summary>
	public static bool runeIsAttackGroup( RuneGameList ID )
	{
		// Covers 1 to 138, so the two markers RUNE_GROUP_1_ATTACK and _BE_ATTACKED count as attack
		// while 0 does not.
		return ID >= RuneGameList.RUNE_GROUP_1_ATTACK && ID < RuneGameList.RUNE_RECOVERY_DIS_AD_MINOR;
	}

	public static bool runeIsHealGroup( RuneGameList ID )
	{
		// Covers 140 to 149: the marker and the nine heal runes up to HealMaster.
		return ID >= RuneGameList.RUNE_GROUP_2_HEAL && ID < RuneGameList.RUNE_GROUP_3_RECOVERY;
	}

	public static bool runeIsRecoveryGroup( RuneGameList ID )
	{
		// The outer range, 139 to 172, contains the heal runes. Removing runeIsHealGroup leaves
		// 139 and 150 to 172.
		return ID >= RuneGameList.RUNE_RECOVERY_DIS_AD_MINOR && ID < RuneGameList.RUNE_BUFFER_DUR_SK_AIMING_EYES
			&& !runeIsHealGroup( ID );
	}

	public static bool runeIsBufferGroup( RuneGameList ID )
	{
		// Covers 173 to 292, which includes the RUNES_ entries and GoblinBombPlayer.
		return ID >= RuneGameList.RUNE_BUFFER_DUR_SK_AIMING_EYES && ID < RuneGameList.RUNE_DEBUFFER_DUR_CORRUPTION;
	}

	public static bool runeIsDeBufferGroup( RuneGameList ID )
	{
		// Covers 293 to 388. The upper bound is exclusive, so compose runes, from 389, stay out.
		return ID >= RuneGameList.RUNE_DEBUFFER_DUR_CORRUPTION && ID < RuneGameList.RUNE_COMPOSE_HUNDRED_FIST;
	}

	public static bool runeIsComposeGroup( RuneGameList ID )
	{
		// Inclusive of TimeJump at 391. RUNE_NN_MONSTER_GET, at 0xFFFF, lies beyond every range
		// and belongs to no group.
		return ID >= RuneGameList.RUNE_COMPOSE_HUNDRED_FIST && ID <= RuneGameList.RUNE_COMPOSE_TIME_JUMP;
	}

	// Attack runes that deal no plain damage (the _OTH_ ones).
	public static bool runeIsOTHAttackGroup( RuneGameList ID )
	{
		// Matches by ID. Each listed rune is RUNE_TYPE_CHARACTERISTICS in the catalogue, but other
		// characteristics attacks, such as Roar or Frighten, are not listed and return false.
		switch ( ID )
		{
		case RuneGameList.RUNE_ATTACK_OTH_POLYMORPH:
		case RuneGameList.RUNE_MON_ATTACK_OTH_SUMMON_DEMON:
		case RuneGameList.RUNE_MON_ATTACK_OTH_IMITATE:
		case RuneGameList.RUNE_MON_ATTACK_OTH_BRAINWASHING:
		case RuneGameList.RUNE_MON_ATTACK_OTH_MEGA_POISON:
		case RuneGameList.RUNE_MON_ATTACK_OTH_TAIL_SWEEP:
		case RuneGameList.RUNE_MON_ATTACK_OTH_DEVIL_FETUS:
		case RuneGameList.RUNE_MON_ATTACK_OTH_ESCAPE:
		case RuneGameList.RUNE_MON_ATTACK_OTH_NEGATIVE_RAY:
		case RuneGameList.RUNE_MON_ATTACK_OTH_ENHANCE_RAY:
		case RuneGameList.RUNE_MON_ATTACK_OTH_OUSIDER_TRANSFER:
		case RuneGameList.RUNE_MON_ATTACK_OTH_GREED:
			return true;
		}
		return false;
	}

	// The five poison tiers, whose Type lies between RUNE_TYPE_POISON_START and _END.
	public static bool runeIsPoisonGroup( RuneGameList ID )
	{
		// Tests the ID, not Type, so a rune with a poison Type but a different ID returns false.
		switch ( ID )
		{
		case RuneGameList.RUNE_MON_DEBUFFER_DUR_MINOR_POISON:
		case RuneGameList.RUNE_MON_DEBUFFER_DUR_LESSER_POISON:
		case RuneGameList.RUNE_MON_DEBUFFER_DUR_MEDIUM_POISON:
		case RuneGameList.RUNE_MON_DEBUFFER_DUR_SERIOUS_POISON:
		case RuneGameList.RUNE_MON_DEBUFFER_DUR_DEADLY_POISON:
			return true;
		}
		return false;
	}

	/// <summary>
	/// A held rune can be levelled up to 20, a compose rune up to 5 (the forge's caps). An empty
	/// slot or a rune the player does not hold cannot be levelled.
	/// </summary>
	public static bool runeCanBeEnhance( RuneGameList ID )
	{
		// The || short-circuits, so an empty slot returns false before GlobatData.checkHaveRuneGem
		// is asked about it.
		if ( ID == RuneGameList.RUNE_GEM_NONE || !GlobatData.checkHaveRuneGem( ID ) )
		{
			return false;
		}
		// A compose rune at level 5 gives 5 < 5, which is false. A normal rune at 19 gives true,
		// leaving room for exactly one more level.
		int maxLv = runeIsComposeGroup( ID ) ? 5 : 20;
		// getRuneLv is the same saved-level source that getPlayerRune uses.
		return GlobatData.getRuneLv( ID ) < maxLv;
	}

	/// <summary>
	/// The text of key keyName + "_D" with {lv}, {power}, {probability}, {time} and {interval}
	/// filled from the rune at that level (no crystal scaling). A still buffer stands for as long
	/// as it is held, so its {time} reads Info_Permanent.
	/// </summary>
	public static string runeDescription( RuneGameList ID , int lv , bool isStillBuffer )
	{
		// Builds the rune at the given level, so {power} for Dagger at level 5 reads 12.
		Rune rune = getEnhancedRune( ID , lv );
		string description = Localization.Get( rune.keyName + "_D" );
		// Replace leaves the text unchanged when a placeholder is absent, so a description can use
		// any subset of them.
		description = description.Replace( "{lv}" , lv.ToString() );
		description = description.Replace( "{power}" , rune.power.ToString() );
		description = description.Replace( "{probability}" , rune.probability.ToString() );
		// {interval} prints timeInterval, which no level changes.
		description = description.Replace( "{interval}" , rune.timeInterval.ToString() );
		if ( isStillBuffer )
		{
			description = description.Replace( "{time}" , Localization.Get( "Info_Permanent" ) );
		}
		else
		{
			// Outside a still buffer, {time} shows the scaled time: Aim at level 3 reads 12.
			description = description.Replace( "{time}" , rune.time.ToString() );
		}
		return description;
	}

	// The localized group name: attack, heal, recovery, buffer, debuffer or compose.
	public static string runeClassName( RuneGameList ID )
	{
		// The tests run in block order. The ranges do not overlap, so that order does not change
		// the result.
		if ( runeIsAttackGroup( ID ) )
		{
			return Localization.Get( "RuneClass_Attack" );
		}
		if ( runeIsHealGroup( ID ) )
		{
			return Localization.Get( "RuneClass_Heal" );
		}
		if ( runeIsRecoveryGroup( ID ) )
		{
			return Localization.Get( "RuneClass_Recovery" );
		}
		if ( runeIsBufferGroup( ID ) )
		{
			return Localization.Get( "RuneClass_Buffer" );
		}
		if ( runeIsDeBufferGroup( ID ) )
		{
			return Localization.Get( "RuneClass_Debuffer" );
		}
		if ( runeIsComposeGroup( ID ) )
		{
			return Localization.Get( "RuneClass_Compose" );
		}
		// Returned for 0, for 0xFFFF and for any value outside 1 to 391.
		return "";
	}

	// The localized name of the rune's Type; the key is the type's own name, e.g. RUNE_TYPE_HEAL.
	public static string runeTypeName( Rune rune )
	{
		// Enum ToString gives the member name, RUNE_TYPE_DISPEL for Restore for example, and that
		// name is used directly as the localization key.
		return Localization.Get( rune.Type.ToString() );
	}

	// The animation script on the rune's effect prefab; callers read its hpChangeDelay.
	public static UI2DSpriteAnimationOnce getRuneAnimateScript( RuneGameList ID )
	{
		// effectName does not change with level, so the level-1 rune is enough. Each call builds
		// that rune and calls Resources.Load again.
		GameObject effect = ( GameObject )Resources.Load( "Animate/" + getBaseRune( ID ).effectName );
		// GetComponent reads the script on the loaded prefab asset itself, not on an instantiated
		// copy.
		return effect.GetComponent<UI2DSpriteAnimationOnce>();
	}

	/// <summary>
	/// What crystal abilities boost for this rune: the stats whose Enhance value is not 0, as in
	/// Buffer.applyElementEffectToBuffer.
	/// </summary>
	public static string getAbilityEffect( Rune rune )
	{
		// Starts empty and puts ' / ' only before the second and later labels. Bless, with
		// EnhancePower 1 and EnhanceTime 1, yields the power label, ' / ', then the time label.
		string effect = "";
		if ( rune.EnhancePower != 0 )
		{
			effect += Localization.Get( "Info_AbilityPower" );
		}
		if ( rune.EnhanceProbability != 0 )
		{
			effect += ( effect == "" ? "" : " / " ) + Localization.Get( "Info_AbilityProbability" );
		}
		if ( rune.EnhanceTime != 0 )
		{
			effect += ( effect == "" ? "" : " / " ) + Localization.Get( "Info_AbilityTime" );
		}
		// Returns an empty string for a rune with no increments, such as DeadlyPoison.
		return effect;
	}

	/// <summary>
	/// What percentage% of crystal ability adds to the boosted stat: power first, else
	/// probability, else time. Power 20 at 30% adds 6.
	/// </summary>
	public static float getAbilityEffectAddedValue( Rune rune , int percentage )
	{
		// Stays 0 when no increment is set, which makes the result 0.
		float value = 0;
		// Only one stat is used, even when several have increments: Gambler's strike uses power 20
		// and ignores its probability of 100.
		if ( rune.EnhancePower != 0 )
		{
			value = rune.power;
		}
		else if ( rune.EnhanceProbability != 0 )
		{
			value = rune.probability;
		}
		else if ( rune.EnhanceTime != 0 )
		{
			value = rune.time;
		}
		// percentage is converted to float for the arithmetic, so a fraction survives: Bless at
		// level 1 with power 3 and 50 gives 3 × 50 / 100 = 1.5.
		return value * percentage / 100;
	}
}
