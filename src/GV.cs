/*
 * Keeps game state that must outlast scene changes, and plays background music. Awake marks the
 * object to survive scene loads, so its test switches, stage and adventure values, combat flags
 * and loot totals stay in place across scenes. playBGM, playDirectBGM and stopBGM only set a
 * target clip name, a volume and fade flags; Update then lowers bgmSource's volume, swaps in the
 * next clip and raises the volume again. sortExploreEvent fills two parallel lists with a random
 * order of combat and event slots along the exploration bar. bgmSource must be assigned before any
 * music call, because every one of them uses it.
 */
using UnityEngine;
using System.Collections.Generic;

public class GV : MonoBehaviour
{
	public Monster.MonsterList TEST_VAR_TESTMONID = Monster.MonsterList.MON999_TEST_MON;
	public int TEST_VAR_TESTPLAYER_LV = 30;
	public Rune.RuneGameList TEST_RUNE_01 = Rune.RuneGameList.RUNE_ATTACK_DMG_BLITZ; //combat setting battle start
	public int TEST_RUNE_01_LV = 20;
	public Rune.RuneGameList TEST_RUNE_02 = Rune.RuneGameList.RUNE_MON_DEBUFFER_DCN_MD_FLUSTER; //combat setting immediate
	public int TEST_RUNE_02_LV = 1;
	public Rune.RuneGameList TEST_RUNE_03 = Rune.RuneGameList.RUNE_DEBUFFER_DUR_CORRUPTION; //combat setting continue
	public int TEST_RUNE_03_LV = 1;
	public Rune.RuneGameList TEST_RUNE_04 = Rune.RuneGameList.RUNE_BUFFER_DIR_SK_HIDE;
	public int TEST_RUNE_04_LV = 1;
	public Rune.RuneGameList TEST_RUNE_05 = Rune.RuneGameList.RUNE_BUFFER_DIR_SK_EVADE;
	public int TEST_RUNE_05_LV = 1;
	public Rune.RuneGameList TEST_RUNE_06 = Rune.RuneGameList.RUNE_ATTACK_DMG_MG_ICE_LANCE;
	public int TEST_RUNE_06_LV = 1;

	/// <summary>
	/// Starts at the enum's zero value, since new on an enum type gives the default.
	/// </summary>
	public Rune.RuneGameList runeInfo_runeID = new Rune.RuneGameList();

	public bool TEST_FLAG_COMBAT_SCENE = false; //combat
	public bool TEST_FLAG_COMPOSE_SKILL_NOCD = false; //cooperation and rune
	public bool TEST_FLAG_CRITICAL_TEST = false;
	public bool TEST_FLAG_BLOCK_TEST =  false;
	public bool TEST_FLAG_GIVE_TEST_RUNE = false;
	public bool TEST_FLAG_INIT_IN_EVERY_SCENE = false;
	public bool TEST_FLAG_RUSH_DUNGEON = false; //combat and event and exploreing
	public int TEST_VAR_RUSH_DUNGEON_COMBAT_INTERVAL = 0;
	public int TEST_VAR_RUSH_DUNGEON_EVENT_INTERVAL = 0;
	public bool TEST_FLAG_STAGE_CLEAR = false; //default
	public bool TEST_FLAG_ARENA_RANK_TEST = false;
	public bool TEST_FLAG_INIT_STAGE = false;
	public bool TEST_FLAG_SHOW_ALL_WORLD_STORY = false; //menu
	public bool TEST_FLAG_SHOW_ALL_MONSTER_COLLECT = false; //menu
	public bool TEST_FLAG_ARENA_MONSTER_TEST = false;
	public bool TEST_FLAG_COMBAT_RESULT_LOOT = false;
	public bool TEST_FLAG_CHEST_MIMIC_FIGHT = false;
	public bool TEST_FLAG_RAT_SHOOT = false;
	public bool TEST_FLAG_GOLD_ABILITY = false;
	public bool TEST_FLAG_TEST_DUNGEON_CONTENT = false;
	public bool TEST_FLAG_TEST_GAME_GUIDE = false;
	public bool TEST_FLAG_BUY_MAP = false;
	public bool TEST_FLAG_BAR_MESSAGE = false;
	public bool TEST_FLAG_EVALUATION_VERSION = false;

	//---------stage
	public List<Rune.RuneGameList> adventure_Rune = new List<Rune.RuneGameList>();
	public List<float> adventure_IconPercent = new List<float>(); //0~1 on UI
	public List<float> adventure_IconYoffset = new List<float>(); //for rune icon animation
	public List<string> adventure_IconName = new List<string>(); //for rune icon animation
	public List<Monster> ladderMonsterList = new List<Monster>();
	public uint explorePercent = 0;

	public List<int> cenhanceSymbolEXP = new List<int>();
	public List<GlobatData.crystalType> enhanceSymbol = new List<GlobatData.crystalType>();

	//selectRune
	public List<Rune.RuneGameList> runeStoreAttack = new List<Rune.RuneGameList>();
	public List<Rune.RuneGameList> runeStoreRevovery = new List<Rune.RuneGameList>();
	public List<Rune.RuneGameList> runeStoreBuffer = new List<Rune.RuneGameList>();
	public List<Rune.RuneGameList> runeStoreDebuffer = new List<Rune.RuneGameList>();

	public List<GameObject> subRootParents = new List<GameObject> ();
	/// <summary>
	/// Bounds, in percent of the exploration bar, that sortExploreEvent uses to spread slots when
	/// there are two or more.
	/// </summary>
	public float EVENT_START_PERCENT = 20f;
	public float EVENT_END_PERCENT = 90f;
	/// <summary>
	/// Holds the bar position of each slot and is filled by sortExploreEvent; index i here belongs
	/// to index i of gEventTypeList.
	/// </summary>
	public List<int> gEventPercentList = new List<int>();
	/// <summary>
	/// Holds one entry per slot: 1 for a combat and 2 for an event.
	/// </summary>
	public List<int> gEventTypeList  = new List<int>();
	public UnityEngine.Font chineseFont;
	public UnityEngine.Font englishFont;
	public UnityEngine.Font cs_font;
	public bool fontIsLoaded = false;
	public bool abilityBtnDisplayPercent = true;
	public bool gameInitDone = false;

	public DungeonList.dungeonID selectedStage; //for stage only

	public GlobatData.HexValue currentStageHexValue;
	public DungeonList.stageType stageType = new DungeonList.stageType();
	public bool isFinalStage = false;
	public int newDungeonAppear = 0;

	public GlobatData.HexValue newStageAppear;
    public GlobatData.HiddenStageValue newHiddenStageAppear;
    public string newHiddenStageAppearKey;
	public bool isReturnFromExplore = false;
    public bool isGoFromMapPurchase = false;
	public float adventure_HP;
    public uint adventure_Diamon;
    public uint adventure_Gold;
	public uint adventure_Shard;
	public uint adventure_Crystal_Red;
	public uint adventure_Crystal_Green;
	public uint adventure_Crystal_Purple;
	public uint adventure_Crystal_White;
	public uint adventure_Crystal_Yellow;
	public uint adventure_Crystal_Blue;

    public bool gRemovePurchaseMap = false;
	public DungeonList.purchaseDungeonID selectedPurchaseStage;

	//---------battle
	public Rune.RuneGameList adventureStillBuffer;
	public int lastPressEventOptionBtn = 0;
	public Monster.MonsterList uniqueCombatEnemy;
    public Monster combatEnemy;

    public bool isBossFight = false;
    public bool isArenaFight = false;
	public bool isLadderFight = false;
    public bool isLuckyChestFight = false;
    public bool isGuideCombat = false;
    public bool isSummonCombat = false;
    public bool isGregariousCombat = false;
    public bool isReturnFromSummonCombat = false;
	public bool isArenaSummonCombat = false;
	public bool isRaiseCombat = false;
	public bool isMineCombat = false;
	public bool isTestCombat = false;

	public bool isRareMonsterCombat = false;
	public bool isRareBossCombat = false;

	public int arenaRound = 0;
	public int arenaRank = 0;
	public int arenaGoldLoot = 0;

    //battle reward
    public int gStillBuffer_runeS_Bless = 0;
    public int gBounsEXP = 0;
    //---------last combat info
    public Monster lastEnemy;
    public bool lastCombatIsBoss = false;
    public Rune.RuneGameList lastStillBuffer;
    public float lastEmenyHP = 0f;

    //---------battle reward
    public uint combatLootGold = 0;
	public uint combatLootShard = 0;
	public uint combatLootEXP = 0;
	//---------crystal
	public uint combatLoot_Crystal_Red = 0;
	public uint combatLoot_Crystal_Green = 0;
	public uint combatLoot_Crystal_Purple = 0;
	public uint combatLoot_Crystal_White = 0;
	public uint combatLoot_Crystal_Yellow = 0;
	public uint combatLoot_Crystal_Blue = 0;

	public int gGhoulFoodNumber;
	public float fadeInDelay;
	public string sceneToLoad;

	void Awake()
	{
		// Without this the object and every value it holds would be destroyed when the next scene
		// loads.
		DontDestroyOnLoad(transform.gameObject);
	}

	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {
		// During a fade-out the volume drops by deltaTime each frame, so a full-volume track takes
		// about one second. With directSwitchBGM set, it drops to zero in one frame.
		if (startFadeOut) {
			if (currentVolume > 0){
                if (directSwitchBGM)
                {
                    currentVolume -= currentVolume;
                }
                else
                {
                    currentVolume -= Time.deltaTime;
                }
				bgmSource.volume = currentVolume;
			}else{
                directSwitchBGM = false;
				startFadeOut = false;
				// The volume is read back from the source, so the fade-in starts from the level
				// the source actually ended at.
				currentVolume = bgmSource.volume;
				// nextBGM is null after stopBGM. In that case the clip is cleared and no fade-in
				// starts.
				if(nextBGM != null){
					startFadeIn = true;
					bgmSource.clip = Resources.Load( nextBGM, typeof(AudioClip)) as AudioClip;
					bgmSource.Play();
				}else{
					bgmSource.clip = null;
				}
				// currentBGM changes only here, after the fade-out ends. During a fade it still
				// holds the old name, and after stopBGM it becomes null.
				currentBGM = nextBGM;
			}
		}

		// The volume rises by deltaTime until it reaches 1. From the 0.5 start set in playBGM this
		// takes about half a second.
		if (startFadeIn) {
			if(currentVolume < 1){
				currentVolume += Time.deltaTime;
				bgmSource.volume = currentVolume;
			}else{
				startFadeIn = false;
			}
		}
	}

	public bool checkMineIsShard(){
		if (gMineType == combatScreen_crystalMine.mineType.SHARD)
						return true;
		return false;
	}

	/// <summary>
	/// With nothing playing yet, the clip starts at once at volume 0.5 and fades in. A call with
	/// the current name returns early. Any other name starts a fade-out, and Update loads that name
	/// once the volume reaches zero. A later call made before that replaces the pending name.
	/// </summary>
	public void playBGM(string bgm){
		nextBGM = bgm;

		if(currentBGM == null){
            startFadeIn = true;
            startFadeOut = false;
			currentBGM = bgm;
			bgmSource.volume = currentVolume = 0.5f;
			bgmSource.clip = Resources.Load( nextBGM, typeof(AudioClip)) as AudioClip;
			bgmSource.Play();
		}else{
			// nextBGM is set before this check. So repeating the current name while a fade-out is
			// pending retargets it, and the current track is reloaded after the fade.
			if(currentBGM.Equals(nextBGM)){
				return;
			}

            if (currentBGM != null)
            {
                currentVolume = bgmSource.volume;
                startFadeOut = true;
                startFadeIn = false;
            }
		}
	}

    /// <summary>
    /// Skips the fade-out and replaces the clip at once, even when it is the same name, so the
    /// track restarts at 0.5 and fades in.
    /// </summary>
    public void playDirectBGM(string bgm)
    {
        nextBGM = bgm;
        startFadeIn = true;
        startFadeOut = false;
        currentBGM = bgm;
        bgmSource.volume = currentVolume = 0.5f;
        bgmSource.clip = Resources.Load(nextBGM, typeof(AudioClip)) as AudioClip;
        bgmSource.Play();
    }

	/// <summary>
	/// Clearing nextBGM makes Update drop the clip after the fade-out. It also leaves currentBGM
	/// null, so the next playBGM starts at once.
	/// </summary>
	public void stopBGM(){
		nextBGM = null;
		currentVolume = bgmSource.volume;
		startFadeOut = true;
		startFadeIn = false;
	}

	/// <summary>
	/// Each call adds its own AudioSource, so sounds can overlap. The source is removed once the
	/// clip's length has passed. clip must not be null, because its length is read here.
	/// </summary>
	public void playSound(AudioClip clip){
		AudioSource source = transform.gameObject.AddComponent<AudioSource> ();
		source.clip = clip;
		source.Play ();

		Destroy (source, clip.length);
	}

	public void loadLocalizeFont()
	{
		// fontIsLoaded makes the three loads happen only once for the life of this object.
		if (!fontIsLoaded)
        {
			chineseFont = Resources.Load("Font/SongTi", typeof(Font)) as Font;
			englishFont = Resources.Load("Font/SourceHanSansTC-Regular", typeof(Font)) as Font;
            cs_font = Resources.Load("Font/SongTi_CS", typeof(Font)) as Font;
            fontIsLoaded = true;
		}
	}

	/// <summary>
	/// Orders combatNumber combats and eventNumber events at random and gives each a bar position.
	/// A coin flip favours a combat unless two combats just ran in a row. Otherwise an event is
	/// taken unless two events just ran in a row and combats remain. When the favoured kind has
	/// none left, the other kind is taken, so the limits on runs are not strict.
	/// </summary>
	public void sortExploreEvent(int combatNumber, int eventNumber)
	{
		int seriesB = 0;
		int seriesE = 0;
		int B = combatNumber;
		int E = eventNumber;
		int maxBE = B + E;
		// Both lists are cleared first, so zero slots leave them empty.
		gEventPercentList.Clear ();
		gEventTypeList.Clear ();
		if (maxBE == 0)
						return;

		// A single slot is placed at the midpoint, 50.
		if (maxBE == 1) {
			if (B != 0) {
				gEventTypeList.Add(1);
			} else {
				gEventTypeList.Add(2);
			}
			gEventPercentList.Add(50);
			return;
		}

		// The step is truncated to an int. With 3 combats and 2 events: (90 - 20) / 4 = 17.5,
		// which becomes 17, giving positions 20, 37, 54, 71 and 88.
		int percentSplit = (int)((EVENT_END_PERCENT - EVENT_START_PERCENT) / (maxBE - 1));
		Debug.Log ("sortExploreEvent combatNumber = " + combatNumber + " eventNumber = " + eventNumber);
		// The loop runs once per slot. Each pass takes from a count that is still above zero, so
		// neither count goes negative.
		for (int i = 0; i < maxBE; i++) {
			//check rnd
			if (GlobatData.rndValue(1,2) == 1 && seriesB < 2){
				//B front
				if (B != 0) {
					Debug.Log ("sortExploreEvent 1");
					B--;
					gEventTypeList.Add(1);
					seriesB++;
					seriesE = 0;
				} else {
					Debug.Log ("sortExploreEvent 2");
					E--;
					gEventTypeList.Add(2);
					seriesE++;
					seriesB = 0;
				}
			}else{
				//E front
				if(E != 0)
				if(seriesE < 2 || B == 0){
					Debug.Log ("sortExploreEvent 3");
					E--;
					gEventTypeList.Add(2);
					seriesE++;
					seriesB = 0;
					gEventPercentList.Add ((int)(EVENT_START_PERCENT + i * percentSplit));
					// The event branch records its position itself. continue skips the shared add
					// below, so the position is not recorded twice.
					continue;
				}
				Debug.Log ("sortExploreEvent 4");
				B--;
				gEventTypeList.Add(1);
				seriesB++;
				seriesE = 0;
			}
			gEventPercentList.Add ((int)(EVENT_START_PERCENT + i * percentSplit));
		}
	}

	//bgm
	private string currentBGM;
	private string nextBGM;
	/// <summary>
	/// Only one of the two fade flags is set at a time, because each setter clears the other.
	/// Update acts on whichever is set.
	/// </summary>
	private bool startFadeOut = false;
	private bool startFadeIn = false;
	public AudioSource bgmSource;
	/// <summary>
	/// Holds the working volume during a fade and is copied into bgmSource.volume on each fading
	/// frame.
	/// </summary>
	private float currentVolume;
    public int iapFirstPage = 0;
	public bool resetLocalizeFont = false;
	public audio_manager.BGMList combatBGM_normal;
	public audio_manager.BGMList combatBGM_boss;
	public audio_manager.BGMList combatBGM_rareboss;
	public audio_manager.BGMList combatBGM_mission;

	public bool gameGuide_RuneEnhance = false;
	public bool gameGuide_RuneEquip = false;

	//map shard
	public string mapShardDungeonKey;
	public GlobatData.HiddenStageValue mapShardValue;
	public bool newFoundHiddenStage = false;
	public Rune.RuneGameList selectedRuneID;
	public combatScreen_crystalMine.mineType gMineType;
	public combatScreen_crystalMine.mineLV gMineLV;
	public bool isBeenTransfer = false;
	public bool isFromDungeonSelect = false;
    public bool isCastForgottenTouch = false;

	//FB
	public bool FBInitDone = false;
    /// <summary>
    /// When set, the next fade-out empties the volume in a single frame. Update clears it once the
    /// fade-out finishes.
    /// </summary>
    private bool directSwitchBGM = false;

	public bool inFromStageSelect = false;
}
