/*
 * Maps enum values to sound and music resources and plays them through the shared GlobatData
 * instance. Each play method first checks the sound or music toggle on GlobatData and returns
 * silently when it is off. Sound effects load an AudioClip from Resources, using one folder per
 * category, and pass it to playSound. Music passes a path string to playBGM or playDirectBGM.
 * randomizeCombatBGM stores one track per combat type on GlobatData, and the playCombat methods
 * later play that stored pick, so it holds until the next randomize call.
 */
using UnityEngine;
using System.Collections;

public class audio_manager {
    // Sound effect
    public enum SoundList {
        main_menu_Character,
        main_menu_Advenure,
        main_menu_Setting,
        main_menu_Shop,
        UI_rune_list_select,
        UI_rune_list_unselect,
        UI_rune_list_inUse,
        UI_rune_list_btn_ok,
        UI_small_circle_button,
        UI_skill_button,
        UI_metal_btn_small,
        UI_metal_btn_big,
        UI_stage_btn,
        rune_symbol_btn,
        rune_symbol_btn_incorrect,
        explore_combat_normal,
        explore_event_happen,
        effect_combat_monster_dead,
        effect_combat_win,
        particle_gold,
        effect_combat_result_victory_symbol,
        effect_combat_result_levelup_symbol,
        effect_dungeon_explore_boss_appear,
        effect_dungeon_explore_boss_shake,
        main_menu_Arena,
        Logo_Appear,
        Logo_keyHit,
        UI_paper_short,
        UI_new_stage_appear,
        UI_arena_main,
        UI_gate_btn,
        UI_buy_map,
        UI_btn_buy_rune,
        UI_stage_btn_select,
        explore_event_happen2,
        main_menu_Character2,
        combatResult_gotRune,
        main_menu_Arena2,
        UI_btn_enhance,
        Btn_LuckyChest,
        effect_arena_combat_start,
        UI_rune_enhance,
        UI_bar_info,
        effect_lucky_chest_resource_label,
        gamble_symbol_shake,
        gamble_result_zero,
        gamble_result_half,
        gamble_result_double,
        combat_btn_block,
        combat_btn_critical,
        combatLose_burn,
        combatLose_music,
        effect_ladder_arena_monster_appear,
        effect_arena_rank_value_appear,
        effect_arena_score_appear,
        effect_arena_rank_new_record,
        exp_bar,
        effect_arena_rank_up,
        combat_btn_critical_appear,
        combat_btn_block_appear,
        effect_combat_monster_dead_large,
        effect_combat_monster_dead_small,
        combat_result_got_rune,
        main_menu_info,
        effect_dungeon_explore_rare_boss_appear,
        Btn_LuckyChestMimic,
        combatResult_gotLoot,
        UI_new_dungeon_appear,
        explore_stillBufferAdd,
        GameGuideStart,
        UI_world_story_add,
        UI_buy_gem,
        UI_buy_shard,
        dungeon_explore_tap_coin,
        clear_animate,
        Btn_god,
        crystal_drop,
        god_icon_scale,
        god_selected,
        combat_raise,
        combat_raise_wait,
        UI_skill_button_cancel,
        combat_dodge,
        effect_arena_db_update,
        map_shard_fall,
        map_shard_compose,
        map_shard_complete,
        map_shard_blink,
        map_shard_appear,
        UI_new_hidden_stage_appear,
        crystal_shard_hit_big,
        crystal_shard_hit_normal,
        mine_count_down,
        mine_end,
        mine_near_end,
        mine_start,
        mine_loot,
        UI_mission_info_btn,
        effect_combat_mission_complete,
        mission_monster_is_target,
        message_center_dialog,
        goldAbilityLvUp,
        UI_buy_gem_used,
        headphone_sound,
        elementApply,
        UI_explore_loot_btn,
        no_sound
    };


	// BGM for game
    public enum BGMList {
        BGM_MAIN_MENU,
        BGM_STAGE_SELECT,
        BGM_DUNGEON_EXPLORE,
        BGM_COMBAT_NORMAL01,
        BGM_COMBAT_NORMAL02,
        BGM_COMBAT_NORMAL03,
        BGM_COMBAT_NORMAL04,
        BGM_COMBAT_NORMAL05,
        BGM_COMBAT_NORMAL06,
        BGM_COMBAT_BOSS01,
        BGM_COMBAT_BOSS02,
        BGM_COMBAT_BOSS03,
        BGM_COMBAT_RARE_BOSS01,
        BGM_COMBAT_RARE_BOSS02,
        BGM_COMBAT_RARE_BOSS03,
        BGM_COMBAT_MISSION01,
        BGM_COMBAT_MISSION02,
        BGM_COMBAT_MISSION03,
        BGM_COMBAT_MISSION04,
        BGM_COMBAT_MISSION05,
        BGM_COMBAT_RESULT,
        BGM_SHOP_MENU,
        BGM_GAME_TITLE,
		BGM_THE_GATE,
		BGM_BAR,
		BGM_ARENA,
    };
    /// <summary>
    /// Pools for randomizeCombatBGM. A track left out of its pool can still play through playBGM
    /// but is never picked at random.
    /// </summary>
    public static BGMList[] combatNormalAry = { 
	       BGMList.BGM_COMBAT_NORMAL01, 
	       BGMList.BGM_COMBAT_NORMAL02, 
	       BGMList.BGM_COMBAT_NORMAL03, 
	       BGMList.BGM_COMBAT_NORMAL04, 
	       BGMList.BGM_COMBAT_NORMAL05, 
	       BGMList.BGM_COMBAT_NORMAL06 };
    public static BGMList[] combatBossAry = { 
	       BGMList.BGM_COMBAT_BOSS01, 
	       BGMList.BGM_COMBAT_BOSS02, 
	       BGMList.BGM_COMBAT_BOSS03 };
    /// <summary>
    /// Only the first rare-boss track is in this pool, so the random pick always yields
    /// BGM_COMBAT_RARE_BOSS01, even though getBGMFile maps all three.
    /// </summary>
    public static BGMList[] combatRareBossAry = { BGMList.BGM_COMBAT_RARE_BOSS01 };
    public static BGMList[] combatMissionAry = { BGMList.BGM_COMBAT_MISSION01,BGMList.BGM_COMBAT_MISSION02,BGMList.BGM_COMBAT_MISSION03,BGMList.BGM_COMBAT_MISSION04,BGMList.BGM_COMBAT_MISSION05 };


    // Monster Sound list
    public enum MonsterSoundList {
	    no_sound,
        m04老鼠,
        m14哥布林技法師類,
        m33擬態怪,
        m07食屍鬼類,
        m09盜賊
    };

    // Rune sound
    public enum RuneSoundList {
            no_sound,

            hit_dagger,
            attack_dagger,
            hit_bite,
            hit_slash,

            heal_heal1,


            buffer_abilityUp,
            deBuff_abilityDown,


            attack_magic_arrow,
            hit_magic01,
            attack_flaming_arrow,

            attack_frost_bolt,

            attack_energyOrb,
            attack_energyArrow,

            attack_waterBlade,
            attack_powerAttack,

            hit_powerSlash,
            attack_interrupt,

            hit_fist,
            attack_yinyang,
            attack_SpellPiercing,

            recovery01,

            hit_dash,
            hit_unarmed,
            damage_thorns,
            effect_corpse,
            effect_corpse_appear,
            effect_web_click,
            hit_crystallized,
            hit_pickaxe,
            effect_gregarious,
            effect_summon_guard,
            hit_smallpoison,
            hit_flankAttack,
            buffer_sound2,
            hit_ghostTouch,
            hit_agingTouch,
            hit_shieldBreak,
            hit_claw,
            hit_ambush,
            hit_web,
            hit_rudeAttack,
            hit_daze,
            hit_bash,
            hit_thorn,
            hit_blessblade,
            hit_shortsword,
            hit_powerAttack,
            hit_hundredFist,
            effect_hundredFist,
            effect_roar,
            hit_mace,
            effect_goblin_mine,
            deBuff_bombAdd,
            effect_blasphemy,
            effect_gamble_strike_wait,
            effect_gamble_strike_choose,
            effect_gluttony,
            effect_gluttony_wind,
            hit_examine,
            effect_devilFetus,
            effect_escape,
            effect_escape_try,
            effect_selfDestruct,
            effect_outsiderTransfer,
            effect_timeJump,
            effect_greed,
            effect_possessed,
            attack_rockBlade,
            attack_clash,
            attack_revengeBlade,
            attack_voidBlast,
            attack_thump,
            hit_backstab,
            attack_rend,
            attack_acidSpit,
            hit_axe,
            attack_Whirlwind,
            attack_rush,
            attack_poisonBolt,
            hit_elementBolt,
            heal_SoulTearing,
            hit_megaPoison,
            hit_featherArrow,
            effect_WailOfBanshee,
            hit_DiseasesClaw,
            hit_RockThrowing,
            hit_VampireBite,
            effect_Cannibalize,
            hit_gamble_strike_success,
            hit_gamble_strike_fail,
            effect_crush,
            effect_PainSuppression,
        };


    // Event sound
    public enum EventSoundList {
        event_none,
        event_messageDisplay,
        event_nextPage,
        event_godBless,
        event_good,
        event_oldStone,
        event_npc,
        explore_event_happen2,
        event_chestFound,
        event_chestOpen,
        event_question, 
        event_question_msg,
        event_chestLoot,
        event_WS_paper,
        event_WS_map,
        event_altar,
        event_npcseller01,
        event_map_shard_title,
        event_map_shard_got,
        event_fewresource,
        event_trap_hpdamage,
        event_trap_trigger,
        event_godWhite,
        event_godcurse,
        event_dead_body,
        event_troll_rat,
        event_troll_trade,
        event_voodoo_goblin,
        event_monster_hill_giant,
        event_monster_hill_giant_snore,
        event_runeForgeBegin,
        event_runeForgeHit,
        event_secludeBar,
        event_goblin_marauder,
        event_empire_soldier,
        event_orc_bandit,
        event_rareBoss,
        event_startmsg1,
        event_startmsg2,
        event_startmsg3,
        event_add_enemy,
        event_npcseller02,
        event_npcseller03,
        event_godYellow,
        event_rogue,
        event_npcseller04,
        event_fantic,
        event_historian,
        event_expnpc,
        event_npcseller08,
        event_unknown_enemy,
        event_monster_select,
    };


    // Public method
	public static void playUISoundClip(SoundList snd){
        // Checked before loading, so nothing is loaded while sound is off.
        if (!GlobatData.GetSoundOnOff()) {
            return;
        }
		// For example, SoundList.UI_stage_btn loads Sound/UI/UI_stage_btn. Resources.Load returns
		// null when no AudioClip is at that path, and the null is passed on to playSound.
		string resourcePath = "Sound/UI/"+snd.ToString();
		AudioClip auSound =  (AudioClip)Resources.Load(resourcePath , typeof(AudioClip));
        GlobatData.gv().playSound(auSound);
	}

    /// <summary>
    /// As a coroutine, this does nothing until a MonoBehaviour runs it with StartCoroutine. The
    /// wait uses scaled time. The sound toggle is read only after the wait, so switching sound off
    /// during the delay still silences it.
    /// </summary>
    public static IEnumerator playRuneSoundClipDelay(audio_manager.RuneSoundList snd, float delay) {
        yield return new WaitForSeconds(delay);
        audio_manager.playRuneSoundClip(snd);
    }
    /// <summary>
    /// Same flow as playUISoundClip, using the Sound/Rune folder.
    /// </summary>
    public static void playRuneSoundClip(RuneSoundList snd){
        if (!GlobatData.GetSoundOnOff()) {
            return;
        }
		string resourcePath = "Sound/Rune/"+snd.ToString();
		AudioClip auSound =  (AudioClip)Resources.Load(resourcePath , typeof(AudioClip));
        GlobatData.gv().playSound(auSound);
	}

    /// <summary>
    /// Takes a raw clip name instead of an enum, so the caller's string alone decides the path
    /// under Sound/BarNPC.
    /// </summary>
    public static void playNPCSoundClip(string snd) {
        if (!GlobatData.GetSoundOnOff()) {
            return;
        }
        string resourcePath = "Sound/BarNPC/" + snd;
        AudioClip auSound = (AudioClip)Resources.Load(resourcePath, typeof(AudioClip));
        GlobatData.gv().playSound(auSound);
    }

    public static void playMonsterSoundClip(MonsterSoundList snd) {
        if (!GlobatData.GetSoundOnOff()) {
            return;
        }
        string resourcePath = "Sound/Monster/" + snd.ToString();
        AudioClip auSound = (AudioClip)Resources.Load(resourcePath, typeof(AudioClip));
        GlobatData.gv().playSound(auSound);
    }
	
	public static void playEventSoundClip(EventSoundList snd){
		if (!GlobatData.GetSoundOnOff()) {
			return;
		}
		string resourcePath = "Sound/Event/"+snd.ToString();
		AudioClip auSound =  (AudioClip)Resources.Load(resourcePath , typeof(AudioClip));
		GlobatData.gv().playSound(auSound);
	}

    /// <summary>
    /// Each pool is indexed with GlobatData.rndValue given 0 and the pool's last index. The result
    /// is stored on GlobatData, not played.
    /// </summary>
    public static void randomizeCombatBGM() {
        GlobatData.gv().combatBGM_normal = combatNormalAry[GlobatData.rndValue(0, combatNormalAry.Length - 1)];
        GlobatData.gv().combatBGM_boss = combatBossAry[GlobatData.rndValue(0, combatBossAry.Length - 1)];
		GlobatData.gv().combatBGM_rareboss = combatRareBossAry[GlobatData.rndValue(0,combatRareBossAry.Length-1)];
        GlobatData.gv().combatBGM_mission = combatMissionAry[GlobatData.rndValue(0, combatMissionAry.Length - 1)];
    }

    /// <summary>
    /// Plays the stored pick. Without an earlier randomizeCombatBGM call, it plays whatever
    /// combatBGM_normal already holds.
    /// </summary>
    public static void playCombatNormalBGM() {
        if (!GlobatData.GetMusicOnOff()) {
            return;
        }
        string file = getBGMFile(GlobatData.gv().combatBGM_normal);
        GlobatData.gv().playBGM(file);
    }

    public static void playCombatBossBGM() {
        if (!GlobatData.GetMusicOnOff()) {
            return;
        }
        string file = getBGMFile(GlobatData.gv().combatBGM_boss);
        GlobatData.gv().playBGM(file);
    }

	public static void playCombatRareBossBGM(){
		if( !GlobatData.GetMusicOnOff() ){
			return;
		}
		string file = getBGMFile(GlobatData.gv().combatBGM_rareboss);
		GlobatData.gv().playBGM(file);
	}

    public static void playCombatMissionBGM() {
        if (!GlobatData.GetMusicOnOff()) {
            return;
        }
        string file = getBGMFile(GlobatData.gv().combatBGM_mission);
        GlobatData.gv().playBGM(file);
    }

	public static void playBGM(BGMList bgm){
		if( !GlobatData.GetMusicOnOff() ){
			return;
		}
		string file = getBGMFile(bgm);
		GlobatData.gv().playBGM(file);
	}

	/// <summary>
	/// Builds the same path as playBGM and differs only in which GlobatData method receives it.
	/// </summary>
	public static void playDirectBGM(BGMList bgm){
		if( !GlobatData.GetMusicOnOff() ){
			return;
		}
		string file = getBGMFile(bgm);
		GlobatData.gv().playDirectBGM(file);
	}

	/// <summary>
	/// Builds a Resources path by appending a fixed name to the BGM/ prefix. For example,
	/// BGM_COMBAT_NORMAL03 gives BGM/battle03 and BGM_BAR gives BGM/bar.
	/// </summary>
	private static string getBGMFile(BGMList bgm){
		string file = "BGM/";
		switch (bgm) {
		case BGMList.BGM_COMBAT_NORMAL01:
			file += "battle01";
			break;

		case BGMList.BGM_COMBAT_NORMAL02:
			file += "battle02";
			break;

		case BGMList.BGM_COMBAT_NORMAL03:
			file += "battle03";
			break;

		case BGMList.BGM_COMBAT_NORMAL04:
			file += "battle04";
			break;

		case BGMList.BGM_COMBAT_NORMAL05:
			file += "battle05";
			break;
			
		case BGMList.BGM_COMBAT_NORMAL06:
			file += "battle06";
			break;

		case BGMList.BGM_COMBAT_BOSS01:
			file += "boss01";
			break;
			
		case BGMList.BGM_COMBAT_BOSS02:
			file += "boss02";
			break;

		case BGMList.BGM_COMBAT_BOSS03:
			file += "boss03";
			break;

		case BGMList.BGM_COMBAT_RARE_BOSS01:
			file += "Rare01";
			break;

		case BGMList.BGM_COMBAT_RARE_BOSS02:
			file += "Rare02";
			break;

		case BGMList.BGM_COMBAT_RARE_BOSS03:
			file += "Rare03";
			break;

		case BGMList.BGM_COMBAT_MISSION01:
			file += "Mission01";
			break;
			
		case BGMList.BGM_COMBAT_MISSION02:
			file += "Mission02";
			break;
			
		case BGMList.BGM_COMBAT_MISSION03:
			file += "Mission03";
			break;
			
		case BGMList.BGM_COMBAT_MISSION04:
			file += "Mission04";
			break;
			
		case BGMList.BGM_COMBAT_MISSION05:
			file += "Mission05";
			break;

		case BGMList.BGM_COMBAT_RESULT:
			file += "game_maoudamashii_5_town19";
			break;
			
		case BGMList.BGM_MAIN_MENU:
			file += "mainMenu";
			break;
			
		case BGMList.BGM_DUNGEON_EXPLORE:
			file += "dungeonExplore";
			break;
			
		case BGMList.BGM_STAGE_SELECT:
			file += "dungeonSelect";
			break;
			
		case BGMList.BGM_SHOP_MENU:
			file += "shopMenu";
			break;
			
		case BGMList.BGM_GAME_TITLE:
			file += "rcTitle";
			break;
			
		case BGMList.BGM_THE_GATE:
			file += "theGate";
			break;
			
		case BGMList.BGM_BAR:
			file += "bar";
			break;
			
		case BGMList.BGM_ARENA:
			file += "arena";
			break;
		// Every declared member has a case, so this is reached only by a value cast from an
		// out-of-range integer. It logs and returns the bare BGM/ prefix.
		default:
			Debug.LogError("Invalid BGM: "+bgm);
			break;
		}
		return file;
	}

    /// <summary>
    /// Does not check the music toggle, so it stops music even when music is off.
    /// </summary>
    public static void stopBGM() {
        GlobatData.gv().stopBGM();
    }
}
