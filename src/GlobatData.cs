/*
 * Static game-state store. It saves player progress through EncryptedPlayerPrefs for single values
 * and through PlayerPrefsX int arrays for collections, and it also opens UI dialogs, starts scene
 * fades and builds resource paths. Most saved values follow a get/set/add pattern: add reads the
 * current value, combines it with the amount and writes the result back. Several collections pack
 * more than one field into one int. Monster entries hold an ID and a kill count, rune data spreads
 * level and crystal bytes over two parallel arrays, and each dungeon's hidden-stage key holds
 * found flags and per-stage counters. Run state that is not saved lives on the GV component that
 * gv() finds or creates, and gameDataInit assigns EncryptedPlayerPrefs.keys before its own first
 * encrypted read.
 */
using UnityEngine;
using System.Collections;
using System;
using GoogleMobileAds.Api;

/// <summary>
/// Every member is static, so the class is used only through its type name and keeps no
/// per-instance state.
/// </summary>
public class GlobatData{


	/// <summary>
	/// Values are sequential indexes, not bit flags. SetGameGuide01Bit and ChkGameGuide01Bit map
	/// the first eight members to bits 0x01 through 0x80 of one saved word, and the 02 pair maps
	/// the last eight members to the same bits of a second word.
	/// </summary>
	public enum GameGuideList : int{

		GAME_GUIDE_FIRST_PLAY = 0,
		GAME_GUIDE_FIRST_ADVENTURE,
		GAME_GUIDE_SLIDE_SELECT_AREA,
		
		OPTION_GUIDE_CHARACTER,
		OPTION_GUIDE_BAR,
		OPTION_GUIDE_ARENA,
		OPTION_GUIDE_SETTING,
		OPTION_GUIDE_STORE,

		OPTION_GUIDE_MAIN_MENU,
		OPTION_GUIDE_RUNE_ENHANCE,
		OPTION_GUIDE_RUNE_EQUIP,
		OPTION_GUIDE_BAR_GIVE_DIAMOND,
		OPTION_GUIDE_BAR_GIVE_SHARD,
		OPTION_GUIDE_FB_SHARE_DIAMOND,
		AD_IS_REMOVED,
		HAS_RATE_GAME,
	};
	
	/// <summary>
	/// One member per single bit of a byte, from 0x01 up to 0x80.
	/// </summary>
	public enum HexValue : int
	{  
	    Hex_0x01 = 0x01, 
	    Hex_0x02 = 0x02, Hex_0x04 = 0x04, Hex_0x08 = 0x08,
	    
	    Hex_0x10 = 0x10, Hex_0x20 = 0x20, Hex_0x40 = 0x40,
	    
	    Hex_0x80 = 0x80
	};

	/// <summary>
	/// Bit flags for up to five hidden stages per dungeon. In a dungeon's "_H" key the flag marks
	/// the stage as found in the top byte, and the same flag also picks the stage's 4-bit counter
	/// slot in the low bits. NONE_FOUND (0) is what GV's hidden-stage fields are reset to.
	/// </summary>
	public enum HiddenStageValue : int
	{  
	    NONE_FOUND = 0x00, 
	    H1 = 0x01, H2 = 0x02, H3 = 0x04, H4 = 0x08,
	    H5 = 0x10, 
	};
	
	/// <summary>
	/// The switch statements in the rune crystal methods, not these numbers, decide which packed
	/// byte each colour uses; goldAbilityType lists the first six colours in the same order.
	/// </summary>
	public enum crystalType : int{		
		CRYSTAL_RED = 0,
		CRYSTAL_GREEN,
		CRYSTAL_BLUE,
		CRYSTAL_YELLOW,
		CRYSTAL_WHITE,
		CRYSTAL_PURPLE,
	};

	/// <summary>
	/// Each member selects one encrypted key in getArenaRecord, setArenaRecord and addArenaRecord;
	/// a value outside this list is logged and reads as 0.
	/// </summary>
	public enum arenaData : int{		
		eARENA_LADDER_HIGH_SCORE = 0,
		eARENA_LADDER_HIGH_KILL,
		eARENA_LADDER_HIGH_GOLD,
		eARENA_DM_HIGH_SCORE,
		eARENA_DM_HIGH_KILL,
		eARENA_DM_HIGH_GOLD,
		eARENA_TOTAL_GOLD,
		eARENA_TOTAL_KILL,
		eARENA_PLAYER_RANK,
		eARENA_PLAYER_RANK_EXP,
	};
	
	public enum playerData : int{
		eEXPLORE_PLAYER_RANK = 0,
	};
	
	/// <summary>
	/// Each member selects one encrypted counter or flag in the event DB methods; addGem updates
	/// the two paid-diamond members itself.
	/// </summary>
	public enum eventDBValue : int{		
		EV_GOBLIN_MARAUDER = 0,
		EV_NEW_STORE_ITEM,
		EV_LV10_NEW_MONSTER,
		EV_LV15_NEW_MONSTER,
		EV_LV20_NEW_MONSTER,
		EV_LV25_NEW_MONSTER,
		EV_LV30_NEW_MONSTER,
		EV_PAY_DIAMON_TOTAL_NUMBER,
		EV_PAY_DIAMON_MONSTER,
	};

	public enum goldAbilityType{
		GA_RED = 0,
		GA_GREEN,
		GA_BLUE,
		GA_YELLOW,
		GA_WHITE,
		GA_PURPLE,
		GA_OLDGOD,
	};

	/// <summary>
	/// getSceneName turns each member into the scene name used for loading; several names differ
	/// from the member, for example scene_Setting gives "SettingScreen".
	/// </summary>
	public enum sceneList : int{		
		scene_CharacterSummary = 0,
		scene_GameName,
		scene_Logo,
		scene_MainMenu,
		scene_StageSelect,
		scene_Adventure,
		scene_CombatScreen,
		scene_CombatResult,
		scene_Setting,
		scene_StoreList,
		scene_SubScene_IAP,
		scene_SubScene_BuyMap,
		scene_SubScene_Bar,
		scene_SubScene_RuneStore,
		scene_SubScene_Arena,
		scene_SubScene_LanguageSetting,
		scene_StoryScreen,
		scene_LoadingScreen,
		Scene_LadderArena,
		scene_SubScene_ArenaRank,
		scene_gameGuide,
		scene_runeTample,
		scene_RuneEnhanceForge,
		scene_GoldAbility,		
		SubScene_UserManual,
	};
		
	/// <summary>
	/// Saved as an int under the "lang" key. Language_NONE is what setLocalizeLanguage stores for
	/// an unrecognized name, and getLocalizeLanguage turns it into "Unknown".
	/// </summary>
	public enum localizeValue : int{		
		Language_NONE = 0,
		Language_EN,
		Language_CT,
		Language_CS,
	};

	public const float fixedUpdateInterval = 0.02f; 
	
	public const int MAX_ENHANCE_LEVEL = 10;
	/// <summary>
	/// Level cap: gameDataInit converts each level above it into one gem, and once it is reached
	/// addPlayerEXP stops experience one point short of the next level.
	/// </summary>
	public const int MAX_PLAYER_LEVEL = 30;
	public const int CONTINUE_SHARDS = 5;
	public const int MAX_DUNGEON_NUMBER = 10;
	
	public const int MAP_SHARD_COST = 10;

	public const int MAP_GEM_COST = 1;
	
	private static bool randomToggle;
	
	public const int MAX_PURCHASE_MAP_SLOT = 10;


	public const int INITIAL_GOLD = 300;

	/// <summary>
	/// Upper bound applied by the set and add methods for gold, shards and gems; crystal counts are
	/// not limited by it.
	/// </summary>
	public const int MAXIMUN_RESOURCE = 999999999;


	/// <summary>
	/// Returns the GV component on the object named "_GVO" and creates that object, with an
	/// AudioSource, a GV and an AudioListener, when none is found. GameObject.Find only sees active
	/// objects, so if "_GVO" were disabled a second one would be created. The lookup runs on every
	/// call, so code that touches several GV fields pays one Find per field.
	/// </summary>
	public static GV gv()
	{
		GameObject globalValue = GameObject.Find("_GVO");
		if (!globalValue)
		{
			globalValue = new GameObject("_GVO");

			globalValue.AddComponent<AudioSource>();
			globalValue.AddComponent<GV>(); 

			// The new AudioSource becomes GV's background-music source and is set to loop; this
			// wiring only happens when the object is created here.
			globalValue.GetComponent<GV>().bgmSource = globalValue.GetComponent<AudioSource>();
			globalValue.GetComponent<GV>().bgmSource.loop = true;
			globalValue.AddComponent<AudioListener>();
		}		
		return globalValue.GetComponent<GV>();
	}
	
	/// <summary>
	/// With reset true it wipes all PlayerPrefs and restores default values. With false it only
	/// applies the saved language, converts levels above the cap and, when the first-play guide bit
	/// is clear, runs the same default reset.
	/// </summary>
	public static void gameDataInit(bool reset){
		
		if(reset== true){
			Localization.language = "繁中";
			// DeleteAll removes every PlayerPrefs key, including the PlayerPrefsX arrays for
			// stories, monsters, runes and purchased maps, not only the values written again
			// below.
			PlayerPrefs.DeleteAll();	
		}
		
		// Assigned before the first encrypted read of this method, which is getLocalizeLanguage
		// below; each call replaces the array.
		EncryptedPlayerPrefs.keys =new string[5] { "KEY_PLACEHOLDER_1", "KEY_PLACEHOLDER_2" , "KEY_PLACEHOLDER_3", "KEY_PLACEHOLDER_4",  "KEY_PLACEHOLDER_5"};
	
		
				
		//Check Localization Language	
		gv().loadLocalizeFont();		
		// getLocalizeLanguage runs up to three times here, and each call reads the saved value
		// again and logs it.
		if(!getLocalizeLanguage().Equals("Unknown")){
			Localization.language = getLocalizeLanguage();
			Debug.Log("gameDataInit lang = "+getLocalizeLanguage());
		}
		else{
			// Used when the saved value is none of the three known languages; this is the same
			// language string the reset path sets.
			Localization.language = "繁中";
		}
		
		// These GV markers are cleared on every start, whether or not the save is reset.
		gv().newDungeonAppear = 0;
		gv().newStageAppear = 0;
		gv().newHiddenStageAppear = HiddenStageValue.NONE_FOUND;		
		// giveStory returns early for a story already owned, so WS_GOD_001 is added once; that ID
		// is also one of those that never show the 'story added' dialog.
		giveStory(WorldStory.WorldStoryID.WS_GOD_001);
		
		// Worked case: a saved level of 32 gives over = 2, so 2 gems are added, the level is set
		// to 30 and experience to one less than the level 30 requirement.
		if(playerLV() > MAX_PLAYER_LEVEL){
			int over = (int)(GlobatData.playerLV() - MAX_PLAYER_LEVEL);
			GlobatData.addGem(over);
			GlobatData.setPlayerLV(MAX_PLAYER_LEVEL);
			GlobatData.setPlayerEXP(Player.getLevelUpExp(MAX_PLAYER_LEVEL)-1);
		}
		
		// Runs whenever the first-play bit of guide word 01 is clear or reset is true. This method
		// does not set that bit, so the default reset repeats on each call until the bit is set.
		if(!ChkGameGuide01Bit(GameGuideList.GAME_GUIDE_FIRST_PLAY) || reset){
			Debug.Log("Reset game data");
			setPlayerLV(0);
			// Explore rank starts at 1, while player level starts at 0.
			GlobatData.setPlayerData(playerData.eEXPLORE_PLAYER_RANK, 1);
			setGold(0);
			setShard(0);
			setGem(0);
			setPlayerEXP(0);
			setPlayerGod(-1);
			
			// clearStageProgress writes 1, so after a reset the lowest stage bit of each of the
			// six dungeons is already set.
			clearStageProgress(DungeonList.getDungeon(DungeonList.dungeonID.DUNGEON_ID_D1).keyName);
			clearStageProgress(DungeonList.getDungeon(DungeonList.dungeonID.DUNGEON_ID_D2).keyName);
			clearStageProgress(DungeonList.getDungeon(DungeonList.dungeonID.DUNGEON_ID_D3).keyName);
			clearStageProgress(DungeonList.getDungeon(DungeonList.dungeonID.DUNGEON_ID_D4).keyName);
			clearStageProgress(DungeonList.getDungeon(DungeonList.dungeonID.DUNGEON_ID_D5).keyName);
			clearStageProgress(DungeonList.getDungeon(DungeonList.dungeonID.DUNGEON_ID_D6).keyName);
			
			// Clears both the found flags and the per-stage counters in each dungeon's "_H" key;
			// the "_HE" explored key is not touched.
			clearHiddenStageProgress(DungeonList.getDungeon(DungeonList.dungeonID.DUNGEON_ID_D1).keyName);
			clearHiddenStageProgress(DungeonList.getDungeon(DungeonList.dungeonID.DUNGEON_ID_D2).keyName);
			clearHiddenStageProgress(DungeonList.getDungeon(DungeonList.dungeonID.DUNGEON_ID_D3).keyName);
			clearHiddenStageProgress(DungeonList.getDungeon(DungeonList.dungeonID.DUNGEON_ID_D4).keyName);
			clearHiddenStageProgress(DungeonList.getDungeon(DungeonList.dungeonID.DUNGEON_ID_D5).keyName);
			clearHiddenStageProgress(DungeonList.getDungeon(DungeonList.dungeonID.DUNGEON_ID_D6).keyName);
			
			
			// Dungeon progress restarts at 1, not 0.
			setDungeonProgress(1);
			
			
			// Only skill slot 6 is written, with the fist rune; without a PlayerPrefs wipe, slots
			// 1 to 5 keep whatever was saved.
			setPlayerSkill(6, Rune.RuneGameList.RUNE_ATTACK_DMG_WP_FIST);
		
			SetMusicOnOff(true);
			SetSoundOnOff(true);
			SetOptionOnOff(true);
			
			gv().gameGuide_RuneEnhance = false;
			gv().gameGuide_RuneEquip = false;
			
			gv().isReturnFromExplore = false;	
			gv().isGoFromMapPurchase = false;			
			
			// Also resets the unsaved run state on GV and picks new combat music, through
			// clearAdventureProgress.
			clearAdventureProgress();
		
		}
		
		// Test flag on GV. The listed runes are granted on every call, but giveRune skips runes
		// already owned; the 100 blue crystals are added again each time.
		if(gv().TEST_FLAG_GIVE_TEST_RUNE){		
			Debug.Log("TEST_FLAG_GIVE_TEST_RUNE");		
			giveRune(Rune.RuneGameList.RUNE_COMPOSE_HUNDRED_FIST);
			giveRune(Rune.RuneGameList.RUNE_BUFFER_DIR_SK_AIM);
			giveRune(Rune.RuneGameList.RUNE_ATTACK_DMG_WP_BOARD_SWORD);
			giveRune(Rune.RuneGameList.RUNE_RECOVERY_DIS_AD_MINOR);
			giveRune(Rune.RuneGameList.RUNE_HEAL_HEL_HERB);
			giveRune(Rune.RuneGameList.RUNE_BUFFER_DIR_SK_EVADE);
			giveRune(Rune.RuneGameList.RUNE_DEBUFFER_DUR_CORRUPTION);
			giveRune(Rune.RuneGameList.RUNE_BUFFER_DCN_AM_PADDED);
			giveRune(Rune.RuneGameList.RUNE_BUFFER_DUR_SK_BANDAGE);			
			giveRune(Rune.RuneGameList.RUNE_ATTACK_DMG_WP_POWER_ATTACK);
			giveRune(Rune.RuneGameList.RUNE_ATTACK_DMG_MG_MGARROW);
			giveRune(Rune.RuneGameList.RUNE_MON_DEBUFFER_DUR_MINOR_POISON);
			giveRune(Rune.RuneGameList.RUNE_DEBUFFER_DUR_SPIKE_TRAP);
			giveRune(Rune.RuneGameList.RUNE_DEBUFFER_DCN_WEAK);
			giveRune(Rune.RuneGameList.RUNE_ATTACK_DMG_WP_SHORT_SWORD);

			giveRune(Rune.RuneGameList.RUNE_COMPOSE_GAMBLER_STRIKE);
			giveRune(Rune.RuneGameList.RUNE_COMPOSE_TIME_JUMP);	
			
			addCrystal(GlobatData.crystalType.CRYSTAL_BLUE, 100);	
						
		}
		
		// Test flag on GV. setStageProgress writes nothing if any bit of 30 is already set; with a
		// freshly cleared progress of 1, 1 & 30 is 0, so 31 is saved.
		if(gv().TEST_FLAG_INIT_STAGE){
			Debug.Log("TEST_FLAG_INIT_STAGE");		
			setDungeonProgress(3);
			
			setStageProgress(DungeonList.getDungeon(DungeonList.dungeonID.DUNGEON_ID_D1).keyName, 30);
			setStageProgress(DungeonList.getDungeon(DungeonList.dungeonID.DUNGEON_ID_D2).keyName, 30);
			setStageProgress(DungeonList.getDungeon(DungeonList.dungeonID.DUNGEON_ID_D3).keyName, 30);
						
			// The hidden stage's dungeonType becomes the counter value for H1, H2, H3 and H5 of
			// dungeon 3; a value above 0 also sets that stage's found flag.
			setHiddenStageProgress(DungeonList.getDungeon(DungeonList.dungeonID.DUNGEON_ID_D3).keyName, HiddenStageValue.H1, (int)DungeonList.getDungeon(DungeonList.dungeonID.STAGE_ID_D3H1).dungeonType);
			setHiddenStageProgress(DungeonList.getDungeon(DungeonList.dungeonID.DUNGEON_ID_D3).keyName, HiddenStageValue.H2, (int)DungeonList.getDungeon(DungeonList.dungeonID.STAGE_ID_D3H2).dungeonType);
			setHiddenStageProgress(DungeonList.getDungeon(DungeonList.dungeonID.DUNGEON_ID_D3).keyName, HiddenStageValue.H3, (int)DungeonList.getDungeon(DungeonList.dungeonID.STAGE_ID_D3H3).dungeonType);
			setHiddenStageProgress(DungeonList.getDungeon(DungeonList.dungeonID.DUNGEON_ID_D3).keyName, HiddenStageValue.H5, (int)DungeonList.getDungeon(DungeonList.dungeonID.STAGE_ID_D3H5).dungeonType);
	
		}
		
	}


	/// <summary>
	/// Picks one of five PlayerPrefsX keys by comparing the monster's Type with MonsterType
	/// thresholds in the order written; the first threshold the type reaches decides the key. The
	/// monster is loaded through Monster.getMonsterByID only to read its Type. When no threshold
	/// matches it logs and returns null.
	/// </summary>
	private static string getMonsterCollectDBKey(Monster.MonsterList monID){
		
		Monster mon = Monster.getMonsterByID(monID, false);
		
		//BEAST
		if((int)mon.Type >= (int)Monster.MonsterType.BEAST){
			return monster_collect_Beast;
		}
		//MAGIC_CREATURE
		else if((int)mon.Type >= (int)Monster.MonsterType.MAGIC_CREATURE){
			return monster_collect_MagicCreature;
		}
		//UNDEAD
		else if((int)mon.Type >= (int)Monster.MonsterType.UNDEAD){
			return monster_collect_Undead;
		}
		//HUMANOID
		else if((int)mon.Type >= (int)Monster.MonsterType.HUMANOID){
			return monster_collect_Humanoid;
		}
		//DEMON
		else if((int)mon.Type >= (int)Monster.MonsterType.DEMON){
			return monster_collect_Demon;
		}
		
		Debug.LogError("Invalid monID: " + monID);
		return null;
	}

	
	/// <summary>
	/// Each stored entry packs the monster ID in its low 12 bits and the kill count above them, so
	/// IDs are compared after masking with 0xFFF. For example, ID 5 with 3 kills is stored as 5 |
	/// (3 &lt;&lt; 12) = 12293, and 12293 &amp; 0xFFF gives back 5. The test flag on GV makes every
	/// monster count as collected.
	/// </summary>
	public static bool checkHaveMonsterCollect(Monster.MonsterList ID){
		
		if(gv().TEST_FLAG_SHOW_ALL_MONSTER_COLLECT){
			return true;
		}
		
		string key = getMonsterCollectDBKey(ID);
		int[] monsterArray = PlayerPrefsX.GetIntArray(key);
		// foreach casts each int to MonsterList and the body casts it back to int; neither cast
		// changes the bits.
		foreach(Monster.MonsterList mList in monsterArray){
			int monID = (int)mList & 0xFFF;
			if(monID == (int)ID){
				return true;
			}
		}
		return false;
	}


	/// <summary>
	/// Adds a monster to its category array with a kill count of 0, and adds the plain ID to the
	/// 'new' list. An ID that is already in the category array leaves both arrays unchanged. IDs
	/// must fit in 12 bits, because addMonsterKillNumber keeps the count from bit 12 upward.
	/// </summary>
	public static void giveMonsterCollect(Monster.MonsterList ID){
		
		string key = getMonsterCollectDBKey(ID);
		int[] monsterArray = PlayerPrefsX.GetIntArray(key);
		foreach(Monster.MonsterList mList in monsterArray){
			int monID = (int)mList & 0xFFF;
			if(monID == (int)ID){			
				return;
			}
		}
		
		// A shift by 0 leaves the ID as it is, so the kill-count bits start at zero.
		int monsterNumber = ((int)ID << 0);
		PlayerPrefsX.SetIntArray(key, monsterArray.AddItemToArray(monsterNumber));
		
		//Add the new monster collect , to the for show new mark
		int[] newMonsterArray = PlayerPrefsX.GetIntArray(monster_collect_New);
		PlayerPrefsX.SetIntArray(monster_collect_New, newMonsterArray.AddItemToArray((int)ID));		
	}


	/// <summary>
	/// Finds the entry by masked ID, raises the count in bits 12 and up by one, and saves the entry
	/// again with the ID in the low bits. A monster not yet collected is logged and nothing is
	/// saved, so giveMonsterCollect must run first. Example: entry 12293 (ID 5, 3 kills) gives
	/// 12293 &gt;&gt; 12 = 3, then 4 &lt;&lt; 12 = 16384, and 5 | 16384 = 16389 is saved.
	/// </summary>
	public static void addMonsterKillNumber(Monster.MonsterList ID){
		
		int count = 0; //index			
		string key = getMonsterCollectDBKey(ID);
		int[] monsterArray = PlayerPrefsX.GetIntArray(key);		
		foreach(Monster.MonsterList mList in monsterArray){
			int monID = (int)mList & 0xFFF;
			if(monID == (int)ID){							
				break;
			}
			count++;
		}
		
		// count reaches the array length only when the loop found no match, which includes an
		// empty array.
		if(count >= monsterArray.Length) {
			Debug.LogError("Can't find killed monster:" + ID);			
			return;
		}		
				
		int killCount = monsterArray[count] >> 12;
		killCount += 1;
		killCount = killCount << 12;
		
		int monsterNumber = ((int)ID << 0) | killCount;
		monsterArray[count] = monsterNumber;		
		PlayerPrefsX.SetIntArray(key, monsterArray);
	}


	/// <summary>
	/// Returns the bits above bit 12 of the matching entry. A monster missing from its category
	/// array returns 0, the same as a collected monster with no kills.
	/// </summary>
	public static int getMonsterKillNumber(Monster.MonsterList ID){
		
		string key = getMonsterCollectDBKey(ID);
		int[] monsterArray = PlayerPrefsX.GetIntArray(key);
		foreach(Monster.MonsterList mList in monsterArray){
			int monID = (int)mList & 0xFFF;
			if(monID == (int)ID){				
				return ((int)mList >> 12);
			}
		}
		return 0;
	}


	/// <summary>
	/// The 'new' list holds plain IDs with no kill count, so entries are compared whole, without
	/// masking.
	/// </summary>
	public static bool checkNewMonsterCollect(Monster.MonsterList ID){
		int[] monsterArray = PlayerPrefsX.GetIntArray(monster_collect_New);		
		foreach(Monster.MonsterList mList in monsterArray){
			if(mList == ID){				
				return true;
			}
		}
		return false;
	}


	/// <summary>
	/// Removes the first entry equal to ID from the 'new' list by zeroing it and copying the rest
	/// into an array one shorter. Example: [7, 9, 12] with ID 9 becomes [7, 0, 12] and then [7,
	/// 12]. When ID is absent nothing is written.
	/// </summary>
	public static void removeNewMonsterCollect(Monster.MonsterList ID){
				
		int[] monsterArray = PlayerPrefsX.GetIntArray(monster_collect_New);
		bool found = false;
				
		for (int i = 0; i < monsterArray.Length; i++){
			Monster.MonsterList monID = (Monster.MonsterList)monsterArray[i];
			if(monID == ID){				
				monsterArray[i] = 0;
				found = true;
				break;
			}
		}
		
		if(!found){	
			return;
		}
		
		int[] remainingArray = new int[monsterArray.Length-1]; 	
		int n = 0;
		// n walks the old array and i the new one; when n meets the zeroed slot it steps past it
		// once, so after that slot n stays one ahead of i.
		for (int i = 0; i < remainingArray.Length; i++){
			// When this guard fires the method logs and returns without saving, so the stored list
			// keeps its old contents.
			if(n > monsterArray.Length-1){
				Debug.LogError("removeNewMonsterCollect: (n > runeArray.Length -1)"); 
				return;
			}
			if(monsterArray[n] == 0){
				n++;
			}
			remainingArray[i] = monsterArray[n];			
			n++;
		}						
		PlayerPrefsX.SetIntArray(monster_collect_New, remainingArray);
	}

	
	/// <summary>
	/// Maps a story ID to one of five category keys by comparing it with each category's first enum
	/// member, from the highest category down; the first bound the ID reaches decides the key. An
	/// ID below WS_GOD_001 logs and returns null.
	/// </summary>
	private static string getStoryDBKey(WorldStory.WorldStoryID storyID){
		
		//Travel -- 4000 and above
		if((int)storyID >= (int)WorldStory.WorldStoryID.WS_TRAVEL_OF_TIME){
			return world_story_travel;
		}
		//Legend -- 3000-3999
		else if((int)storyID >= (int)WorldStory.WorldStoryID.WS_TIONS_LAMENT){
			return world_story_legend;
		}
		//Race -- 2000-2999
		else if((int)storyID >= (int)WorldStory.WorldStoryID.WS_KINGDOM_OF_THE_RALILLIN){
			return world_story_race;
		}
		//Geography -- 1000-1999
		else if((int)storyID >= (int)WorldStory.WorldStoryID.WS_THE_OUTLYING_GRASSLAND){
			return world_story_geography;
		}
		//GOD -- 0-999
		else if((int)storyID >= (int)WorldStory.WorldStoryID.WS_GOD_001){
			return world_story_god;
		}
		
		Debug.LogError("Invalid storyID: " + storyID);
		return null;
	}
	

	/// <summary>
	/// type is used only to choose the category; the result lists that category's owned story IDs
	/// in the order they were saved.
	/// </summary>
	public static WorldStory.WorldStoryID[] getStoryArray(WorldStory.WorldStoryID type){
		string key = getStoryDBKey(type);
		int[] storyArray = PlayerPrefsX.GetIntArray(key);
		WorldStory.WorldStoryID[] storyIDs = new WorldStory.WorldStoryID[storyArray.Length];
		for(int i=0; i< storyIDs.Length; i++){
			storyIDs[i] = (WorldStory.WorldStoryID)storyArray[i];
		}
		return storyIDs;
	}

	
	/// <summary>
	/// Linear search of the category array; the test flag on GV makes every story count as owned.
	/// </summary>
	public static bool checkHaveStory(WorldStory.WorldStoryID ID){
		if(gv().TEST_FLAG_SHOW_ALL_WORLD_STORY){
			return true;
		}
		
		string key = getStoryDBKey(ID);
		int[] storyArray = PlayerPrefsX.GetIntArray(key);
		foreach(WorldStory.WorldStoryID sList in storyArray){
			if(sList == ID){
				return true;
			}
		}
		return false;
	}
	

	/// <summary>
	/// Adds the ID to its category array and to the 'new' list, then shows the localized
	/// "worldStoryAdded" dialog. A story already owned returns before any write, so neither list
	/// gets a duplicate and no dialog appears.
	/// </summary>
	public static void giveStory(WorldStory.WorldStoryID ID){
		
		string key = getStoryDBKey(ID);
		int[] storyArray = PlayerPrefsX.GetIntArray(key);
		foreach(WorldStory.WorldStoryID sList in storyArray){
			if(sList == ID){			
				return;
			}
		}
		
		PlayerPrefsX.SetIntArray(key, storyArray.AddItemToArray(((int)ID)));
		
		//Add the new story to the list for mark new		
		int[] newStoryArray = PlayerPrefsX.GetIntArray(world_story_new);
		PlayerPrefsX.SetIntArray(world_story_new, newStoryArray.AddItemToArray((int)ID));		
		
		// No dialog for WS_GOD_001 or for IDs 12 through 22: ID 15 is saved and marked new
		// silently, while ID 23 shows the dialog.
		if(ID == WorldStory.WorldStoryID.WS_GOD_001
			|| ((int)ID > 11
			&& (int)ID <= 22) ){
			return;
		}
		
		displayMessageDialog(Localization.Get("worldStoryAdded"));
	}
	

	/// <summary>
	/// True while the story is still in the 'new' list, that is until removeNewWorldStory takes it
	/// out.
	/// </summary>
	public static bool checkNewWorldStory(WorldStory.WorldStoryID ID){
		int[] storyArray = PlayerPrefsX.GetIntArray(world_story_new);		
		foreach(WorldStory.WorldStoryID sList in storyArray){
			if(sList == ID){				
				return true;
			}
		}
		return false;
	}
	
	
	/// <summary>
	/// Same zero-and-compact removal as removeNewMonsterCollect, applied to the story 'new' list;
	/// an ID that is not in the list writes nothing.
	/// </summary>
	public static void removeNewWorldStory(WorldStory.WorldStoryID ID){
		
		int[] storyArray = PlayerPrefsX.GetIntArray(world_story_new);
		bool found = false;
		
		for (int i = 0; i < storyArray.Length; i++){
			WorldStory.WorldStoryID sid = (WorldStory.WorldStoryID)storyArray[i];
			if(sid == ID){				
				storyArray[i] = 0;
				found = true;
				break;
			}
		}
		
		if(!found){	
			return;
		}
		
		int[] remainingArray = new int[storyArray.Length-1]; 	
		int n = 0;
		for (int i = 0; i < remainingArray.Length; i++){
			if(n > storyArray.Length-1){
				Debug.LogError("removeNewWorldStory: (n > runeArray.Length -1)"); 
				return;
			}
			if(storyArray[n] == 0){
				n++;
			}
			remainingArray[i] = storyArray[n];			
			n++;
		}		
		
		PlayerPrefsX.SetIntArray(world_story_new, remainingArray);		
	}
	
		
	/// <summary>
	/// Splits rune IDs into five category keys by half-open ranges between enum members. Each range
	/// includes its first member and stops before the next category's first member, and everything
	/// from RUNE_NN_MONSTER_GET upward is unique. An ID below RUNE_ATTACK_DMG_0 logs and returns
	/// null.
	/// </summary>
	private static string getRuneDBKey(Rune.RuneGameList runeID){
		
		//attack
		if((int)runeID >= (int)Rune.RuneGameList.RUNE_ATTACK_DMG_0 && (int)runeID < (int)Rune.RuneGameList.RUNE_RECOVERY_DIS_AD_MINOR){
			return rune_attack_db;
		}
		//recovery
		else if((int)runeID >= (int)Rune.RuneGameList.RUNE_RECOVERY_DIS_AD_MINOR && (int)runeID < (int)Rune.RuneGameList.RUNE_BUFFER_DUR_SK_AIMING_EYES){
			return rune_recovery_db;
		}
		//buffer
		else if((int)runeID >= (int)Rune.RuneGameList.RUNE_BUFFER_DUR_SK_AIMING_EYES && (int)runeID < (int)Rune.RuneGameList.RUNE_DEBUFFER_DUR_CORRUPTION){
			return rune_buffer_db;
		}
		//debuffer
		else if((int)runeID >= (int)Rune.RuneGameList.RUNE_DEBUFFER_DUR_CORRUPTION && (int)runeID < (int)Rune.RuneGameList.RUNE_NN_MONSTER_GET){
			return rune_debuffer_db;
		}
		//unique
		else if((int)runeID >= (int)Rune.RuneGameList.RUNE_NN_MONSTER_GET){
			return rune_unique_db;
		}
		
		Debug.LogError("Invalid rune ID: " + runeID);
		return null;
	}

	
	/// <summary>
	/// Rune data is kept in three parallel arrays per category. The base key lists rune IDs. key +
	/// "sub01" holds level in bits 16 to 31, red in 8 to 15 and green in 0 to 7, and key + "sub02"
	/// holds blue in 24 to 31, yellow 16 to 23, white 8 to 15 and purple 0 to 7. The rune's
	/// position in the ID array indexes the other two. Example: a sub01 entry of 0x00020A05 reads
	/// as red 10 and green 5.
	/// </summary>
	public static int getRuneCrystalPercentage(Rune.RuneGameList runeID, GlobatData.crystalType cType){
			
		bool found = false;
		string key = getRuneDBKey(runeID);
		string key2 = key + rune_db_suffix01;
		string key3 = key + rune_db_suffix02;
		int[] runeArray = PlayerPrefsX.GetIntArray(key);
		int[] runeArray01 = PlayerPrefsX.GetIntArray(key2);
		int[] runeArray02 = PlayerPrefsX.GetIntArray(key3);
		
		int count = 0;
		int percentage = 0;
		foreach(int rarray in runeArray){
			if(rarray == (int)runeID){
				found = true;
				break;
			}
			count++;			
		}
		
		// A rune that is not owned logs and returns 0, the same as an owned rune with no crystal
		// of that colour.
		if(!found){
			Debug.LogError("getRuneCrystalPercentage: can't find rune " + runeID);
			return 0;
		}
		
		// A crystal type outside the six colours matches no case and returns 0.
		switch(cType){	
			case GlobatData.crystalType.CRYSTAL_RED:			
				percentage = runeArray01[count] & 0xFF00;
				percentage >>= 8;				
				break;
			case GlobatData.crystalType.CRYSTAL_GREEN:			
				percentage = runeArray01[count] & 0xFF;
				break;
			case GlobatData.crystalType.CRYSTAL_BLUE:			
				percentage = (int)(runeArray02[count] & 0xFF000000);
				percentage >>= 24;
				break;
			case GlobatData.crystalType.CRYSTAL_YELLOW:			
				percentage = runeArray02[count] & 0xFF0000;
				percentage >>= 16;
				break;
			case GlobatData.crystalType.CRYSTAL_WHITE:			
				percentage = runeArray02[count] & 0xFF00;
				percentage >>= 8;
				break;
			case GlobatData.crystalType.CRYSTAL_PURPLE:			
				percentage = runeArray02[count] & 0xFF;
				break;
		}
		
		return percentage;
	}
	
	
	/// <summary>
	/// Writes one crystal byte: setValue is shifted into place and ORed with the entry after its
	/// old byte has been masked out, and only the array that changed is saved. setValue is not
	/// masked, so it must stay within 0 to 255; for red, 300 &lt;&lt; 8 is 0x12C00, which reaches
	/// bit 16 and changes the level.
	/// </summary>
	public static void setRuneCrystalPercentage(Rune.RuneGameList runeID, GlobatData.crystalType cType, int setValue){
			
		bool found = false;
		string key = getRuneDBKey(runeID);
		string key2 = key + rune_db_suffix01;
		string key3 = key + rune_db_suffix02;
		int[] runeArray = PlayerPrefsX.GetIntArray(key);
		int[] runeArray01 = PlayerPrefsX.GetIntArray(key2);
		int[] runeArray02 = PlayerPrefsX.GetIntArray(key3);
		
		int count = 0;
		int percentage = 0;
		foreach(int rarray in runeArray){
			if(rarray == (int)runeID){
				found = true;
				break;
			}
			count++;			
		}
		
		// A rune that is not owned logs and returns without saving anything.
		if(!found){
			Debug.LogError("getRuneCrystalPercentage: can't find rune " + runeID);
			return;
		}
		
		switch(cType){	
			case GlobatData.crystalType.CRYSTAL_RED:			
				percentage = setValue << 8;
				// 0xFFFF00FF keeps the level and green fields while clearing the red byte; the
				// cast is needed because that literal is a uint, which makes the & produce a long.
				percentage |= (int)(runeArray01[count] & 0xFFFF00FF);
				runeArray01[count] = percentage;
				PlayerPrefsX.SetIntArray(key2, runeArray01);
				break;
			case GlobatData.crystalType.CRYSTAL_GREEN:			
				percentage = setValue;
				percentage |= (int)(runeArray01[count] & 0xFFFFFF00);
				runeArray01[count] = percentage;
				PlayerPrefsX.SetIntArray(key2, runeArray01);
				break;
			case GlobatData.crystalType.CRYSTAL_BLUE:			
				percentage = setValue << 24;
				// 0x00FFFFFF fits in an int, so no cast is needed; setValue << 24 fills the top
				// byte.
				percentage |= runeArray02[count] & 0x00FFFFFF;
				runeArray02[count] = percentage;
				PlayerPrefsX.SetIntArray(key3, runeArray02);
				break;
			case GlobatData.crystalType.CRYSTAL_YELLOW:			
				percentage = setValue << 16;
				percentage |= (int)(runeArray02[count] & 0xFF00FFFF);
				runeArray02[count] = percentage;
				PlayerPrefsX.SetIntArray(key3, runeArray02);
				break;
			case GlobatData.crystalType.CRYSTAL_WHITE:			
				percentage = setValue << 8;
				percentage |= (int)(runeArray02[count] & 0xFFFF00FF);
				runeArray02[count] = percentage;
				PlayerPrefsX.SetIntArray(key3, runeArray02);
				break;
			case GlobatData.crystalType.CRYSTAL_PURPLE:			
				percentage = setValue;
				percentage |= (int)(runeArray02[count] & 0xFFFFFF00);
				runeArray02[count] = percentage;
				PlayerPrefsX.SetIntArray(key3, runeArray02);
				break;
			default:
				Debug.LogError("getRuneCrystalPercentage: can't find type " + cType);
				return;
		}
	}
	
	
	/// <summary>
	/// Reads bits 16 to 31 of the rune's sub01 entry and adds the current Bless bonus from GV, so
	/// during a run the result can be higher than the saved level. A rune that is not owned logs
	/// and returns 0 without the bonus.
	/// </summary>
	public static int getRuneLv(Rune.RuneGameList runeID){
			
		bool found = false;
		string key = getRuneDBKey(runeID);
		string key2 = key + rune_db_suffix01;
		int[] runeArray = PlayerPrefsX.GetIntArray(key);
		int[] runeArray01 = PlayerPrefsX.GetIntArray(key2);
		
		int count = 0;
		int level = 0;
		foreach(int rarray in runeArray){
			if(rarray == (int)runeID){
				found = true;
				break;
			}
			count++;			
		}
		
		if(!found){
			Debug.LogError("getRuneLv: can't find rune " + runeID);
			return 0;
		}
		
		
		// Example: a sub01 entry of 0x00020A05 gives level 2, and with a Bless bonus of 1 the
		// method returns 3.
		level = (int)(runeArray01[count] & 0xFFFF0000);
		level >>= 16;

		level += GlobatData.gv().gStillBuffer_runeS_Bless;


		return level;
	}
	
	
	/// <summary>
	/// Replaces bits 16 to 31 of the sub01 entry with level and keeps red and green in the low 16
	/// bits; sub02 is not touched. Example: entry 0x00010A05 with level 4 becomes 0x00040A05. A
	/// rune that is not owned logs and saves nothing.
	/// </summary>
	public static void setRuneLv(Rune.RuneGameList runeID, int level){
			
		bool found = false;
		string key = getRuneDBKey(runeID);
		string key2 = key + rune_db_suffix01;
		int[] runeArray = PlayerPrefsX.GetIntArray(key);
		int[] runeArray01 = PlayerPrefsX.GetIntArray(key2);
		
		int count = 0;
		int temp = 0;
		foreach(int rarray in runeArray){
			if(rarray == (int)runeID){
				found = true;
				break;
			}
			count++;			
		}
		
		if(!found){
			Debug.LogError("setRuneLv: can't find rune " + runeID);
			return;
		}
		
		
		temp = runeArray01[count];
		// Adding works as joining the fields here because level << 16 has its low 16 bits clear.
		temp = (level << 16) + (temp & 0xFFFF);
		runeArray01[count] = temp;
		PlayerPrefsX.SetIntArray(key2, runeArray01);
	}
	
	
	/// <summary>
	/// Raises the saved level by one. A rune that is not owned is logged twice, once by getRuneLv
	/// and once by setRuneLv, and nothing is saved.
	/// </summary>
	public static void addRuneLv(Rune.RuneGameList runeID){
			
		// getRuneLv adds any active Bless bonus; it is taken off so only the saved level goes up.
		int level = getRuneLv(runeID) - gv().gStillBuffer_runeS_Bless;
		level++;
		setRuneLv(runeID, level);
	}

	
	/// <summary>
	/// type only chooses the category. The result lists that category's owned rune IDs in the order
	/// given, and that order is also the index into the sub01 and sub02 arrays.
	/// </summary>
	public static Rune.RuneGameList[] getRuneArray(Rune.RuneGameList type){
		string key = getRuneDBKey(type);
		int[] runeArray = PlayerPrefsX.GetIntArray(key);
		Rune.RuneGameList[] runeIDs = new Rune.RuneGameList[runeArray.Length];
		
		for(int i=0; i< runeIDs.Length; i++){
			runeIDs[i] = (Rune.RuneGameList)runeArray[i];
		}
		return runeIDs;
	}


	/// <summary>
	/// Checks the saved category array. Runes picked up during the current run are checked by
	/// checkHaveLootRuneGem instead.
	/// </summary>
	public static bool checkHaveRuneGem(Rune.RuneGameList ID){
				
		string key = getRuneDBKey(ID);
		int[] runeArray = PlayerPrefsX.GetIntArray(key);
		foreach(Rune.RuneGameList rList in runeArray){
			if(rList == ID){
				return true;
			}
		}
		return false;
	}
	

	/// <summary>
	/// Searches only GV's unsaved adventure_Rune list, which clearAdventureProgress empties;
	/// nothing is read from PlayerPrefs.
	/// </summary>
	public static bool checkHaveLootRuneGem(Rune.RuneGameList ID){		
		foreach(Rune.RuneGameList rID in GlobatData.gv().adventure_Rune){
			if(rID == ID){			
				return true;
			}
		}
		return false;
		
	}	

	
	/// <summary>
	/// Appends the rune to all three parallel arrays together so their indexes stay aligned: the ID
	/// itself, a sub01 value of 0x10000 (level 1, red and green 0) and a sub02 value of 0. A rune
	/// that is already owned returns before any write.
	/// </summary>
	public static void giveRune(Rune.RuneGameList ID){	
	
		string key = getRuneDBKey(ID);
		string key2 = key + rune_db_suffix01;
		string key3 = key + rune_db_suffix02;
		int[] runeArray = PlayerPrefsX.GetIntArray(key);
		int[] runeArray01 = PlayerPrefsX.GetIntArray(key2);
		int[] runeArray02 = PlayerPrefsX.GetIntArray(key3);
		foreach(Rune.RuneGameList rList in runeArray){
			if(rList == ID){				
				return;
			}
		}		
		
		int[] grownRuneArray = runeArray.AddItemToArray(((int)ID));
		int[] grownRuneArray01 = runeArray01.AddItemToArray((0x10000)); //default LV = 1
		int[] grownRuneArray02 = runeArray02.AddItemToArray((0)); //default Crystal
		PlayerPrefsX.SetIntArray(key, grownRuneArray);	
		PlayerPrefsX.SetIntArray(key2, grownRuneArray01);	
		PlayerPrefsX.SetIntArray(key3, grownRuneArray02);		
	}
	
	
	/// <summary>
	/// Joins the arena title, looked up with the saved arena rank plus one, and the explore-rank
	/// title from getPlayerTitle.
	/// </summary>
	public static string getPlayerFullTitle(){
		string prefix = ArenaRank.getArenaPlayerTitle(getArenaRecord(arenaData.eARENA_PLAYER_RANK) + 1);
		string afix = getPlayerTitle();
		return prefix + afix;
	}
	
	
	/// <summary>
	/// Builds a localization key from the explore rank padded to three digits; rank 7 gives
	/// "ExplorePlayerRankTitle007".
	/// </summary>
	public static string getPlayerTitle(){
		int lv = getPlayerData(playerData.eEXPLORE_PLAYER_RANK);
		string rankTitle = Localization.Get("ExplorePlayerRankTitle" + lv.ToString("d3"));
		return rankTitle;
	}


	/// <summary>
	/// Only eEXPLORE_PLAYER_RANK is handled; any other value logs and returns 0.
	/// </summary>
	public static int getPlayerData(playerData type){
		if(type == playerData.eEXPLORE_PLAYER_RANK){	
			return EncryptedPlayerPrefs.GetInt(EXPLORE_PLAYER_RANK);
		}
		
		Debug.Log("Invalid player data: " + type);
		return 0;
	}
	
	
	public static void setPlayerData(playerData type, int amount){	
		if(type == playerData.eEXPLORE_PLAYER_RANK){	
			EncryptedPlayerPrefs.SetInt(EXPLORE_PLAYER_RANK, amount);
			return;
		}
		
		Debug.Log("Invalid player data: " + type);
	}
	

	/// <summary>
	/// Reads the value first, then saves the sum with no cap. An unknown type is logged once by
	/// getPlayerData and once here, and nothing is written.
	/// </summary>
	public static void addPlayerData(playerData type, int amount){
		int data = getPlayerData(type);

		if(type == playerData.eEXPLORE_PLAYER_RANK){
			EncryptedPlayerPrefs.SetInt(EXPLORE_PLAYER_RANK, data + amount );
			return;
		}

		Debug.Log("Invalid player data: " + type);
	}	
	
	
	/// <summary>
	/// God type is kept under the "pgt" key; the default reset in gameDataInit writes -1.
	/// </summary>
	public static int getPlayerGod(){
		return EncryptedPlayerPrefs.GetInt(player_god_type);
	}
	
	
	public static void setPlayerGod(int type){
		EncryptedPlayerPrefs.SetInt(player_god_type, type);
	}
	

	/// <summary>
	/// Level is kept as a float, so the level cap checks and the stat helpers below work on float
	/// values.
	/// </summary>
	public static float playerLV(){
		return EncryptedPlayerPrefs.GetFloat(GlobatData.GAME_DATA_PLAYER_LEVEL);		
	}


	public static void setPlayerLV(float amount){
		EncryptedPlayerPrefs.SetFloat(GlobatData.GAME_DATA_PLAYER_LEVEL, amount);
	}


	/// <summary>
	/// No cap is applied here; gameDataInit turns any level above MAX_PLAYER_LEVEL into gems on its
	/// next run.
	/// </summary>
	public static void addPlayerLV(float amount){
		float data = playerLV() + amount;
		EncryptedPlayerPrefs.SetFloat(GlobatData.GAME_DATA_PLAYER_LEVEL, data);
	}

	
	public static int playerEXP(){
		return EncryptedPlayerPrefs.GetInt(GlobatData.GAME_DATA_PLAYER_EXP);		
	}
	
	
	public static void setPlayerEXP(int amount){
		EncryptedPlayerPrefs.SetInt(GlobatData.GAME_DATA_PLAYER_EXP, amount);
	}


	/// <summary>
	/// Below the level cap the amount is added with no limit. At or above it, experience stops one
	/// point below Player.getLevelUpExp for the current level. Example: with a requirement of 5000,
	/// current 4800 and amount 500, the sum 5300 reaches 5000, so remainEXP is 199 and 4999 is
	/// saved.
	/// </summary>
	public static void addPlayerEXP(int amount){

		//if player level >= 30, player's exp will not over the level 30 need.
		if(GlobatData.playerLV() >= MAX_PLAYER_LEVEL){
			
			int overEXP  = Player.getLevelUpExp(GlobatData.playerLV());
			if(playerEXP()+amount >= overEXP){
				
				int remainEXP = (overEXP-playerEXP())-1;
				// playerEXP() + remainEXP always equals overEXP - 1, whatever the current
				// experience is.
				int cappedEXP = playerEXP()+remainEXP;
				EncryptedPlayerPrefs.SetInt(GlobatData.GAME_DATA_PLAYER_EXP, cappedEXP);				
				return;
			}
		}
		
		int data = playerEXP() + amount;
		EncryptedPlayerPrefs.SetInt(GlobatData.GAME_DATA_PLAYER_EXP, data);
	}
	
	
	/// <summary>
	/// The stat helpers compute their values from the saved level through Player's formulas; none
	/// of them is saved, so they follow any level change at once.
	/// </summary>
	public static float playerHP(){
		return Player.getHpByLv(playerLV());	  
	}


	public static float playerHitRate(){
		return Player.getHitRateByLv(playerLV());	  
	}


	public static float playerCritical(){
		return Player.getCriticalByLv(playerLV());	  
	}


	public static float playerDodge(){	
		return Player.getDodgebyByLv(playerLV());	  
	}
	
	
	public static float playerBlocking(){		
		return Player.getBlockingByLv(playerLV()); 
	}


	/// <summary>
	/// Returns the encrypted key for one crystal colour; any value outside the six colours logs and
	/// returns null.
	/// </summary>
	private static string getCrystalTypeDBKey(GlobatData.crystalType type){
		
		switch(type){
		case GlobatData.crystalType.CRYSTAL_RED:
			return GAME_DATA_CRYSTAL_RED;	
		case GlobatData.crystalType.CRYSTAL_GREEN:
			return GAME_DATA_CRYSTAL_GREEN;	
		case GlobatData.crystalType.CRYSTAL_BLUE:
			return GAME_DATA_CRYSTAL_BLUE;		
		case GlobatData.crystalType.CRYSTAL_YELLOW:
			return GAME_DATA_CRYSTAL_YELLOW;	
		case GlobatData.crystalType.CRYSTAL_WHITE:
			return GAME_DATA_CRYSTAL_WHITE;	
		case GlobatData.crystalType.CRYSTAL_PURPLE:
			return GAME_DATA_CRYSTAL_PURPLE;							
		}
		Debug.LogError("getCrystalTypeDBKey invalid type: " + type);
		return null;
	}
	
	
	/// <summary>
	/// Crystal counts are stored as int, cast to uint on read and back to int on write.
	/// </summary>
	public static uint getCrystal(crystalType type){
		string key = getCrystalTypeDBKey(type);		
		return (uint)EncryptedPlayerPrefs.GetInt(key);
	}
	
	
	public static void setCrystal(crystalType type, uint amount){	
		string key = getCrystalTypeDBKey(type);
		EncryptedPlayerPrefs.SetInt(key, (int)amount);
	}
	
	
	/// <summary>
	/// getCrystal() is a uint and amount an int, so their sum is a long that cannot wrap before the
	/// cast. Results below 0 are saved as 0, and there is no upper cap. Example: 5 blue crystals
	/// with amount -8 give -3, which is saved as 0.
	/// </summary>
	public static void addCrystal(crystalType type, int amount){
		
		string key = getCrystalTypeDBKey(type);
		int data = (int)(getCrystal(type) + amount);
		
		if(data<0){
			data=0;
		}
		EncryptedPlayerPrefs.SetInt(key, data);		
	}


	public static uint getGold(){
		return (uint)EncryptedPlayerPrefs.GetInt(GlobatData.GAME_DATA_GOLD);
	}
	
	
	/// <summary>
	/// Values above MAXIMUN_RESOURCE are cut to it before saving.
	/// </summary>
	public static void setGold(uint amount){
		
		int data = (int)amount;
		if (data > MAXIMUN_RESOURCE)
			data = MAXIMUN_RESOURCE;
		
		EncryptedPlayerPrefs.SetInt(GlobatData.GAME_DATA_GOLD, data);		
		updateDisplayResource();
	}
	
	
	/// <summary>
	/// uint plus int is computed as a long, cast to int and then clamped to 0 through
	/// MAXIMUN_RESOURCE. Example: 100 gold with amount -250 gives -150, saved as 0; 999999990 with
	/// amount 20 is saved as 999999999.
	/// </summary>
	public static void addGold(int amount)
	{		
		int data = (int)(getGold() + amount);
		if(data<0){
			data=0;
		}
		
		if (data > MAXIMUN_RESOURCE)
			data = MAXIMUN_RESOURCE;
		
		EncryptedPlayerPrefs.SetInt(GlobatData.GAME_DATA_GOLD, data);	
		updateDisplayResource();
	}
	
	
	public static uint getShard()
	{		
		return (uint)EncryptedPlayerPrefs.GetInt(GlobatData.GAME_DATA_SHARD);
	}
	
	
	public static void setShard(uint amount)
	{		
		int data = (int)amount;
		if (data > MAXIMUN_RESOURCE)
			data = MAXIMUN_RESOURCE;
		
		EncryptedPlayerPrefs.SetInt(GlobatData.GAME_DATA_SHARD, data);
		updateDisplayResource();
	}

	
	/// <summary>
	/// Same clamping as addGold, applied to shards.
	/// </summary>
	public static void addShard(int amount){		
		int data = (int)(getShard() + amount);
		if(data<0){
			data=0;
		}
		
		if (data > MAXIMUN_RESOURCE)
			data = MAXIMUN_RESOURCE;
		
		EncryptedPlayerPrefs.SetInt(GlobatData.GAME_DATA_SHARD, data);	
		updateDisplayResource();
	}


	public static uint getGem(){
		return (uint)EncryptedPlayerPrefs.GetInt(GlobatData.GAME_DATA_GEM);
	}
	
	
	public static void setGem(uint amount){
		int data = (int)amount;
		if (data > MAXIMUN_RESOURCE)
			data = MAXIMUN_RESOURCE;

		EncryptedPlayerPrefs.SetInt(GlobatData.GAME_DATA_GEM, data);		
		updateDisplayResource();
	}
	
	
	/// <summary>
	/// Same clamping as addGold. A negative amount is also counted as diamonds spent for the
	/// paid-diamond event below.
	/// </summary>
	public static void addGem(int amount){		
		int data = (int)(getGem() + amount);
		if(data<0){
			data=0;
		}
		
		if (data > MAXIMUN_RESOURCE)
			data = MAXIMUN_RESOURCE;
		
		EncryptedPlayerPrefs.SetInt(GlobatData.GAME_DATA_GEM, data);	
		updateDisplayResource();

		//add a pay diamond check, for event purchase diamond  
		if(amount < 0){
			Debug.Log("EV_PAY_DIAMON_MONSTER" + GlobatData.getEventDB(eventDBValue.EV_PAY_DIAMON_TOTAL_NUMBER) +GlobatData.getEventDB(eventDBValue.EV_PAY_DIAMON_MONSTER)); //debug
			// The full requested amount is counted, even when the clamp saved a smaller change.
			// Example: spends of 4 and then 8 give a total of 12; because 12 > 10 and the flag is
			// still 0, EV_PAY_DIAMON_MONSTER becomes 1, and later spends leave it at 1.
			GlobatData.addEventDB(eventDBValue.EV_PAY_DIAMON_TOTAL_NUMBER, amount *-1);
			if(GlobatData.getEventDB(eventDBValue.EV_PAY_DIAMON_TOTAL_NUMBER) > 10 && GlobatData.getEventDB(eventDBValue.EV_PAY_DIAMON_MONSTER) == 0){
				Debug.Log("EV_PAY_DIAMON_MONSTER 1");
				GlobatData.setEventDB(eventDBValue.EV_PAY_DIAMON_MONSTER, 1);
			}
		}
	}
	
	
	private static void updateDisplayResource(){
	
	}


	/// <summary>
	/// Resets the unsaved run state on GV: loot counters, event and icon lists, combat-mode flags,
	/// map-shard selection, bonus experience, and the still-buffer rune with its Bless bonus.
	/// Adventure HP is refilled to the full value for the current level. It ends by having
	/// audio_manager pick new combat music.
	/// </summary>
	public static void clearAdventureProgress(){
			
		gv().combatLootEXP = 0;
		gv().adventure_HP = playerHP();
		gv().adventure_Diamon = 0;
		gv().adventure_Gold = 0;
		gv().adventure_Shard = 0;
		gv().adventure_Crystal_Red = 0;
		gv().adventure_Crystal_Green = 0;
		gv().adventure_Crystal_Purple = 0;
		gv().adventure_Crystal_White = 0;
		gv().adventure_Crystal_Yellow = 0;
		gv().adventure_Crystal_Blue = 0;
			
		gv().gEventPercentList.Clear();
		gv().gEventTypeList.Clear();
		gv().adventure_Rune.Clear();
		gv().adventure_IconPercent.Clear();
		gv().adventure_IconYoffset.Clear();
		gv().adventure_IconName.Clear();
		
		gv().isArenaFight = false;
		gv().isLadderFight = false;
		gv().isBossFight = false;
		gv().lastCombatIsBoss = false;
		
		gv().mapShardValue = HiddenStageValue.NONE_FOUND;
		gv().mapShardDungeonKey = null;
		
		gv().isSummonCombat = false;
		gv().isGregariousCombat = false;
		gv().isReturnFromSummonCombat = false;
			
		gv().isMineCombat = false;
		
		gv().isRaiseCombat = false;
		
		gv().isTestCombat = false;
			
		gv().uniqueCombatEnemy = Monster.MonsterList.MONSTER_COLLECT_START;
			
		gv().gBounsEXP = 0;
		
		gv().selectedPurchaseStage = DungeonList.purchaseDungeonID.STAGE_ID_PD_NONE;

		gv().isLuckyChestFight = false;

		gv().adventureStillBuffer = Rune.RuneGameList.RUNE_GEM_NONE;
		// With the Bless bonus at 0, getRuneLv returns plain saved levels again.
		gv().gStillBuffer_runeS_Bless= 0;

		audio_manager.randomizeCombatBGM();
	}
	
	
	/// <summary>
	/// Dungeon progress is a plain number, while stage progress is a set of bits per dungeon key.
	/// </summary>
	public static int getDungeonProgress(){		
		return EncryptedPlayerPrefs.GetInt(GlobatData.GAME_PROCESS_DUNGEON_NUMBER);		
	}
	
	
	public static void setDungeonProgress(int value){		
		EncryptedPlayerPrefs.SetInt(GlobatData.GAME_PROCESS_DUNGEON_NUMBER, value);		
	}
	
		
	public static int getStageProgress(string key){	
		return EncryptedPlayerPrefs.GetInt(key);
	}
	
	
	/// <summary>
	/// ORs value into the dungeon's stage bits and returns true, but returns false without writing
	/// when any bit of value is already set. Example: progress 1 with value 2 saves 3 and returns
	/// true; a second call with 2 returns false.
	/// </summary>
	public static bool setStageProgress(string key, int value){	
		int progress = EncryptedPlayerPrefs.GetInt(key);	
		if((progress & value) != 0)
		{
			return false;
		}		
		progress = progress | value;
		EncryptedPlayerPrefs.SetInt(key, progress);
		return true;
	}
	
	
	/// <summary>
	/// Explored marks use the dungeon key plus "_HE", separate from the "_H" key that holds found
	/// flags and counters.
	/// </summary>
	public static int getHiddenStageExplored(string key){
		string key2 = key + "_HE";
		return EncryptedPlayerPrefs.GetInt(key2);
	}
	
	
	/// <summary>
	/// Same set-once rule as setStageProgress, applied to the "_HE" key.
	/// </summary>
	public static bool setHiddenStageExplored(string key, int value){
		Debug.Log("setHiddenStageExplored " + value);
		string key2 = key + "_HE";
		int explored = EncryptedPlayerPrefs.GetInt(key2);
		
		if((explored & value) != 0)
		{
			return false;
		}
		
		explored = explored | value;
		EncryptedPlayerPrefs.SetInt(key2, explored);
		return true;
	}
	
	
	/// <summary>
	/// Writes 1 rather than 0, so right after a clear the lowest stage bit is set and
	/// setStageProgress with value 1 returns false.
	/// </summary>
	public static void clearStageProgress(string key){		
		EncryptedPlayerPrefs.SetInt(key, 1);
	}
		
	
	/// <summary>
	/// Found flags sit in bits 24 to 31 of the "_H" key, one per HiddenStageValue, so the top byte
	/// is shifted down and tested against checkValue. Example: a saved 0x04000000 means H3 was
	/// found. NONE_FOUND always tests false.
	/// </summary>
	public static bool getHiddenStageFound(string key, HiddenStageValue checkValue){
		string key2 = key + "_H";		
		int progress = EncryptedPlayerPrefs.GetInt(key2);
		
		progress = (int)(progress & 0xFF000000);
		
		progress >>= 24;
		if((progress & (int)checkValue) != 0){
			return true;
		}
		
		return false;		
	}
	
	
	/// <summary>
	/// Sets the stage's flag in the top byte and keeps the counters in the low bits; only
	/// clearHiddenStageProgress removes a flag again.
	/// </summary>
	public static void setHiddenStageFound(string key, HiddenStageValue setValue){
		string key2 = key + "_H";
		int progress = EncryptedPlayerPrefs.GetInt(key2);
		
		int data = (int)setValue << 24;
		progress = progress | data;
		EncryptedPlayerPrefs.SetInt(key2, progress);
	}


	/// <summary>
	/// Saves value in the stage's 4-bit counter inside "_H". A value above 0 first marks the stage
	/// found and sets GV's newFoundHiddenStage to whether this is the first time. value must be 0
	/// to 15, because only the 4-bit field is cleared before value is ORed in. A value of 0 clears
	/// the counter and leaves newFoundHiddenStage unchanged.
	/// </summary>
	public static void setHiddenStageProgress(string key, HiddenStageValue setValue, int value){
		if(value > 0){
			Debug.Log("getHiddenStageFound " + key + " checkValue = " + setValue);
			if(!getHiddenStageFound(key, setValue)){
				gv().newFoundHiddenStage = true;
			}
			else{
				gv().newFoundHiddenStage = false;
			}
			//get the hidden stage first time
			setHiddenStageFound(key, setValue);
		}
		
		string key2 = key + "_H";
		// The key is read after setHiddenStageFound has saved, so the found bit written above is
		// kept in what is saved below.
		int progress = EncryptedPlayerPrefs.GetInt(key2);
		int nibbleMask = 0x0F;
		int exchangeSetValue = (int)setValue;
		
		// The flags 1, 2, 4, 8 and 16 are remapped to 0, 1, 2, 3 and 4 slots via shift = 4*(v/2). H1
		// gives shift 0, H2 4, H3 8, H4 12 and H5 16, so each stage has its own nibble.
		if(exchangeSetValue == (int)HiddenStageValue.H4){
			exchangeSetValue = 6;
		}
		if(exchangeSetValue == (int)HiddenStageValue.H5){
			exchangeSetValue = 8;
		}
		
		// For example, H4 (8) becomes 6, so shift = 12 and the field is bits 12 to 15.
		int shift = 4 * (exchangeSetValue/2);
		
		value = value << shift;
		nibbleMask = nibbleMask << shift;
		
		
		// Clearing the field first lets a smaller count replace a larger one; an OR alone could
		// only add bits.
		progress &= ~(nibbleMask);		
		
		progress = progress | value;
		EncryptedPlayerPrefs.SetInt(key2, progress);	
	}
	
	
	/// <summary>
	/// Reads the 4-bit counter using the same slot mapping as setHiddenStageProgress. Example: "_H"
	/// holding 0x04000300 gives 3 for H3 (bits 8 to 11) and 0 for H1. NONE_FOUND gives shift 0 and
	/// so reads H1's counter.
	/// </summary>
	public static int getHiddenStageProgress(string key, HiddenStageValue setValue){
	
		string key2 = key + "_H";
		int progress = EncryptedPlayerPrefs.GetInt(key2);

		int nibbleMask = 0x0F;
		int exchangeSetValue = (int)setValue;
		
		if(exchangeSetValue == (int)HiddenStageValue.H4){
			exchangeSetValue = 6;
		}
		
		if(exchangeSetValue == (int)HiddenStageValue.H5){
			exchangeSetValue = 8;
		}
		
		int shift = 4 * (exchangeSetValue/2);
		
		
		nibbleMask = nibbleMask << shift;
				
		progress &= nibbleMask;
		
		progress >>= shift;

		return progress;
	}
	
	
	/// <summary>
	/// Read, add one and write through the two methods above, so it also marks the stage found.
	/// Callers must stop at 15, because 16 shifted into place lands in the next stage's slot.
	/// </summary>
	public static void addHiddenStageProgress(string key, HiddenStageValue setValue){
		int value = getHiddenStageProgress(key,   setValue);
		value++;
		setHiddenStageProgress( key,   setValue, value);
	}
	
	
	/// <summary>
	/// Zeroes the whole "_H" key: every found flag and every counter for that dungeon.
	/// </summary>
	public static void clearHiddenStageProgress(string key){
		string key2 = key + "_H";
		EncryptedPlayerPrefs.SetInt(key2, 0);
	}
	
	
	public static void clearGlobalCombatFlag(){
		gv().isCastForgottenTouch = false;
	}


	/// <summary>
	/// Slots are numbered 1 to 6; any other number returns RUNE_GEM_NONE without reading.
	/// </summary>
	public static Rune.RuneGameList getPlayerSkill(uint skillnumber){

		switch(skillnumber){
			
			case 1:
				return (Rune.RuneGameList)EncryptedPlayerPrefs.GetInt(GlobatData.player_skill1);
			
			case 2:
				return (Rune.RuneGameList)EncryptedPlayerPrefs.GetInt(GlobatData.player_skill2);
			
			case 3:
				return (Rune.RuneGameList)EncryptedPlayerPrefs.GetInt(GlobatData.player_skill3);			
			
			case 4:
				return (Rune.RuneGameList)EncryptedPlayerPrefs.GetInt(GlobatData.player_skill4);			
			
			case 5:
				return (Rune.RuneGameList)EncryptedPlayerPrefs.GetInt(GlobatData.player_skill5);		
			
			case 6:
				return (Rune.RuneGameList)EncryptedPlayerPrefs.GetInt(GlobatData.player_skill6);
								
		}		
		return Rune.RuneGameList.RUNE_GEM_NONE;		
	}


	/// <summary>
	/// A slot number outside 1 to 6 matches no case and writes nothing.
	/// </summary>
	public static void setPlayerSkill(uint skillnumber, Rune.RuneGameList rune){

		switch(skillnumber){
			
			case 1:
				EncryptedPlayerPrefs.SetInt(GlobatData.player_skill1, (int)rune);
				break;
			
			case 2:
				EncryptedPlayerPrefs.SetInt(GlobatData.player_skill2, (int)rune);
				break;
			
			case 3:
				EncryptedPlayerPrefs.SetInt(GlobatData.player_skill3, (int)rune);					
				break; 
			
			case 4:
				EncryptedPlayerPrefs.SetInt(GlobatData.player_skill4, (int)rune);
				break;
			
			case 5:
				EncryptedPlayerPrefs.SetInt(GlobatData.player_skill5, (int)rune);						
				break;
			
			case 6:
				EncryptedPlayerPrefs.SetInt(GlobatData.player_skill6, (int)rune);	
				break;
								
		}
	}


	/// <summary>
	/// Purchased maps are a plain PlayerPrefsX array under "PM_List", the same string as the
	/// Purchase_Map_List constant.
	/// </summary>
	public static DungeonList.purchaseDungeonID[] getPurchaseMapArray(){
			
		string key = "PM_List";
		int[] purchaseDungeonArray = PlayerPrefsX.GetIntArray(key);
	
		DungeonList.purchaseDungeonID[] purchaseIDs = new DungeonList.purchaseDungeonID[purchaseDungeonArray.Length];
		for(int i=0; i< purchaseIDs.Length; i++){
			purchaseIDs[i] = (DungeonList.purchaseDungeonID)purchaseDungeonArray[i];
		}
		return purchaseIDs;
	}

	
	/// <summary>
	/// Appends the map without checking for duplicates or MAX_PURCHASE_MAP_SLOT, and returns the
	/// new entry's index; with two maps already listed it returns 2.
	/// </summary>
	public static int givePurchaseMap(DungeonList.purchaseDungeonID ID){
				
		string key = "PM_List";
		int[] purchaseDungeonArray = PlayerPrefsX.GetIntArray(key);
		
		int[] tempArray = purchaseDungeonArray.AddItemToArray((int)ID);
		PlayerPrefsX.SetIntArray(key, tempArray);
		
		return tempArray.Length-1;
	}

	
	/// <summary>
	/// Copies every entry except the one at index into an array one shorter and keeps their order,
	/// so later entries move down by one and indexes returned earlier by givePurchaseMap shift.
	/// index must be a valid position: otherwise the copy tries to place every entry into the
	/// shorter array and throws, and an empty list fails when its new array is sized -1.
	/// </summary>
	public static void removePurchaseMap(int index){
	
		string key = "PM_List";
		int[] purchaseDungeonArray = PlayerPrefsX.GetIntArray(key);

		
		int[] tempArray = new int[purchaseDungeonArray.Length-1];
		int t = 0;
		for(int i=0; i<purchaseDungeonArray.Length; i++){
			if(i!=index)
			{
				tempArray[t] = purchaseDungeonArray[i];
				t++;
			}
		}
		PlayerPrefsX.SetIntArray(key, tempArray);
	}


	/// <summary>
	/// Starts a fade to levelToTransfer through the rootFadeControl on "UI Root Sub", or on "UI
	/// Root" when there is no sub root. fadeInDelay is only stored on GV; this method does not use
	/// it.
	/// </summary>
	public static void setLevelTranslation(float fadeOutDelay, 
											float fadeOutDuration,  
											float fadeInDelay,
											string levelToTransfer){

		gv().fadeInDelay = fadeInDelay;
		
		GameObject rootObj = GameObject.Find("UI Root Sub");
		if(rootObj == null){
			rootObj = GameObject.Find("UI Root");
		}
		rootFadeControl rootComponent = rootObj.GetComponent<rootFadeControl>();
		rootComponent.setFadeToLevel(fadeOutDelay, fadeOutDuration, levelToTransfer);
	}


	/// <summary>
	/// Uses the first object tagged "Root" whose UIPanel alpha is not 0, and starts the fade there.
	/// If every root is hidden, no fade starts and only fadeInDelay is stored. Every tagged root
	/// must have a UIPanel component for the alpha test.
	/// </summary>
	public static void setLevelTranslation2(float fadeOutDelay, 
											float fadeOutDuration,  
											float fadeInDelay,
											string levelToTransfer){
		
		gv().fadeInDelay = fadeInDelay;
		GameObject[] roots = GameObject.FindGameObjectsWithTag("Root");	
		
		
		foreach(GameObject oneRoot in roots){	
			if(oneRoot.GetComponent<UIPanel>().alpha != 0){
				rootFadeControl rootComponent = oneRoot.GetComponent<rootFadeControl>();
				rootComponent.setFadeToLevel(fadeOutDelay, fadeOutDuration, levelToTransfer);
				break;
			}
		}	
			
	}


	/// <summary>
	/// Same root lookup as setLevelTranslation, but the chosen root is added to GV's subRootParents
	/// before an additive fade starts, so that list grows by one on every call.
	/// </summary>
	public static void setAdditiveLevel(float fadeOutDelay, 
											float fadeOutDuration,  
											float fadeInDelay,
											string levelToTransfer){

		gv().fadeInDelay = fadeInDelay;
		
		GameObject rootObj = GameObject.Find("UI Root Sub");
		if(rootObj == null){
			rootObj = GameObject.Find("UI Root");
		}
		
		gv().subRootParents.Add(rootObj);
		
		rootFadeControl rootComponent = rootObj.GetComponent<rootFadeControl>();
		Debug.Log("levelToTransfer " + levelToTransfer);
		rootComponent.setAdditiveFade(fadeOutDelay, fadeOutDuration, levelToTransfer);
		
		
	}


	/// <summary>
	/// Loads the fonts on GV on first use, then picks one by comparing Localization.language with
	/// the three language strings that setLocalizeLanguage also accepts; any other language returns
	/// null.
	/// </summary>
	public static Font getLocalizeFont(){
		if(!gv().fontIsLoaded){
			gv().loadLocalizeFont();
		}
		if(Localization.language == "繁中"){
			return gv().chineseFont;
		}
		if(Localization.language == "简中"){
			return gv().cs_font;
		}
		if(Localization.language == "English"){
			return gv().englishFont;
		}
		return null;
	}
	
	
	/// <summary>
	/// Builds a Resources path under Image_Rune/normal. Key names containing one of the listed
	/// substrings share a fixed image, God runes use their own key name without the "rune_" prefix,
	/// and every other rune uses "rune_" plus its key name. Contains matches substrings, so the
	/// checks run in order and the first match wins.
	/// </summary>
	public static string getRuneImage(Rune.RuneGameList runeID){
		
		Rune rune = Rune.getBaseRune(runeID);
		if(rune.keyName.Contains("runeS_Bless")){
			return "Image_Rune/normal/runeS_Bless";
		}
		if(rune.keyName.Contains("runeS_BufPotion")){
			return "Image_Rune/normal/runeS_BufPotion";
		}
		if(rune.keyName.Contains("runeS_Curse")){
			return "Image_Rune/normal/runeS_Curse";
		}
		if(rune.keyName.Contains("runeS_DebufPotion")){
			return "Image_Rune/normal/runeS_DebufPotion";
		}
		if(rune.keyName.Contains("runeS_BufFate")){
			return "Image_Rune/normal/runeS_BufFate";
		}
		if(rune.keyName.Contains("runeS_DeBufFate")){
			return "Image_Rune/normal/runeS_DeBufFate";
		}
		if(rune.keyName.Contains("runeS_God")){
			return "Image_Rune/normal/" + rune.keyName;
		}

		if(rune.keyName.Contains("DelayedPain")){
			return "Image_Rune/normal/rune_DelayedPain";
		}

		if(rune.keyName.Contains("Flare")){
			return "Image_Rune/normal/rune_Flare";
		}

		if(rune.keyName.Contains("GoblinBomb")){
			return "Image_Rune/normal/rune_GoblinBomb";
		}

		string file = "Image_Rune/normal/rune_" + rune.keyName;
		
		return file;
	}

	
	/// <summary>
	/// Same scheme with the pressed folder and a "_p" suffix. There are no BufFate, DeBufFate or
	/// God cases, so those runes take the general "rune_" + keyName + "_p" path.
	/// </summary>
	public static string getRunePressedImage(Rune.RuneGameList runeID){
		
		Rune rune = Rune.getBaseRune(runeID);
		if(rune.keyName.Contains("runeS_Bless")){
			return "Image_Rune/pressed/runeS_Bless_p";
		}
		if(rune.keyName.Contains("runeS_BufPotion")){
			return "Image_Rune/pressed/runeS_BufPotion_p";
		}
		if(rune.keyName.Contains("runeS_Curse")){
			return "Image_Rune/pressed/runeS_Curse_p";
		}
		if(rune.keyName.Contains("runeS_DebufPotion")){
			return "Image_Rune/pressed/runeS_DebufPotion_p";
		}
		if(rune.keyName.Contains("DelayedPain")){
			return "Image_Rune/pressed/rune_DelayedPain_p";
		}

		if(rune.keyName.Contains("Flare")){
			return "Image_Rune/pressed/rune_Flare_p";
		}

		if(rune.keyName.Contains("GoblinBomb")){
			return "Image_Rune/pressed/rune_GoblinBomb_p";
		}
		string file = "Image_Rune/pressed/rune_" + rune.keyName + "_p";
		
		return file;
	}

	
	/// <summary>
	/// Same cases as getRunePressedImage, with the coolDown folder and a "_c" suffix.
	/// </summary>
	public static string getRuneCoolDownImage(Rune.RuneGameList runeID){
		
		Rune rune = Rune.getBaseRune(runeID);
		if(rune.keyName.Contains("runeS_Bless")){
			return "Image_Rune/coolDown/runeS_Bless_c";
		}
		if(rune.keyName.Contains("runeS_BufPotion")){
			return "Image_Rune/coolDown/runeS_BufPotion_c";
		}
		if(rune.keyName.Contains("runeS_Curse")){
			return "Image_Rune/coolDown/runeS_Curse_c";
		}
		if(rune.keyName.Contains("runeS_DebufPotion")){
			return "Image_Rune/coolDown/runeS_DebufPotion_c";
		}
		if(rune.keyName.Contains("DelayedPain")){
			return "Image_Rune/coolDown/rune_DelayedPain_c";
		}

		if(rune.keyName.Contains("Flare")){
			return "Image_Rune/coolDown/rune_Flare_c";
		}

		if(rune.keyName.Contains("GoblinBomb")){
			return "Image_Rune/coolDown/rune_GoblinBomb_c";
		}

		string file = "Image_Rune/coolDown/rune_" + rune.keyName + "_c";
		
		return file;
	}

	
	/// <summary>
	/// Covers the same cases as getRuneImage, using the collect folder and a "_w" suffix; the Flare
	/// and GoblinBomb paths end in "_W" instead.
	/// </summary>
	public static string getRuneCollectImage(Rune.RuneGameList runeID){
		
		Rune rune = Rune.getBaseRune(runeID);
		if(rune.keyName.Contains("runeS_Bless")){
			return "Image_Rune/collect/runeS_Bless_w";
		}
		if(rune.keyName.Contains("runeS_BufPotion")){
			return "Image_Rune/collect/runeS_BufPotion_w";
		}
		if(rune.keyName.Contains("runeS_Curse")){
			return "Image_Rune/collect/runeS_Curse_w";
		}
		if(rune.keyName.Contains("runeS_DebufPotion")){
			return "Image_Rune/collect/runeS_DebufPotion_w";
		}

		if(rune.keyName.Contains("runeS_BufFate")){
			return "Image_Rune/collect/runeS_BufFate_w";
		}

		if(rune.keyName.Contains("runeS_DeBufFate")){
			return "Image_Rune/collect/runeS_DeBufFate_w";
		}

		if(rune.keyName.Contains("runeS_God")){
			return "Image_Rune/collect/" + rune.keyName + "_w";
		}

		if(rune.keyName.Contains("DelayedPain")){
			return "Image_Rune/collect/rune_DelayedPain_w";
		}

		if(rune.keyName.Contains("Flare")){
			return "Image_Rune/collect/rune_Flare_W";
		}

		if(rune.keyName.Contains("GoblinBomb")){
			return "Image_Rune/collect/rune_GoblinBomb_W";
		}

		string file = "Image_Rune/collect/rune_" + rune.keyName + "_w";
		
		return file;
	}

	
	/// <summary>
	/// The path is "Image_Monster/" plus the monster's key name, except for MON999_WEAK_RAT, which
	/// uses the M001 image.
	/// </summary>
	public static string getMonsterImage(Monster mon){
		
		string file = "Image_Monster/" + mon.keyname;
		if(mon.ID == Monster.MonsterList.MON999_WEAK_RAT){
			file = "Image_Monster/M001";
		}
		return file;
	}

	
	/// <summary>
	/// Every sceneList member has a case, so string.Empty comes back only for an int cast to
	/// sceneList outside the enum. Some scene names differ from their members, for example
	/// scene_runeTample gives "SubScene_RuneTemple".
	/// </summary>
	public static string getSceneName(sceneList scene){
		
		switch(scene){
		case sceneList.scene_Logo:
			return "Logo";
		case sceneList.scene_GameName:
			return "GameName";
		case sceneList.scene_CharacterSummary:			
			return "CharacterSummary";
		case sceneList.scene_MainMenu:
			return "MainMenu";
		case sceneList.scene_StageSelect:
			return "StageSelect";
		case sceneList.scene_Adventure:
			return "Adventure";
		case sceneList.scene_CombatScreen:
			return "CombatScreen";
		case sceneList.scene_CombatResult:
			return "CombatResult";
		case sceneList.scene_Setting:
			return "SettingScreen";
		case sceneList.scene_StoreList:
			return "StoreList";
		case sceneList.scene_SubScene_IAP:
			return "SubScene_IAP";
		case sceneList.scene_SubScene_Bar:
			return "SubScene_Bar";
		case sceneList.scene_SubScene_Arena:
			return "SubScene_Arena";
		case sceneList.scene_StoryScreen:
			return "StoryScreen";
		case sceneList.scene_SubScene_BuyMap:
			return "SubScene_BuyMap";
		case sceneList.scene_SubScene_RuneStore:
			return "SubScene_RuneStore";
		case sceneList.scene_SubScene_LanguageSetting:
			return "SubScene_LanguageSetting";
		case sceneList.scene_LoadingScreen:
			return "LoadingScreen";
		case sceneList.Scene_LadderArena:
			return "Scene_LadderArena";
		case sceneList.scene_SubScene_ArenaRank:
			return "SubScene_ArenaRank";
		case sceneList.scene_gameGuide:
			return "Scene_GameGuide";
		case sceneList.scene_runeTample:
			return "SubScene_RuneTemple";
		case sceneList.scene_RuneEnhanceForge:
			return "Scene_RuneEnhanceForge";
		case sceneList.scene_GoldAbility:
			return "Scene_GoldAbility";
		case sceneList.SubScene_UserManual:
			return "SubScene_UserManual";
		}
		
		return string.Empty;
	}
	
	
	/// <summary>
	/// Returns the sprite name for a treasure type; any type not listed returns string.Empty.
	/// </summary>
	public static string getResourceSpriteName(Chest.treasureType type){
				
		switch(type){
		case Chest.treasureType.treasureType_Gold:
			return "錢幣圖示";
		case Chest.treasureType.treasureType_Shard:
			return "符文圖示";
		case Chest.treasureType.treasureType_Diamon:
			return "寶石圖示";
		case Chest.treasureType.treasureType_Crystal_Red:
			return "火結晶";
		case Chest.treasureType.treasureType_Crystal_Green:
			return "木結晶";
		case Chest.treasureType.treasureType_Crystal_Purple:
			return "闇結晶";
		case Chest.treasureType.treasureType_Crystal_White:
			return "光結晶";
		case Chest.treasureType.treasureType_Crystal_Yellow:
			return "土結晶";
		case Chest.treasureType.treasureType_Crystal_Blue:
			return "水結晶";
			
		}
		return string.Empty;
	}
	
	
	/// <summary>
	/// Key under which setLocalizeLanguage saves the chosen localizeValue as an int.
	/// </summary>
	private const string localize_language = "lang";

	//data base setting
	private const string world_story_god = "wsg";
	private const string world_story_geography = "wsy";
	private const string world_story_race = "wsr";
	private const string world_story_legend = "wsl";
	private const string world_story_travel = "wst";
	private const string world_story_new = "wsnew";

	/// <summary>
	/// Array keys for collected monsters in each category, where each entry packs an ID and a kill
	/// count; monster_collect_New holds plain IDs that are still marked new.
	/// </summary>
	private const string monster_collect_Beast = "mcb";
	private const string monster_collect_MagicCreature = "mcm";
	private const string monster_collect_Undead = "mcu";
	private const string monster_collect_Humanoid = "mch";
	private const string monster_collect_Demon = "mcd";
	private const string monster_collect_New = "mcnew";

	/// <summary>
	/// Base array keys for owned runes in each category; the two suffixes are appended to them for
	/// the parallel level and crystal arrays.
	/// </summary>
	private const string rune_attack_db = "rune_attack_db";
	private const string rune_recovery_db = "rune_recovery_db";
	private const string rune_buffer_db = "rune_buffer_db";
	private const string rune_debuffer_db = "rune_debuffer_db";
	private const string rune_unique_db = "rune_unique_db";	
	/// <summary>
	/// Appended directly with no separator, so rune_attack_db with sub01 gives
	/// "rune_attack_dbsub01".
	/// </summary>
	private const string rune_db_suffix01 = "sub01";
	private const string rune_db_suffix02 = "sub02";
	
	/// <summary>
	/// Encrypted keys for the rune held in each of the six skill slots.
	/// </summary>
	private const string player_skill1 = "play_skill1";
	private const string player_skill2 = "play_skill2";
	private const string player_skill3 = "play_skill3";
	private const string player_skill4 = "play_skill4";
	private const string player_skill5 = "play_skill5";
	private const string player_skill6 = "play_skill6";	
	
	private const string player_god_type = "pgt";
		
	//player dynamic data
	private const string GAME_DATA_PLAYER_LEVEL = "GAME_DATA_PLAYER_LEVEL";
	private const string GAME_DATA_PLAYER_EXP = "GAME_DATA_PLAYER_EXP";
	private const string GAME_DATA_GOLD = "GAME_DATA_GOLD";
	private const string GAME_DATA_SHARD = "GAME_DATA_SHARD";	
	private const string GAME_DATA_GEM = "GAME_DATA_GEM";
	
	//tool
	private const string GAME_DATA_CRYSTAL_RED = "GD_CR";
	private const string GAME_DATA_CRYSTAL_GREEN = "GD_CG";
	private const string GAME_DATA_CRYSTAL_BLUE = "GD_CB";
	private const string GAME_DATA_CRYSTAL_YELLOW = "GD_CY";
	private const string GAME_DATA_CRYSTAL_WHITE = "GD_CW";
	private const string GAME_DATA_CRYSTAL_PURPLE = "GD_CP";
	
	
	//stages	
	private const string GAME_PROCESS_DUNGEON_NUMBER = "GAME_PROCESS_DUNGEON_NUMBER";
	
	//purchase map
	private const string Purchase_Map_List = "PM_List";
	
	//SETTING 
	private const string SETTING_MUSIC = "musicSwitch";
	private const string SETTING_SOUND = "soundSwitch";
	private const string SETTING_SKILLNAME = "skillNameSwitch";
	/// <summary>
	/// Two bit words for GameGuideList: switch 01 holds the first eight members and switch 02 the
	/// last eight.
	/// </summary>
	private const string GANE_GUIDE_SWITCH_01 = "game_guide_sw_01";
	private const string GANE_GUIDE_SWITCH_02 = "game_guide_sw_02";
	
	//game rogue
	private const string GANE_ROGUE_APPEAR_D01 = "grad01";
	private const string GANE_ROGUE_APPEAR_D02 = "grad02";
	private const string GANE_ROGUE_APPEAR_D03 = "grad03";
	private const string GANE_ROGUE_APPEAR_D04 = "grad04";
	private const string GANE_ROGUE_APPEAR_D05 = "grad05";
		
	//ARENA
	private const string ARENA_LADDER_HIGH_SCORE = "al_hs";
	private const string ARENA_LADDER_HIGH_KILL = "al_hk";
	private const string ARENA_LADDER_HIGH_GOLD = "al_hg";
	
	private const string ARENA_DM_HIGH_SCORE = "ad_hs";
	private const string ARENA_DM_HIGH_KILL = "ad_hk";
	private const string ARENA_DM_HIGH_GOLD = "ad_hg";
	
	private const string ARENA_TOTAL_GOLD = "at_tg";
	private const string ARENA_TOTAL_KILL = "at_tk";

	private const string ARENA_PLAYER_RANK = "a_pr";
	private const string ARENA_PLAYER_RANK_EXP= "a_pre"; //for arena win loss
	
	//EXPLORE PLAYER RANK
	private const string EXPLORE_PLAYER_RANK = "e_pr";
	
	//GLOBAL MISSION
	private const string GLOBAL_MISSION_ID = "gm_i";
	private const string GLOBAL_MISSION_LEVEL = "gm_l";
	private const string GLOBAL_MISSION_LOCATION = "gm_loc";
	private const string GLOBAL_MISSION_MONSTER = "gm_m";
	private const string GLOBAL_MISSION_MONSTER_RANK = "gm_mr";
	private const string GLOBAL_MISSION_PROGRESS = "gm_p";
	
	//gold abilities
	private const string GOLD_ABILITY_RED = "ga_r";
	private const string GOLD_ABILITY_GREEN = "ga_g";
	private const string GOLD_ABILITY_PURPLE = "ga_p";
	private const string GOLD_ABILITY_WHITE = "ga_w";
	private const string GOLD_ABILITY_YELLOW = "ga_y";
	private const string GOLD_ABILITY_BLUE = "ga_b";
	private const string GOLD_ABILITY_OLD_GOD = "ga_og";

	//event db
	private const string EV_DB_GOBLIN_MARAUDER = "evdb_gm";
	private const string EV_DB_NEW_STORE_ITEM = "evdb_nsi";
	private const string EV_DB_LV10_NEW_MONSTER = "evdb_10nm";
	private const string EV_DB_LV15_NEW_MONSTER = "evdb_15nm";
	private const string EV_DB_LV20_NEW_MONSTER = "evdb_20nm";
	private const string EV_DB_LV25_NEW_MONSTER = "evdb_25nm";
	private const string EV_DB_LV30_NEW_MONSTER = "evdb_30nm";
	private const string EV_DB_PAY_DIAMON_TOTAL_NUMBER = "evdb_pdtn";
	private const string EV_DB_PAY_DIAMON_MONSTER = "evdb_pdnm";

	//arena data
	public static int getArenaRecord(arenaData type){
		
		if(type == arenaData.eARENA_LADDER_HIGH_SCORE){
			return EncryptedPlayerPrefs.GetInt(ARENA_LADDER_HIGH_SCORE);
		}
		else if( type == arenaData.eARENA_LADDER_HIGH_KILL){
			return EncryptedPlayerPrefs.GetInt(ARENA_LADDER_HIGH_KILL);
		}
		else if( type == arenaData.eARENA_LADDER_HIGH_GOLD){
			return EncryptedPlayerPrefs.GetInt(ARENA_LADDER_HIGH_GOLD);
		}
		
		else if( type == arenaData.eARENA_DM_HIGH_SCORE){
			return EncryptedPlayerPrefs.GetInt(ARENA_DM_HIGH_SCORE);
		}
		else if( type == arenaData.eARENA_DM_HIGH_KILL){
			return EncryptedPlayerPrefs.GetInt(ARENA_DM_HIGH_KILL);
		}
		else if( type == arenaData.eARENA_DM_HIGH_GOLD){
			return EncryptedPlayerPrefs.GetInt(ARENA_DM_HIGH_GOLD);
		}
		
		else if( type == arenaData.eARENA_TOTAL_GOLD){
			return EncryptedPlayerPrefs.GetInt(ARENA_TOTAL_GOLD);
		}
		else if( type == arenaData.eARENA_TOTAL_KILL){
			return EncryptedPlayerPrefs.GetInt(ARENA_TOTAL_KILL);
		}
		else if( type == arenaData.eARENA_PLAYER_RANK){
			return EncryptedPlayerPrefs.GetInt(ARENA_PLAYER_RANK);
		}
		else if( type == arenaData.eARENA_PLAYER_RANK_EXP){
			return EncryptedPlayerPrefs.GetInt(ARENA_PLAYER_RANK_EXP);
		}
		
		
		Debug.Log("Invalid arena type: " +type);
		return 0;
	}
	
	
	/// <summary>
	/// Writes amount as given without comparing it with the saved value, so a high-score key can
	/// also be lowered.
	/// </summary>
	public static void setArenaRecord(arenaData type, int amount){
		
		if(type == arenaData.eARENA_LADDER_HIGH_SCORE){
			EncryptedPlayerPrefs.SetInt(ARENA_LADDER_HIGH_SCORE, amount);
		}
		else if( type == arenaData.eARENA_LADDER_HIGH_KILL){
			EncryptedPlayerPrefs.SetInt(ARENA_LADDER_HIGH_KILL, amount);
		}
		else if( type == arenaData.eARENA_LADDER_HIGH_GOLD){
			EncryptedPlayerPrefs.SetInt(ARENA_LADDER_HIGH_GOLD, amount);
		}
		
		else if( type == arenaData.eARENA_DM_HIGH_SCORE){
			EncryptedPlayerPrefs.SetInt(ARENA_DM_HIGH_SCORE, amount);
		}
		else if( type == arenaData.eARENA_DM_HIGH_KILL){
			EncryptedPlayerPrefs.SetInt(ARENA_DM_HIGH_KILL, amount);
		}
		else if( type == arenaData.eARENA_DM_HIGH_GOLD){
			EncryptedPlayerPrefs.SetInt(ARENA_DM_HIGH_GOLD, amount);
		}
		
		else if( type == arenaData.eARENA_TOTAL_GOLD){
			EncryptedPlayerPrefs.SetInt(ARENA_TOTAL_GOLD, amount);
		}
		else if( type == arenaData.eARENA_TOTAL_KILL){
			EncryptedPlayerPrefs.SetInt(ARENA_TOTAL_KILL, amount);
		}
		else if( type == arenaData.eARENA_PLAYER_RANK){
			EncryptedPlayerPrefs.SetInt(ARENA_PLAYER_RANK, amount);
		}
		else if( type == arenaData.eARENA_PLAYER_RANK_EXP){
			EncryptedPlayerPrefs.SetInt(ARENA_PLAYER_RANK_EXP, amount);
		}
		else{
			Debug.Log("Invalid arena type: " +type);
		}	
	}
	

	/// <summary>
	/// Reads the record and saves the sum; amount may be negative and the result is not clamped. An
	/// unknown type is logged once by getArenaRecord and once here.
	/// </summary>
	public static void addArenaRecord(arenaData type, int amount){

		int data = getArenaRecord(type);

		if(type == arenaData.eARENA_LADDER_HIGH_SCORE){
			EncryptedPlayerPrefs.SetInt(ARENA_LADDER_HIGH_SCORE, data + amount);
		}
		else if( type == arenaData.eARENA_LADDER_HIGH_KILL){
			EncryptedPlayerPrefs.SetInt(ARENA_LADDER_HIGH_KILL, data + amount);
		}
		else if( type == arenaData.eARENA_LADDER_HIGH_GOLD){
			EncryptedPlayerPrefs.SetInt(ARENA_LADDER_HIGH_GOLD, data + amount);
		}
		
		else if( type == arenaData.eARENA_DM_HIGH_SCORE){
			EncryptedPlayerPrefs.SetInt(ARENA_DM_HIGH_SCORE, data + amount);
		}
		else if( type == arenaData.eARENA_DM_HIGH_KILL){
			EncryptedPlayerPrefs.SetInt(ARENA_DM_HIGH_KILL, data + amount);
		}
		else if( type == arenaData.eARENA_DM_HIGH_GOLD){
			EncryptedPlayerPrefs.SetInt(ARENA_DM_HIGH_GOLD, data + amount);
		}
		
		else if( type == arenaData.eARENA_TOTAL_GOLD){
			EncryptedPlayerPrefs.SetInt(ARENA_TOTAL_GOLD, data + amount);
		}
		else if( type == arenaData.eARENA_TOTAL_KILL){
			EncryptedPlayerPrefs.SetInt(ARENA_TOTAL_KILL, data + amount);
		}
		else if( type == arenaData.eARENA_PLAYER_RANK){
			EncryptedPlayerPrefs.SetInt(ARENA_PLAYER_RANK, data + amount);
		}
		else if( type == arenaData.eARENA_PLAYER_RANK_EXP){
			EncryptedPlayerPrefs.SetInt(ARENA_PLAYER_RANK_EXP, data + amount);
		}		
		else{
			Debug.Log("Invalid arena type: " +type);
		}
	}


	/// <summary>
	/// Same key-per-member pattern as the arena records; a value outside the list logs and returns
	/// 0.
	/// </summary>
	public static int getEventDB(eventDBValue type){
		
		if(type == eventDBValue.EV_GOBLIN_MARAUDER){
			return EncryptedPlayerPrefs.GetInt(EV_DB_GOBLIN_MARAUDER);
		}
		else if( type == eventDBValue.EV_NEW_STORE_ITEM){
			return EncryptedPlayerPrefs.GetInt(EV_DB_NEW_STORE_ITEM);
		}
		else if( type == eventDBValue.EV_LV10_NEW_MONSTER){
			return EncryptedPlayerPrefs.GetInt(EV_DB_LV10_NEW_MONSTER);
		}
		else if( type == eventDBValue.EV_LV15_NEW_MONSTER){
			return EncryptedPlayerPrefs.GetInt(EV_DB_LV15_NEW_MONSTER);
		} 
		else if( type == eventDBValue.EV_LV20_NEW_MONSTER){
			return EncryptedPlayerPrefs.GetInt(EV_DB_LV20_NEW_MONSTER);
		}
		else if( type == eventDBValue.EV_LV25_NEW_MONSTER){
			return EncryptedPlayerPrefs.GetInt(EV_DB_LV25_NEW_MONSTER);
		}
		else if( type == eventDBValue.EV_LV30_NEW_MONSTER){
			return EncryptedPlayerPrefs.GetInt(EV_DB_LV30_NEW_MONSTER);
		} 
		else if( type == eventDBValue.EV_PAY_DIAMON_TOTAL_NUMBER){
			return EncryptedPlayerPrefs.GetInt(EV_DB_PAY_DIAMON_TOTAL_NUMBER);
		} 
		else if( type == eventDBValue.EV_PAY_DIAMON_MONSTER){
			return EncryptedPlayerPrefs.GetInt(EV_DB_PAY_DIAMON_MONSTER);
		}
		
		Debug.Log("Invalid eventDBValue type: " +type);
		return 0;
	}
	
	
	public static void setEventDB(eventDBValue type, int amount){
		
		if(type == eventDBValue.EV_GOBLIN_MARAUDER){
			EncryptedPlayerPrefs.SetInt(EV_DB_GOBLIN_MARAUDER, amount);
		}
		else if( type == eventDBValue.EV_NEW_STORE_ITEM){
			EncryptedPlayerPrefs.SetInt(EV_DB_NEW_STORE_ITEM, amount);
		}
		else if( type == eventDBValue.EV_LV10_NEW_MONSTER){
			EncryptedPlayerPrefs.SetInt(EV_DB_LV10_NEW_MONSTER, amount);
		}
		else if( type == eventDBValue.EV_LV15_NEW_MONSTER){
			EncryptedPlayerPrefs.SetInt(EV_DB_LV15_NEW_MONSTER, amount);
		}
		else if( type == eventDBValue.EV_LV20_NEW_MONSTER){
			EncryptedPlayerPrefs.SetInt(EV_DB_LV20_NEW_MONSTER, amount);
		}
		else if( type == eventDBValue.EV_LV25_NEW_MONSTER){
			EncryptedPlayerPrefs.SetInt(EV_DB_LV25_NEW_MONSTER, amount);
		}
		else if( type == eventDBValue.EV_LV30_NEW_MONSTER){
			EncryptedPlayerPrefs.SetInt(EV_DB_LV30_NEW_MONSTER, amount);
		}
		else if( type == eventDBValue.EV_PAY_DIAMON_TOTAL_NUMBER){
			EncryptedPlayerPrefs.SetInt(EV_DB_PAY_DIAMON_TOTAL_NUMBER, amount);
		}
		else if( type == eventDBValue.EV_PAY_DIAMON_MONSTER){
			EncryptedPlayerPrefs.SetInt(EV_DB_PAY_DIAMON_MONSTER, amount);
		}
		else{
			Debug.Log("Invalid eventDBValue type: " +type);
		}	
	}


	/// <summary>
	/// Reads the value and saves the sum with no clamp; addGem uses it to add up diamonds spent.
	/// </summary>
	public static void addEventDB(eventDBValue type, int amount){
		
		int data = getEventDB(type);		
		if(type == eventDBValue.EV_GOBLIN_MARAUDER){
			EncryptedPlayerPrefs.SetInt(EV_DB_GOBLIN_MARAUDER, data+amount);
		}
		else if( type == eventDBValue.EV_NEW_STORE_ITEM){
			EncryptedPlayerPrefs.SetInt(EV_DB_NEW_STORE_ITEM, data+amount);
		}
		else if( type == eventDBValue.EV_LV10_NEW_MONSTER){
			EncryptedPlayerPrefs.SetInt(EV_DB_LV10_NEW_MONSTER, data+amount);
		}
		else if( type == eventDBValue.EV_LV15_NEW_MONSTER){
			EncryptedPlayerPrefs.SetInt(EV_DB_LV15_NEW_MONSTER, data+amount);
		}
		else if( type == eventDBValue.EV_LV20_NEW_MONSTER){
			EncryptedPlayerPrefs.SetInt(EV_DB_LV20_NEW_MONSTER, data+amount);
		}
		else if( type == eventDBValue.EV_LV25_NEW_MONSTER){
			EncryptedPlayerPrefs.SetInt(EV_DB_LV25_NEW_MONSTER, data+amount);
		}
		else if( type == eventDBValue.EV_LV30_NEW_MONSTER){
			EncryptedPlayerPrefs.SetInt(EV_DB_LV30_NEW_MONSTER, data+amount);
		}
		else if( type == eventDBValue.EV_PAY_DIAMON_TOTAL_NUMBER){
			EncryptedPlayerPrefs.SetInt(EV_DB_PAY_DIAMON_TOTAL_NUMBER, data+amount);
		}
		else if( type == eventDBValue.EV_PAY_DIAMON_MONSTER){
			EncryptedPlayerPrefs.SetInt(EV_DB_PAY_DIAMON_MONSTER, data+amount);
		}
		else{
			Debug.Log("Invalid eventDBValue type: " +type);
		}
	}	
	
	
	/// <summary>
	/// When the saved ID is MID_NONE a new mission is generated and saved first, so a call after
	/// clearGlobalMission creates a new mission. The returned Mission is built from the saved
	/// fields, and its localization keys are the ID's enum name plus fixed suffixes, such as
	/// "&lt;ID&gt;_name".
	/// </summary>
	public static Mission getGlobalMission(){
		
		Mission.MissionID mID = (Mission.MissionID)EncryptedPlayerPrefs.GetInt(GLOBAL_MISSION_ID);
		if(mID == Mission.MissionID.MID_NONE){
			generateGlobalMission();
		}						
		
		Mission m = new Mission();
		
		// The ID is read again because generateGlobalMission may just have replaced it.
		m.ID = (Mission.MissionID)EncryptedPlayerPrefs.GetInt(GLOBAL_MISSION_ID);
		m.level = (Mission.MissionLevel)EncryptedPlayerPrefs.GetInt(GLOBAL_MISSION_LEVEL);
		m.location = (DungeonList.dungeonID)EncryptedPlayerPrefs.GetInt(GLOBAL_MISSION_LOCATION);
		m.targetMonster = (Monster.MonsterList)EncryptedPlayerPrefs.GetInt(GLOBAL_MISSION_MONSTER);
		m.targetMonsterRank = (Monster.MonsterRank)EncryptedPlayerPrefs.GetInt(GLOBAL_MISSION_MONSTER_RANK);
		m.progress = (Mission.MissionProgress)EncryptedPlayerPrefs.GetInt(GLOBAL_MISSION_PROGRESS);
		
		m.key_name = m.ID.ToString() + "_name";
		m.key_start_message = m.ID.ToString() + "_start_message";
		m.key_target_message = m.ID.ToString() + "_target_message";
		m.key_complete_message = m.ID.ToString() + "_complete_message";
		m.key_ongoing_message = "mission_ongoing_message";
		
		return m;
	}
	
	
	/// <summary>
	/// Changes only the progress field; the other mission fields stay as saved.
	/// </summary>
	public static void changeGlobalMissionProgress(Mission.MissionProgress p){
		EncryptedPlayerPrefs.SetInt(GLOBAL_MISSION_PROGRESS, (int)p);
	}
	
	
	/// <summary>
	/// Each choice feeds the next: the ID decides the level, the level decides the location, and ID
	/// and level together decide the target monster and its rank. All six fields are saved, with
	/// progress set to MP_NO_MISSION, replacing any mission saved before.
	/// </summary>
	public static void generateGlobalMission(){
		
		Mission.MissionID ID = Mission.getMissionID();
		Mission.MissionLevel level = Mission.getMissionLevel(ID);
		DungeonList.dungeonID location = Mission.getMissionLocation(level);
		MissionMonster mm = Mission.getMissionMonster(ID, level);
		Monster.MonsterList targetMonster = mm.monsterID;
		Monster.MonsterRank targetMonsterRank = mm.monsterRank;
		Mission.MissionProgress progress = Mission.MissionProgress.MP_NO_MISSION;
		
		EncryptedPlayerPrefs.SetInt(GLOBAL_MISSION_ID, (int)ID);
		EncryptedPlayerPrefs.SetInt(GLOBAL_MISSION_LEVEL, (int)level);
		EncryptedPlayerPrefs.SetInt(GLOBAL_MISSION_LOCATION, (int)location);
		EncryptedPlayerPrefs.SetInt(GLOBAL_MISSION_MONSTER, (int)targetMonster);
		EncryptedPlayerPrefs.SetInt(GLOBAL_MISSION_MONSTER_RANK, (int)targetMonsterRank);
		EncryptedPlayerPrefs.SetInt(GLOBAL_MISSION_PROGRESS, (int)progress);
	}
	
	
	/// <summary>
	/// Writes MID_NONE and zeroes the other fields, so the next getGlobalMission generates a new
	/// mission.
	/// </summary>
	public static void clearGlobalMission(){
		
		EncryptedPlayerPrefs.SetInt(GLOBAL_MISSION_ID, (int)Mission.MissionID.MID_NONE);
		EncryptedPlayerPrefs.SetInt(GLOBAL_MISSION_LEVEL, 0);
		EncryptedPlayerPrefs.SetInt(GLOBAL_MISSION_LOCATION, 0);
		EncryptedPlayerPrefs.SetInt(GLOBAL_MISSION_MONSTER, 0);
		EncryptedPlayerPrefs.SetInt(GLOBAL_MISSION_MONSTER_RANK, 0);
		EncryptedPlayerPrefs.SetInt(GLOBAL_MISSION_PROGRESS, 0);
	}
	
	
	/// <summary>
	/// Deactivates the button when an active object with that name exists; GameObject.Find does not
	/// see an object that is already inactive, so a second call does nothing.
	/// </summary>
	public static void hideDSToBarBtn(){
		GameObject btn = GameObject.Find("Btn_DSToBar");
		if(btn != null){
			btn.SetActive(false);
		}
	}
	
	
	/// <summary>
	/// With the test flag on GV every type reads as 10, so addGoldAbility then saves 10 plus amount
	/// rather than the stored value plus amount.
	/// </summary>
	public static int getGoldAbility(goldAbilityType type){

		if(gv().TEST_FLAG_GOLD_ABILITY){
			return 10;
		}

		if(type == goldAbilityType.GA_RED){
			return EncryptedPlayerPrefs.GetInt(GOLD_ABILITY_RED);
		}
		else if( type == goldAbilityType.GA_BLUE){
			return EncryptedPlayerPrefs.GetInt(GOLD_ABILITY_BLUE);
		}
		else if( type == goldAbilityType.GA_GREEN){
			return EncryptedPlayerPrefs.GetInt(GOLD_ABILITY_GREEN);
		}
		else if( type == goldAbilityType.GA_PURPLE){
			return EncryptedPlayerPrefs.GetInt(GOLD_ABILITY_PURPLE);
		}
		else if( type == goldAbilityType.GA_WHITE){
			return EncryptedPlayerPrefs.GetInt(GOLD_ABILITY_WHITE);
		}
		else if( type == goldAbilityType.GA_YELLOW){
			return EncryptedPlayerPrefs.GetInt(GOLD_ABILITY_YELLOW);
		}
		else if( type == goldAbilityType.GA_OLDGOD){
			return EncryptedPlayerPrefs.GetInt(GOLD_ABILITY_OLD_GOD);
		}
		
		Debug.Log("Invalid goldAbilityType: " +type);
		return 0;
	}
	
	
	/// <summary>
	/// Writes the level as given; a type outside the list logs and writes nothing.
	/// </summary>
	public static void setGoldAbility(goldAbilityType type, int lv){
		
		if(type == goldAbilityType.GA_RED){
			EncryptedPlayerPrefs.SetInt(GOLD_ABILITY_RED, lv);
		}		
		else if( type == goldAbilityType.GA_BLUE){
			EncryptedPlayerPrefs.SetInt(GOLD_ABILITY_BLUE, lv);
		}
		else if( type == goldAbilityType.GA_GREEN){
			EncryptedPlayerPrefs.SetInt(GOLD_ABILITY_GREEN, lv);
		}
		else if( type == goldAbilityType.GA_PURPLE){
			EncryptedPlayerPrefs.SetInt(GOLD_ABILITY_PURPLE, lv);
		}
		else if( type == goldAbilityType.GA_WHITE){
			EncryptedPlayerPrefs.SetInt(GOLD_ABILITY_WHITE, lv);
		}
		else if( type == goldAbilityType.GA_YELLOW){
			EncryptedPlayerPrefs.SetInt(GOLD_ABILITY_YELLOW, lv);
		}
		else if( type == goldAbilityType.GA_OLDGOD){
			EncryptedPlayerPrefs.SetInt(GOLD_ABILITY_OLD_GOD, lv);
		}
		else{
			Debug.Log("Invalid goldAbilityType: " +type);
		}
	}

	
	/// <summary>
	/// Reads through getGoldAbility and saves the sum without a cap.
	/// </summary>
	public static void addGoldAbility(goldAbilityType type, int amount){
		
		int data = getGoldAbility(type);
		
		if(type == goldAbilityType.GA_RED){
			EncryptedPlayerPrefs.SetInt(GOLD_ABILITY_RED, data + amount);
		}		
		else if( type == goldAbilityType.GA_BLUE){
			EncryptedPlayerPrefs.SetInt(GOLD_ABILITY_BLUE, data + amount);
		}
		else if( type == goldAbilityType.GA_GREEN){
			EncryptedPlayerPrefs.SetInt(GOLD_ABILITY_GREEN, data + amount);
		}
		else if( type == goldAbilityType.GA_PURPLE){
			EncryptedPlayerPrefs.SetInt(GOLD_ABILITY_PURPLE, data + amount);
		}
		else if( type == goldAbilityType.GA_WHITE){
			EncryptedPlayerPrefs.SetInt(GOLD_ABILITY_WHITE, data + amount);
		}
		else if( type == goldAbilityType.GA_YELLOW){
			EncryptedPlayerPrefs.SetInt(GOLD_ABILITY_YELLOW, data + amount);
		}
		else if( type == goldAbilityType.GA_OLDGOD){
			EncryptedPlayerPrefs.SetInt(GOLD_ABILITY_OLD_GOD, data + amount);
		}
		else{
			Debug.Log("Invalid goldAbilityType: " +type);
		}
	}

	
	/// <summary>
	/// Maps the three accepted language strings to localizeValue and saves the number. Any other
	/// string saves Language_NONE, which gameDataInit later treats as no saved language.
	/// </summary>
	public static void setLocalizeLanguage(string lang){
		localizeValue v = localizeValue.Language_NONE;

		if(lang.Equals("繁中")){
			v = localizeValue.Language_CT;
		}
		else if(lang.Equals("简中")){
			v = localizeValue.Language_CS;
		}
		else if(lang.Equals("English")){
			v = localizeValue.Language_EN;
		}

		Debug.Log("setLocalizeLanguage "+v);
		EncryptedPlayerPrefs.SetInt(localize_language, (int)v);
	}
	
	
	/// <summary>
	/// Reverse of setLocalizeLanguage. Language_NONE, or any other number, returns "Unknown", the
	/// value gameDataInit checks for.
	/// </summary>
	public static string getLocalizeLanguage(){
		localizeValue lv = (localizeValue)EncryptedPlayerPrefs.GetInt(localize_language);
		Debug.Log("getLocalizeLanguage "+lv);		
		if(lv == localizeValue.Language_CT)
			return "繁中";		
		if(lv == localizeValue.Language_CS)
			return "简中";		
		if(lv == localizeValue.Language_EN)
			return "English";
		
		return "Unknown";
	}
	
	
	/// <summary>
	/// Creates an interstitial for the ad unit and starts loading it with a default request. LoadAd
	/// starts an asynchronous load, so the returned ad may not be ready to show yet.
	/// </summary>
	public static GoogleMobileAds.Api.InterstitialAd RequestInterstitial(){
		string adUnitId = "YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID";
		InterstitialAd interstitial = new InterstitialAd(adUnitId);
		AdRequest request = new AdRequest.Builder().Build();
		interstitial.LoadAd(request);
		return interstitial;
	}
	
	/// <summary>
	/// Adds the ability-guide prefab from Resources under "UI Root Sub", or under "UI Root" when
	/// there is no sub root; if neither exists it logs and returns. The display helpers below use
	/// the same lookup order.
	/// </summary>
	public static void displayAbilityGuide(){
		GameObject rootObj = GameObject.Find("UI Root Sub");
		if(rootObj == null){
			rootObj = GameObject.Find("UI Root");
		}
		if(rootObj == null){
			Debug.LogError("displayAbilityGuide: Can't find root object");
			return;
		}
		Debug.Log("displayAbilityGuide");
		string messagePrefabsPath = "Prefabs/Panel_abilityGuide";
		GameObject messagePrafab = (GameObject)Resources.Load(messagePrefabsPath);
		GameObject messageObj = NGUITools.AddChild(rootObj, messagePrafab);
	}
	
	/// <summary>
	/// Same pattern as displayAbilityGuide, loading the monster collection panel.
	/// </summary>
	public static void displayMonsterCollect(){
		GameObject rootObj = GameObject.Find("UI Root Sub");
		if(rootObj == null){
			rootObj = GameObject.Find("UI Root");
		}
		if(rootObj == null){
			Debug.LogError("displayMonsterCollect: Can't find root object");
			return;
		}
		Debug.Log("displayMessageDialog");
		string messagePrefabsPath = "Prefabs/Panel_MonsterCollectPrefabs";
		GameObject messagePrafab = (GameObject)Resources.Load(messagePrefabsPath);
		GameObject messageObj = NGUITools.AddChild(rootObj, messagePrafab);
	}
	
	/// <summary>
	/// Same pattern as displayAbilityGuide, loading the world story panel.
	/// </summary>
	public static void displayWorldStoryList(){
		GameObject rootObj = GameObject.Find("UI Root Sub");
		if(rootObj == null){
			rootObj = GameObject.Find("UI Root");
		}
		if(rootObj == null){
			Debug.LogError("displayWorldStoryList: Can't find root object");
			return;
		}
		Debug.Log("displayMessageDialog");
		string messagePrefabsPath = "Prefabs/Panel_WorldStoryPrefabs";
		GameObject messagePrafab = (GameObject)Resources.Load(messagePrefabsPath);
		GameObject messageObj = NGUITools.AddChild(rootObj, messagePrafab);
	}

	/// <summary>
	/// Coroutine: it only waits and shows the dialog when a MonoBehaviour runs it with
	/// StartCoroutine; calling it directly just creates the iterator and shows nothing.
	/// </summary>
	public static IEnumerator displayMessageDialogDelay(string message, float delay){
		yield return new WaitForSeconds(delay);
		displayMessageDialog(message);
	}

	/// <summary>
	/// Adds a new MessageDialog under the current UI root and passes message to its messageDialog
	/// component; each call adds another dialog instead of reusing one.
	/// </summary>
	public static void displayMessageDialog(string message){
		GameObject rootObj = GameObject.Find("UI Root Sub");
		if(rootObj == null){
			rootObj = GameObject.Find("UI Root");
		}
		if(rootObj == null){
			Debug.LogError("displayMessageDialog: Can't find root object");
			return;
		}
		Debug.Log("displayMessageDialog");
		string messagePrefabsPath = "Prefabs/MessageDialog";
		GameObject messagePrafab = (GameObject)Resources.Load(messagePrefabsPath);
		GameObject messageObj = NGUITools.AddChild(rootObj, messagePrafab);
		messageObj.GetComponent<messageDialog>().setDisplayString(message);
	}
	

	/// <summary>
	/// Coroutine wrapper for displayCenterMessageDialog, with the same StartCoroutine requirement
	/// as displayMessageDialogDelay.
	/// </summary>
	public static IEnumerator displayCenterMessageDialogDelay(string message, float delay){
		yield return new WaitForSeconds(delay);
		displayCenterMessageDialog(message);
	}

	/// <summary>
	/// Same as displayMessageDialog, using the centered dialog prefab.
	/// </summary>
	public static void displayCenterMessageDialog(string message){
		GameObject rootObj = GameObject.Find("UI Root Sub");
		if(rootObj == null){
			rootObj = GameObject.Find("UI Root");
		}
		if(rootObj == null){
			Debug.LogError("displayMessageDialog: Can't find root object");
			return;
		}
		Debug.Log("displayMessageDialog");
		string messagePrefabsPath = "Prefabs/MessageCenterDialog";
		GameObject messagePrafab = (GameObject)Resources.Load(messagePrefabsPath);
		GameObject messageObj = NGUITools.AddChild(rootObj, messagePrafab);
		messageObj.GetComponent<messageDialog>().setDisplayString(message);
	}
	

	/// <summary>
	/// Coroutine wrapper for displayBottomMessageDialog, with the same StartCoroutine requirement.
	/// </summary>
	public static IEnumerator displayBottomMessageDialogDelay(string message, float delay){
		yield return new WaitForSeconds(delay);
		displayBottomMessageDialog(message);
	}

	/// <summary>
	/// Same as displayMessageDialog, using the bottom dialog prefab.
	/// </summary>
	public static void displayBottomMessageDialog(string message){
		GameObject rootObj = GameObject.Find("UI Root Sub");
		if(rootObj == null){
			rootObj = GameObject.Find("UI Root");
		}
		if(rootObj == null){
			Debug.LogError("displayBottomMessageDialog: Can't find root object");
			return;
		}
		Debug.Log("displayBottomMessageDialog");
		string messagePrefabsPath = "Prefabs/MessageBottomDialog";
		GameObject messagePrafab = (GameObject)Resources.Load(messagePrefabsPath);
		GameObject messageObj = NGUITools.AddChild(rootObj, messagePrafab);
		messageObj.GetComponent<messageDialog>().setDisplayString(message);
	}

	/// <summary>
	/// Same as displayMessageDialog, using the warning dialog prefab.
	/// </summary>
	public static void displayWarningMessageDialog(string message){
		GameObject rootObj = GameObject.Find("UI Root Sub");
		if(rootObj == null){
			rootObj = GameObject.Find("UI Root");
		}
		if(rootObj == null){
			Debug.LogError("displayMessageDialog: Can't find root object");
			return;
		}
		Debug.Log("displayWarningMessageDialog");
		string messagePrefabsPath = "Prefabs/MessageWarningDialog";
		GameObject messagePrafab = (GameObject)Resources.Load(messagePrefabsPath);
		GameObject messageObj = NGUITools.AddChild(rootObj, messagePrafab);
		messageObj.GetComponent<messageDialog>().setDisplayString(message);
	}


	/// <summary>
	/// type is stored in GV's iapFirstPage before any root is looked up, so the value is set even
	/// when no root is found and no panel opens.
	/// </summary>
	public static void displayIAPAskMessageDialog(int type){
		gv().iapFirstPage = type;
		GameObject rootObj = GameObject.Find("UI Root Sub");
		if(rootObj == null){
			rootObj = GameObject.Find("UI Root");
		}
		if(rootObj == null){
			Debug.LogError("displayIAPAskMessageDialog: Can't find root object");
			return;
		}
		Debug.Log("displayIAPAskMessageDialog");
		string messagePrefabsPath = "Prefabs/Panel_askIAP";
		GameObject messagePrafab = (GameObject)Resources.Load(messagePrefabsPath);
		GameObject messageObj = NGUITools.AddChild(rootObj, messagePrafab);
	}

	/// <summary>
	/// Same as displayIAPAskMessageDialog, but targets the first visible object tagged "Root"
	/// (UIPanel alpha not 0), as setLevelTranslation2 does.
	/// </summary>
	public static void displayIAPAskMessageDialogTag(int type){
		gv().iapFirstPage = type;

		GameObject[] roots = GameObject.FindGameObjectsWithTag("Root");	
		GameObject rootObj = null;
		
		
		foreach(GameObject oneRoot in roots){	
			if(oneRoot.GetComponent<UIPanel>().alpha != 0){
				rootObj = oneRoot;
				break;
			}
		}	
		
		if(rootObj == null){
			Debug.LogError("displayIAPAskMessageDialog: Can't find root object");
			return;
		}
		Debug.Log("displayIAPAskMessageDialog");
		string messagePrefabsPath = "Prefabs/Panel_askIAP";
		GameObject messagePrafab = (GameObject)Resources.Load(messagePrefabsPath);
		GameObject messageObj = NGUITools.AddChild(rootObj, messagePrafab);
	}


	/// <summary>
	/// Passes message and both callbacks to the panel's setupDialog; neither callback is called
	/// here.
	/// </summary>
	public static void displayConfirmDialog(string message, confirmDialogPanel.OnChooseOption yesCB, confirmDialogPanel.OnChooseOption noCB){
		GameObject rootObj = GameObject.Find("UI Root Sub");
		if(rootObj == null){
			rootObj = GameObject.Find("UI Root");
		}
		if(rootObj == null){
			Debug.LogError("displayConfirmDialog: Can't find root object");
			return;
		}
		Debug.Log("displayConfirmDialog");
		string messagePrefabsPath = "Prefabs/Panel_ConfirmDialog";
		GameObject messagePrafab = (GameObject)Resources.Load(messagePrefabsPath);
		GameObject messageObj = NGUITools.AddChild(rootObj, messagePrafab);
		messageObj.GetComponent<confirmDialogPanel>().setupDialog(message, yesCB, noCB);		
	}
	
	/// <summary>
	/// Passes message, shard count, the close callback and the stage type to the panel's
	/// setupPanel.
	/// </summary>
	public static void displayMapShardPanel(string message, int shardNumber, mapShardPanel.onDestoryDelegate onDestoryPanelCB, DungeonList.stageType type){
		GameObject rootObj = GameObject.Find("UI Root Sub");
		if(rootObj == null){
			rootObj = GameObject.Find("UI Root");
		}
		if(rootObj == null){
			Debug.LogError("displayConfirmDialog: Can't find root object");
			return;
		}
		Debug.Log("displayMapShardPanel");
		string messagePrefabsPath = "Prefabs/Panel_MapShard";
		GameObject messagePrafab = (GameObject)Resources.Load(messagePrefabsPath);
		GameObject messageObj = NGUITools.AddChild(rootObj, messagePrafab);
		messageObj.GetComponent<mapShardPanel>().setupPanel(message, shardNumber, onDestoryPanelCB, type);		
	}

	/// <summary>
	/// Reads the current localization's own "Language" entry instead of the saved setting; anything
	/// other than the CT and CS strings returns Language_EN.
	/// </summary>
	public static localizeValue getLocalizeValue(){
		string lang = Localization.Get("Language");
	
		if(lang.Equals("繁中")){			
			return localizeValue.Language_CT;
		}

		if(lang.Equals("简中")){			
			return localizeValue.Language_CS;
		}
		
		return localizeValue.Language_EN;
	}

	/// <summary>
	/// UnityEngine.Random.Range with ints excludes max, so max + 1 makes both ends inclusive:
	/// rndValue(1, 6) returns 1 to 6.
	/// </summary>
	public static int rndValue(int min, int max){
		return UnityEngine.Random.Range(min, max+1);
	}
	
	/// <summary>
	/// Cuts toward zero at two decimals instead of rounding: 3.14159 gives 3.14, 2.999 gives 2.99
	/// and -2.567 gives -2.56.
	/// </summary>
	public static float Round(float f)
	{
		float fraction = f - (int)f;
		fraction *= 100;
		int hundredths = (int)fraction;
		return (int)f + hundredths/100.0f;
	}

	/// <summary>
	/// Sets HAS_RATE_GAME in guide word 02 before the store page is opened.
	/// </summary>
	public static void rateGame(){
		SetGameGuide02Bit(GameGuideList.HAS_RATE_GAME);
		Application.OpenURL("https://play.google.com/store/apps/details?id=belbefen.runerebirth");
	}

	/// <summary>
	/// Saves 1 or 0; GetMusicOnOff treats any non-zero value as on.
	/// </summary>
	public static void SetMusicOnOff(bool sw){
		if(sw)
			EncryptedPlayerPrefs.SetInt(SETTING_MUSIC, 1);
		else
			EncryptedPlayerPrefs.SetInt(SETTING_MUSIC, 0);
	}
	
	
	public static bool GetMusicOnOff(){
		int retValue = EncryptedPlayerPrefs.GetInt(SETTING_MUSIC);
		if(retValue == 0)
			return false;
		
		return true;
	}

	/// <summary>
	/// Saves 1 or 0; GetSoundOnOff treats any non-zero value as on.
	/// </summary>
	public static void SetSoundOnOff(bool sw){
		if(sw)
			EncryptedPlayerPrefs.SetInt(SETTING_SOUND, 1);
		else
			EncryptedPlayerPrefs.SetInt(SETTING_SOUND, 0);
	}
	
	
	public static bool GetSoundOnOff(){
		int retValue = EncryptedPlayerPrefs.GetInt(SETTING_SOUND);
		if(retValue == 0)
			return false;
		
		return true;
	}

	/// <summary>
	/// Saves 1 or 0 under the skill-name key; GetOptionOnOff treats any non-zero value as on.
	/// </summary>
	public static void SetOptionOnOff(bool sw){
		if(sw)
			EncryptedPlayerPrefs.SetInt(SETTING_SKILLNAME, 1);
		else
			EncryptedPlayerPrefs.SetInt(SETTING_SKILLNAME, 0);
	}
	
	
	public static bool GetOptionOnOff(){
		int retValue = EncryptedPlayerPrefs.GetInt(SETTING_SKILLNAME);
		if(retValue == 0)
			return false;
		
		return true;
	}

	/// <summary>
	/// ORs the guide's bit into word 01, where the first eight GameGuideList members map to 0x01
	/// through 0x80 in enum order. A guide from the second group matches no case, and the word is
	/// written back unchanged.
	/// </summary>
	public static void SetGameGuide01Bit(GameGuideList guide){
		int retValue = EncryptedPlayerPrefs.GetInt(GANE_GUIDE_SWITCH_01);
		
		switch(guide){
		case GameGuideList.GAME_GUIDE_FIRST_PLAY:
			retValue |= 0x01;
			break;
		case GameGuideList.GAME_GUIDE_FIRST_ADVENTURE:
			retValue |= 0x02;
			break;
		case GameGuideList.GAME_GUIDE_SLIDE_SELECT_AREA:
			retValue |= 0x04;
			break;
			
		case GameGuideList.OPTION_GUIDE_CHARACTER:
			retValue |= 0x08;
			break;
		case GameGuideList.OPTION_GUIDE_BAR:	
			retValue |= 0x10;
			break;			
		case GameGuideList.OPTION_GUIDE_ARENA:
			retValue |= 0x20;
			break;
		case GameGuideList.OPTION_GUIDE_SETTING:
			retValue |= 0x40;
			break;	
		case GameGuideList.OPTION_GUIDE_STORE:
			retValue |= 0x80;
			break;				
		}
		EncryptedPlayerPrefs.SetInt(GANE_GUIDE_SWITCH_01, retValue);
	}
	
	
	/// <summary>
	/// Masks word 01 with the guide's bit. For a guide outside the first eight no mask is applied,
	/// so the result is true whenever any bit of the word is set. Example: a word of 0x05 gives
	/// true for GAME_GUIDE_SLIDE_SELECT_AREA (0x04) and false for GAME_GUIDE_FIRST_ADVENTURE
	/// (0x02).
	/// </summary>
	public static bool ChkGameGuide01Bit(GameGuideList guide){
		int retValue = EncryptedPlayerPrefs.GetInt(GANE_GUIDE_SWITCH_01);
		
		switch(guide){
		case GameGuideList.GAME_GUIDE_FIRST_PLAY:
			retValue &= 0x01;
			break;
		case GameGuideList.GAME_GUIDE_FIRST_ADVENTURE:
			retValue &= 0x02;
			break;
		case GameGuideList.GAME_GUIDE_SLIDE_SELECT_AREA:
			retValue &= 0x04;
			break;		
			
		case GameGuideList.OPTION_GUIDE_CHARACTER:
			retValue &= 0x08;
			break;
		case GameGuideList.OPTION_GUIDE_BAR:	
			retValue &= 0x10;
			break;			
		case GameGuideList.OPTION_GUIDE_ARENA:
			retValue &= 0x20;
			break;
		case GameGuideList.OPTION_GUIDE_SETTING:
			retValue &= 0x40;
			break;
		case GameGuideList.OPTION_GUIDE_STORE:
			retValue &= 0x80;
			break;
			
		}
		
		if(retValue == 0)
			return false;
		
		return true;
	}

	/// <summary>
	/// Same rule as word 01 for the last eight members, OPTION_GUIDE_MAIN_MENU (0x01) through
	/// HAS_RATE_GAME (0x80); this word also carries flags such as AD_IS_REMOVED that are not
	/// guides.
	/// </summary>
	public static void SetGameGuide02Bit(GameGuideList guide){
		int retValue = EncryptedPlayerPrefs.GetInt(GANE_GUIDE_SWITCH_02);
		
		switch(guide){
			
		case GameGuideList.OPTION_GUIDE_MAIN_MENU:
			retValue |= 0x01;
			break;
		case GameGuideList.OPTION_GUIDE_RUNE_ENHANCE:
			retValue |= 0x02;
			break;	
		case GameGuideList.OPTION_GUIDE_RUNE_EQUIP:
			retValue |= 0x04;
			break;	
		case GameGuideList.OPTION_GUIDE_BAR_GIVE_DIAMOND:
			retValue |= 0x08;
			break;			

		case GameGuideList.OPTION_GUIDE_BAR_GIVE_SHARD:
			retValue |= 0x10;
			break;

		case GameGuideList.OPTION_GUIDE_FB_SHARE_DIAMOND:
			retValue |= 0x20;
			break;

		case GameGuideList.AD_IS_REMOVED:
			retValue |= 0x40;
			break;		
		case GameGuideList.HAS_RATE_GAME:
			retValue |= 0x80;
			break;		
		}
		
		EncryptedPlayerPrefs.SetInt(GANE_GUIDE_SWITCH_02, retValue);
	}
	
	
	/// <summary>
	/// Same masking as ChkGameGuide01Bit; a guide from the first group is tested against the whole
	/// unmasked word.
	/// </summary>
	public static bool ChkGameGuide02Bit(GameGuideList guide){
		int retValue = EncryptedPlayerPrefs.GetInt(GANE_GUIDE_SWITCH_02);
		
		switch(guide){
		case GameGuideList.OPTION_GUIDE_MAIN_MENU:
			retValue &= 0x01;
			break;
		
		case GameGuideList.OPTION_GUIDE_RUNE_ENHANCE:
			retValue &= 0x02;
			break;		

		case GameGuideList.OPTION_GUIDE_RUNE_EQUIP:
			retValue &= 0x04;
			break;	
					
		case GameGuideList.OPTION_GUIDE_BAR_GIVE_DIAMOND:
			retValue &= 0x08;
			break;

		case GameGuideList.OPTION_GUIDE_BAR_GIVE_SHARD:
			retValue &= 0x10;
			break;

		case GameGuideList.OPTION_GUIDE_FB_SHARE_DIAMOND:
			retValue &= 0x20;
			break;

		case GameGuideList.AD_IS_REMOVED:
			retValue &= 0x40;			
			break;
		case GameGuideList.HAS_RATE_GAME:
			retValue &= 0x80;			
			break;
		}
		
		if(retValue == 0)
			return false;
		
		return true;
	}
	

	/// <summary>
	/// The dungeon number chooses the key and the stage number S1 to S5 chooses the bit 0x01 to
	/// 0x10. Example: STAGE_ID_D3S4 ORs 0x08 into the dungeon 3 word. Stages outside D1 to D5 and
	/// S1 to S5 get an empty key and return before anything is read.
	/// </summary>
	public static void SetRogueRecordBit(DungeonList.dungeonID dID){
		string key = getRogueRecordDBString(dID);
		if(key.Length == 0){
			return;
		}
		int retValue = EncryptedPlayerPrefs.GetInt(key);
		
		Debug.Log("SetRogueRecordBit: " + dID);
		switch(dID){
		case DungeonList.dungeonID.STAGE_ID_D1S1:
		case DungeonList.dungeonID.STAGE_ID_D2S1:
		case DungeonList.dungeonID.STAGE_ID_D3S1:
		case DungeonList.dungeonID.STAGE_ID_D4S1:
		case DungeonList.dungeonID.STAGE_ID_D5S1:
			retValue |= 0x01;
			break;
		case DungeonList.dungeonID.STAGE_ID_D1S2:
		case DungeonList.dungeonID.STAGE_ID_D2S2:
		case DungeonList.dungeonID.STAGE_ID_D3S2:
		case DungeonList.dungeonID.STAGE_ID_D4S2:
		case DungeonList.dungeonID.STAGE_ID_D5S2:		
			retValue |= 0x02;
			break;
		case DungeonList.dungeonID.STAGE_ID_D1S3:
		case DungeonList.dungeonID.STAGE_ID_D2S3:
		case DungeonList.dungeonID.STAGE_ID_D3S3:
		case DungeonList.dungeonID.STAGE_ID_D4S3:
		case DungeonList.dungeonID.STAGE_ID_D5S3:		
			retValue |= 0x04;
			break;
		case DungeonList.dungeonID.STAGE_ID_D1S4:
		case DungeonList.dungeonID.STAGE_ID_D2S4:
		case DungeonList.dungeonID.STAGE_ID_D3S4:
		case DungeonList.dungeonID.STAGE_ID_D4S4:
		case DungeonList.dungeonID.STAGE_ID_D5S4:		
			retValue |= 0x08;
			break;
		case DungeonList.dungeonID.STAGE_ID_D1S5:
		case DungeonList.dungeonID.STAGE_ID_D2S5:
		case DungeonList.dungeonID.STAGE_ID_D3S5:
		case DungeonList.dungeonID.STAGE_ID_D4S5:
		case DungeonList.dungeonID.STAGE_ID_D5S5:
			retValue |= 0x10;
			break;
			
		default:		
			Debug.Log("Invalid SetRogueRecordBit " + dID);
			return ;
		} 	
		
		EncryptedPlayerPrefs.SetInt(key, retValue);
	}
	
	
	/// <summary>
	/// Returns true without reading for stages that have no record key and for every dungeon 1
	/// stage; otherwise it returns true only when the stage's bit is set in its dungeon's word.
	/// </summary>
	public static bool ChkRogueRecordBit(DungeonList.dungeonID dID){
		string key = getRogueRecordDBString(dID);
		if(key.Length == 0){
			return true;
		}
		
		// All five dungeon 1 stages count as recorded whether or not SetRogueRecordBit ever ran
		// for them.
		if(dID == DungeonList.dungeonID.STAGE_ID_D1S1 || dID == DungeonList.dungeonID.STAGE_ID_D1S2 
		   || dID == DungeonList.dungeonID.STAGE_ID_D1S3 || dID == DungeonList.dungeonID.STAGE_ID_D1S4 || dID == DungeonList.dungeonID.STAGE_ID_D1S5){
			return true;
		}
			
		
		int retValue = EncryptedPlayerPrefs.GetInt(key);
		
		switch(dID){
		
		case DungeonList.dungeonID.STAGE_ID_D1S1:
		case DungeonList.dungeonID.STAGE_ID_D2S1:
		case DungeonList.dungeonID.STAGE_ID_D3S1:
		case DungeonList.dungeonID.STAGE_ID_D4S1:
		case DungeonList.dungeonID.STAGE_ID_D5S1:
			retValue &= 0x01;
			break;
		case DungeonList.dungeonID.STAGE_ID_D1S2:
		case DungeonList.dungeonID.STAGE_ID_D2S2:
		case DungeonList.dungeonID.STAGE_ID_D3S2:
		case DungeonList.dungeonID.STAGE_ID_D4S2:
		case DungeonList.dungeonID.STAGE_ID_D5S2:		
			retValue &= 0x02;
			break;
		case DungeonList.dungeonID.STAGE_ID_D1S3:
		case DungeonList.dungeonID.STAGE_ID_D2S3:
		case DungeonList.dungeonID.STAGE_ID_D3S3:
		case DungeonList.dungeonID.STAGE_ID_D4S3:
		case DungeonList.dungeonID.STAGE_ID_D5S3:		
			retValue &= 0x04;
			break;
		case DungeonList.dungeonID.STAGE_ID_D1S4:
		case DungeonList.dungeonID.STAGE_ID_D2S4:
		case DungeonList.dungeonID.STAGE_ID_D3S4:
		case DungeonList.dungeonID.STAGE_ID_D4S4:
		case DungeonList.dungeonID.STAGE_ID_D5S4:		
			retValue &= 0x08;
			break;
		case DungeonList.dungeonID.STAGE_ID_D1S5:
		case DungeonList.dungeonID.STAGE_ID_D2S5:
		case DungeonList.dungeonID.STAGE_ID_D3S5:
		case DungeonList.dungeonID.STAGE_ID_D4S5:
		case DungeonList.dungeonID.STAGE_ID_D5S5:
			retValue &= 0x10;
			break;
		default:					
			Debug.Log("Invalid SetRogueRecordBit " + dID); //debug
			return true;
		} 
		
		Debug.Log("ChkRogueRecordBit " + dID + " value = "+ retValue); //debug
		
		if(retValue == 0)
			return false;
		
		
		return true;
	}
	

	/// <summary>
	/// Maps each of the 25 stage IDs to its dungeon's word key; any other ID logs and returns
	/// string.Empty, which both callers test by its length.
	/// </summary>
	private static string getRogueRecordDBString(DungeonList.dungeonID dID){
		switch(dID){
		case DungeonList.dungeonID.STAGE_ID_D1S1:
		case DungeonList.dungeonID.STAGE_ID_D1S2:
		case DungeonList.dungeonID.STAGE_ID_D1S3:
		case DungeonList.dungeonID.STAGE_ID_D1S4:
		case DungeonList.dungeonID.STAGE_ID_D1S5:
		
			return GANE_ROGUE_APPEAR_D01;			
			
		case DungeonList.dungeonID.STAGE_ID_D2S1:
		case DungeonList.dungeonID.STAGE_ID_D2S2:
		case DungeonList.dungeonID.STAGE_ID_D2S3:
		case DungeonList.dungeonID.STAGE_ID_D2S4:
		case DungeonList.dungeonID.STAGE_ID_D2S5:
		
			return GANE_ROGUE_APPEAR_D02;			
		case DungeonList.dungeonID.STAGE_ID_D3S1:
		case DungeonList.dungeonID.STAGE_ID_D3S2:
		case DungeonList.dungeonID.STAGE_ID_D3S3:
		case DungeonList.dungeonID.STAGE_ID_D3S4:
		case DungeonList.dungeonID.STAGE_ID_D3S5:
		
			return GANE_ROGUE_APPEAR_D03;			
		
		case DungeonList.dungeonID.STAGE_ID_D4S1:
		case DungeonList.dungeonID.STAGE_ID_D4S2:
		case DungeonList.dungeonID.STAGE_ID_D4S3:
		case DungeonList.dungeonID.STAGE_ID_D4S4:
		case DungeonList.dungeonID.STAGE_ID_D4S5:
			
			return GANE_ROGUE_APPEAR_D04;			
			
		case DungeonList.dungeonID.STAGE_ID_D5S1:
		case DungeonList.dungeonID.STAGE_ID_D5S2:
		case DungeonList.dungeonID.STAGE_ID_D5S3:
		case DungeonList.dungeonID.STAGE_ID_D5S4:
		case DungeonList.dungeonID.STAGE_ID_D5S5:
			
			return GANE_ROGUE_APPEAR_D05;				
		
		default:					
			Debug.Log("Invalid getRogueRecordDBString " + dID); //debug
			return string.Empty;
		}
	}
}
