/*
 * Runs one fight of the combat screen, or a crystal-mine session, against the state held in
 * GlobatData. Awake reads that state to set test data, the mission flag, music and background;
 * Start then either builds the mine panel and stops, or sets up player, enemy, buffers and skill
 * buttons. Update moves the HP bars and screen effects, while FixedUpdate runs the monster's turn
 * timer, its skill cooldowns, the critical window and a one-second rune check. A player skill is
 * played by pressing its QTE symbols in order through descreaseQteSymbols, and a monster skill
 * either opens a block window closed by blockCountDown or counts down on an icon until
 * applyMonsterSkill. Victory, loss, continue and escape write loot, HP and the monster back to
 * GlobatData, and exitCombat picks the next scene. Three pause flags share one time scale, so any
 * of them stops game time.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public partial class sceneCtl_combat : MonoBehaviour
{
	const int MAX_BUFFER_NUMBER = 3;
	/// <summary>
	/// Seconds the block button stays up: monsterAction hands it to pressBlockBtn as
	/// disappearDelay.
	/// </summary>
	const float BLOCK_ATTACK_COUNT_TIME = 0.9f;
	/// <summary>
	/// Period of skillCooldown in FixedUpdate, and also the amount each run takes off every monster
	/// cooldown, so one value keeps both in step.
	/// </summary>
	const float SKILL_COUNT_DOWN_INTERVAL = 0.5f;
	/// <summary>
	/// Length of the critical window set by displayCriticalSword; also the full span the countdown
	/// icon's fill is measured against.
	/// </summary>
	const float CRITICAL_HIT_COUNT_TIME = 3.5f;
	const float VALUE_CHANGE_DURATION = 0.5f;

	const float dodgeCameraIntensity = 0.025f;

	#region const for monster blend tree
	const int monAnimate_AttackLayer = 1;
	const int monAnimate_BeAttackedLayer = 2;

	#endregion

	#region UI class variable
	public UITexture combatBackground;
	public GameObject playerBufferContainer;

	public ParticleSystem particleMonsterDead;

	public ParticleSystem particleCrystal;
	public ParticleSystem particleCopper;
	public ParticleSystem particleSilver;
	public ParticleSystem particleGold;
	public ParticleSystem particleShard;
	public ParticleSystem particleRune;
	public ParticleSystem particleDiamon;

	#region LootTable
	public GameObject lootTable;
	public combatScreen_lootLabel lootGold;
	public combatScreen_lootLabel lootShard;
	public combatScreen_lootLabel lootRune;
	public combatScreen_lootLabel lootCrystal;
	public combatScreen_lootLabel lootDiamon;
	#endregion
	public Animator monsterAnimate;
	public Transform backGroundImage;
	#region combat UI record
	public UISprite blockSuccessShield;
	public UISprite criticalIcon;
	public UISprite criticalEffectSprite;
	/// <summary>
	/// Found in Start as the Sprite_CriticalCountDown child of criticalIcon; FixedUpdate drains its
	/// fill from 1 toward 0 while the critical window is open.
	/// </summary>
	private UISprite criticalCountDownIcon;
	#endregion
	public GameObject returnBtn;
	public GameObject infoBtn_on;
	public GameObject infoBtn_off;
	public UIButton pauseBtn;
	public GameObject monsterSkillBtn;
	public UISprite pauseLayer;
	public UISubLabel pauseText;
	#region skill description
	public GameObject skillDescriptionLayer;
	#endregion
	public GameObject[] enemyBufferBtns;
	public GameObject[] enemyDeBufferBtns;
	#region player huff container
	public GameObject[] playerBufferBtns;
	public GameObject[] playerDeBufferBtns;
	#endregion

	/// <summary>
	/// Symbol sprites in display order: refreshQteSymbols shows one per remaining digit, and Start
	/// keeps the last one's position in lastSymbolPos.
	/// </summary>
	public List<GameObject> symbols;
	public TweenAlpha symbolPanel;	//use to show when start/ hide when pause

	// monster common info
	public UISubLabel monsterName;
	public UISubLabel monsterType;
	public UISprite monsterCrystalSprite;
	public GameObject monsterContainer;
	public UITexture monsterImage;
	public UITexture monsterBreathImage;
	public UITexture monsterShadowImage;
	// monster skill button (click to display)
	public GameObject[] skillButtons;
	public GameObject[] skillNameLabel;
	private GameObject MagicBombBtn;
	/// <summary>
	/// Shown by displayQteSymbols and hidden by disableQteButton, so they are visible only while
	/// symbols are on screen.
	/// </summary>
	public GameObject[] qteButtons;
	// enemy hp label & bar
	public UISprite enemyHPBar;
	public UILabel enemyHPLabel;
	// player hp label & bar
	public UISprite playerHPBar;
	public UILabel playerHPLabel;
	#endregion

	#region hero skill button control
	public UISubLabel rune_ability_Red;
	public UISubLabel rune_ability_Green;
	public UISubLabel rune_ability_Purple;
	public UISubLabel rune_ability_White;
	public UISubLabel rune_ability_Yellow;
	public UISubLabel rune_ability_Blue;

	public UISubLabel rune_ability_Effect;
	#endregion

	// fight skill record
	private float skillCountdownCount = 0;

	#region fight var record
	public Monster enemy;
	public GameObject[] rankLabelArray;

	/// <summary>
	/// Enemy HP as the label shows it; setEnemyInfo starts both display values at the real HP.
	/// </summary>
	int enemyHpLabelDisplayNumber;
	int currentEnemyHPDisplayValue;

	public Player player;

	int playerHpLabelDisplayNumber;
	int playerDisplayHP;

	float currentDur_HP_enemy = 0;
	float currentDur_HP_player = 0;

	public Skill currentPlayerSkill;

	public Skill currentMonsterSkill;

	List<Rune.RuneGameList> warningDisplayRune = new List<Rune.RuneGameList>();

	int testMonsterImageIdx = -1;

	#region Buffer effect container
	/// <summary>
	/// Start replaces these four lists with the very lists it gives player and enemy, so a buffer
	/// added through either name is seen through both.
	/// </summary>
	public List<Buffer> enemyBuffer = new List<Buffer>();
	public List<Buffer> enemyDeBuffer = new List<Buffer>();
	public List<Buffer> playerBuffer = new List<Buffer>();
	public List<Buffer> playerDeBuffer = new List<Buffer>();

	public List<runeEffect_corpse> ghoulFoodList = new List<runeEffect_corpse>();
	public List<runeEffect_devilFetus> devilFetusList = new List<runeEffect_devilFetus>();
	#endregion

	#region combat results rune ability dispaly
	string symbolString;
	Vector3 lastSymbolPos;

	public UISubLabel ability_enemy_hitRate;
	public UISubLabel ability_enemy_dodge;
	public UISubLabel ability_enemy_critical;
	public UISubLabel ability_enemy_block;

	public UISubLabel ability_player_hitRate;
	public UISubLabel ability_player_dodge;
	public UISubLabel ability_player_critical;
	public UISubLabel ability_player_block;

	public GameObject bufferContainer_PlayerBuffer;
	public GameObject bufferContainer_PlayerDeBuffer;
	public GameObject bufferContainer_EnemyBuffer;
	public GameObject bufferContainer_EnemyDeBuffer;

	#endregion

	#region Combat Effect Block
	public GameObject continueEffectPanel;
	public TweenAlpha continueBtnContainer;
	public TweenAlpha loseTexture;
	public GameObject raiseMessagePanel;
	#endregion

	#region origin ability record
	/// <summary>
	/// Abilities as they stood when the fight began, copied in setEnemyInfo and setPlayerInfo
	/// before any buffer is added.
	/// </summary>
	float origin_enemy_hitRate;
	float origin_enemy_dodge;
	float origin_enemy_critical;
	float origin_enemy_block;
	float origin_enemy_speed;

	float origin_player_hitRate;
	float origin_player_dodge;
	float origin_player_critical;
	float origin_player_block;
	#endregion

	#region Combat result
	public GameObject combatVictoryText;
	public GameObject missionCompleteLabel;
	public GameObject combatLosePlane;
	public GameObject arenaCombatEndLabel;
	#endregion

	#endregion
	#region Combat flag
	public bool duringCombo = false;
	public bool combatFinish = false;
	public bool waterEffect = false;

	bool sflg_daze_player;
	bool sflg_daze_enemy;
	bool sflg_AncientForce_player;
	bool sflg_AncientForce_enemy;
	bool sflg_dazeStamp_player;
	bool sflg_dazeStamp_enemy;
	bool sflg_dazePowerStrength_player;
	bool sflg_dazePowerStrength_enemy;
	bool sflg_dazeCharge_player;
	bool sflg_dazeCharge_enemy;
	bool sflg_dazeEarthQuake_player;
	bool sflg_dazeEarthQuake_enemy;
	bool sflg_vine_player;
	bool sflg_vine_enemy;

	bool sflg_Cyclone_player;
	bool sflg_Cyclone_enemy;
	bool sflg_Shock_player;
	bool sflg_Shock_enemy;

	/// <summary>
	/// While true, FixedUpdate still restarts the monster timer but skips monsterAction and
	/// skillCount, so the monster takes no turns.
	/// </summary>
	bool sflg_Dig_Success = false;

	GameObject enemyDazeEffect;
	GameObject playerDazeEffect;

	public bool gFlag_HundredFist = false;
	public bool sflg_Assimilation_player = false;
	public bool gFlag_MushroomFog = false;
	int sflg_BloodSacrifice_player = 0;
	int sflg_BloodSacrifice_enemy = 0;

	public bool gFlag_BloodEye = false;
	bool sflg_Combo_enemy = false;
	bool sflg_Puzzle_player = false;
	int sflg_ShrinkRay_Player = 0;

	Rune.RuneGameList eagleEyeSkillIDPlayer;
	Rune.RuneGameList eagleEyeSkillIDEnemy;

	int lastDamage_PlayerCause = 0;
	int lastDamage_EnemyCause = 0;

	/// <summary>
	/// Set when the last QTE symbol lands: true only if the critical window was still open then; a
	/// wrong press clears it.
	/// </summary>
	bool criticalHit = false;
	bool criticalBloodEffect = false;

	#region PvP Setting
	bool PvPCombat = false;
	bool PvPCritical = false;
	bool PvPBlock = false;

	public bool waitArenaTitle = false;
	#endregion

	/// <summary>
	/// Cleared when a basic attack opens the block window, set by setPlayerBlockSuccess, and read
	/// by blockCountDown when the window closes.
	/// </summary>
	public bool playerBlockSuccess = false;
	bool enemyBlockSuccess = false;
	int skiAdjustPower = 0;

	uint RevengeBladeDamage_CausedByPlayer; //ski_rune_05 蒼刃
	uint RevengeBladeDamage_CausedByEnemy; //ski_rune_05 蒼刃

	/// <summary>
	/// Cost of the monster skill being counted and how many monster turns have counted toward it;
	/// skillCount raises the second until it reaches the first.
	/// </summary>
	uint monsterSkillTotalCost = 0;
	uint monsterSkillCurrentCost = 0;
	/// <summary>
	/// Seconds since the monster's last turn, gathered in FixedUpdate and reset on each turn.
	/// </summary>
	float monsterMoveTimer = 0;

	/// <summary>
	/// Time left in the critical window and its full length; their ratio is the countdown icon's
	/// fill.
	/// </summary>
	float currentCriticalCount = 0;
	float totalCriticalCount = 0;

	Rune.RuneGameList LastSkillIDForSpellPiercing;
	int SpellPiercingNum = 0;

	#region Monster Skill Waiting Flag
	/// <summary>
	/// monsterSkillAction is true from monsterAction starting a countdown skill until
	/// clearSkillIcon, and blocks any new monster action meanwhile; monsterNextAction is set in
	/// skillCount.
	/// </summary>
	bool monsterSkillAction = false;
	bool monsterNextAction = false;

	bool monsterScheduleSkillFlag = false;
	/// <summary>
	/// Set by applyMonsterSkill, so only the first call after a countdown starts applies the skill.
	/// </summary>
	bool monsterSkillAlreadyApply = false;

	public GameObject currentSkillBtn;
	#endregion

	/// <summary>
	/// While true, descreaseQteSymbols ignores presses in a normal fight.
	/// </summary>
	bool qteDisable = false;

	#endregion
	#region Screen Shake var
	/// <summary>
	/// Resting position of this object, taken in Start; Update shakes around it and puts it back
	/// there.
	/// </summary>
	Vector3 originPosition;
	/// <summary>
	/// shake_intensity is the radius of the random shake and drops by shake_decay each frame until
	/// it is no longer above 0.
	/// </summary>
	float shake_decay = 0;
	float shake_intensity = 0;
	#endregion

	#region narrotor effect
	/// <summary>
	/// Dodge zoom state: Start begins the zoom-in, Recovery marks the zoom-out back to scale 1.
	/// </summary>
	bool dodgeCameraStart = false;
	bool dodgeCameraRecovery = false;
	#endregion

	/// <summary>
	/// Set while the block window is open; FixedUpdate then stops the monster timer so no new turn
	/// starts.
	/// </summary>
	bool pauseMonsterActionbyBlock = false;
	#region sound effect var
	#region monster data
	/// <summary>
	/// Animator on the monster image; its speed at Start is recorded in
	/// monsterAnimateEffectNormalSpeed.
	/// </summary>
	Animator monsterAnimateEffect;
	float monsterAnimateEffectNormalSpeed;

	string monsterAttackAnimation;
	string monsterBeAttackedAnimation;
	#endregion

	#region sound setting
	// attack buffer effect sound effect (CSV[4])
	audio_manager.RuneSoundList attack_snd_player;
	// attack damge/miss sound effect
	audio_manager.RuneSoundList hit_snd_player;
	audio_manager.SoundList hit_miss_snd_player;
	audio_manager.RuneSoundList hit_snd_enemy;
	audio_manager.SoundList hit_miss_snd_enemy;
	// heal buffer effect sound effect (CSV[4])
	audio_manager.RuneSoundList heal_snd_player;
	audio_manager.RuneSoundList heal_snd_enemy;
	// buffer effect sound effect (CSV[4])
	audio_manager.RuneSoundList buffer_snd_player;
	audio_manager.RuneSoundList buffer_snd_enemy;
	// monster dead sound effect
	audio_manager.SoundList monsterDeatSound;
	#endregion

	#region Use to block others effect display
	GameObject attackParticle_Player;
	GameObject healParticle_Enemy;
	GameObject healParticle_Player;
	GameObject bufferParticle_Enemy;
	GameObject bufferParticle_Player;
	#endregion

	#region guild page script
	public sceneCtl_combatGuide guideScript;
	#endregion

	#endregion
	/// <summary>
	/// Seconds since the last specialRuneEffectChk; FixedUpdate runs the check once this passes 1.
	/// </summary>
	float specialRuneEffectCheckInterval;
	bool initDone = false;

	/// <summary>
	/// True while a basic attack waits on the block window; monsterAction returns while it is set,
	/// and blockCountDown clears it.
	/// </summary>
	bool isWaitingBlockResult;
	/// <summary>
	/// Loot the mining QTE adds: one per hitPerLoot correct presses, shard or crystal by mine type.
	/// </summary>
	int additionCrystal;
	int additionShard;

	#region pause flag
	/// <summary>
	/// Three separate reasons to pause: gameIsPause is true while any holds, so time runs again
	/// only when all three are cleared.
	/// </summary>
	bool pauseFlag_pauseBtn;
	bool pauseFlag_exitConfirm;
	bool pauseFlag_skillDescription;
	bool sem_SkillQteBtn;
	#endregion

	#region warning display flag
	bool displayedGhoulFoodWarning;
	bool displayedThornWarning;
	bool displayedCaptureWarning;
	bool displayedWebWarning;
	bool displayedMushroomFogWarning;
	bool displayedFlare;
	bool displayedSand;
	bool displayedBomb;
	bool displayedDevilFetus;
	bool displayedHeresy;
	bool displayedBloodEye;
	bool displayedSearchEnemy;
	bool displayedOutsiderTransfer;
	bool displayedGreed;
	#endregion

	#region special effect object
	GameObject gEffectHundredFist;
	GameObject effect_flare;
	GameObject effect_sand;
	GameObject effect_GoblinMine;
	public bool gambleBtnIsPressed;
	GameObject gamblerStrikePanel;
	GameObject gBloodHowlObject;
	#endregion

	/// <summary>
	/// Static, so one table is shared by every instance and reachable without one; the trailing
	/// comments give each entry's index.
	/// </summary>
	static public string[] monsterImageArray = new string[] {
		"m000半人馬"			// 0 monCnt:89
		,"m000半人馬衛哨"       // 1
		,"m002切肉高腳蛛"       // 2 monCnt:164
		,"m002灼熱蛛"           // 3
		,"m002刺蛛"             // 4
		,"m002巢蛛"             // 5
		,"m002惡劣八腳"         // 6
		,"m003亡魂之火"         // 7 monCnt:171
		,"m003惡魔之火"         // 8
		,"m004鬼鼠"             // 9 monCnt:175
		,"m006催心眼魔 "        // 10 monCnt:177
		,"m007妖鬼"             // 11 monCnt:180
		,"m007異變食屍鬼"       // 12
		,"m009人類土匪"         // 13 monCnt:192
		,"m009人類強盜"         // 14
		,"m010吞食蟲"           // 15 monCnt:299
		,"m10巨噬虐蚊"          // 16 monCnt:338
		,"m10飛襲蛭"            // 17 monCnt:350
		,"m10吸腦蛭"            // 18
		,"m011蜥蜴人"           // 19 monCnt:7032
		,"m011蜥蜴人斥候"       // 20
		,"m011蜥蜴人巫醫"       // 21
		,"m011蜥蜴人咒師"       // 22
		,"m011蜥蜴人戰士"       // 23
		,"m011蜥蜴人薩滿"       // 24
		,"m012凶暴食人妖"       // 25 monCnt:382
		,"m012食人妖"           // 26
		,"m012食人妖族長"       // 27
		,"m012寒霜食人魔"       // 28
		,"m012嗍食人妖"         // 29
		,"m013夜行巨魔"         // 30 monCnt:386
		,"m013悲鳴巨魔"         // 31
		,"m014哥布林工匠"       // 32 monCnt:579
		,"m014哥布林技師"       // 33
		,"m014哥布林隊長"       // 34
		,"m014哥布林戰爭機器"   // 35
		,"m014哥布林霸主"       // 36
		,"m015巨人"             // 37 monCnt:590
		,"m015巨人法師"         // 38
		,"m015獨眼巨人"         // 39
		,"m016戰寵災難巨豬"     // 40 monCnt:627
		,"m016戰寵狂暴野豬"     // 41
		,"m018巨大魔化蝙蝠"     // 42 monCnt:1035
		,"m018死靈蝙蝠"         // 43
		,"m019狂暴魔精"         // 44 monCnt:1043
		,"m020半獸人千夫長"     // 45 monCnt:7034
		,"m020半獸人兵長"       // 46
		,"m020半獸人戰士"       // 47
		,"m20半獸人狂戰士"      // 48
		,"m20半獸人薩滿"        // 49
		,"m20半獸人靈魂祭司"    // 50
		,"m20豺狼人"            // 51 monCnt:1307
		,"m021人面犬"           // 52 monCnt:7022
		,"m021惡熊"             // 53
		,"m21恐蜥獸"            // 54
		,"m021大汙穢禿鷹"       // 55
		,"m021巨疣猿"           // 56
		,"m021灰熊"             // 57
		,"m021蝠狒狒老大"       // 58
		,"m021冽燄獅"           // 59
		,"m021大撕肉鸚鵡"       // 60
		,"m021寄生怪幼體"       // 61
		,"m021寄生怪完全體"     // 62
		,"m021異變熊"           // 63
		,"m021巨鱷鳥"           // 64
		,"m021黑羽大鸚鵡"       // 65
		,"m021諾雷氏巨虎"       // 66
		,"m021地獄犬"           // 67
		,"m021劍齒虎"           // 68
		,"m21鷹身妖后"          // 69 monCnt:1352
		,"m022岩石魔像"         // 70 monCnt:1356
		,"m023大王食人花"       // 71 monCnt:11181
		,"m023毒葷人"           // 72
		,"m023葷群人"           // 73
		,"m023花樹精"           // 74
		,"m023樹人"             // 75
		,"m023樹妖"             // 76
		,"m023藤樹魔"           // 77
		,"m024小惡魔"           // 78 monCnt:11189
		,"m024心魔"             // 79
		,"m024古代惡魔"         // 80
		,"m024夜魔"             // 81
		,"m024苦痛刺魔"         // 82
		,"m024深淵魔物"         // 83
		,"m024惡魔"             // 84
		,"m024煉獄魔"           // 85
		,"m024夢魔"             // 86
		,"m024憎恨魔王"         // 87
		,"m024魅魔"             // 88
		,"m025毒爆行屍"         // 89 monCnt:7016
		,"m025浮腫活屍"         // 90
		,"m025惡意的腐屍"       // 91
		,"m025暴衝巨屍"         // 92
		,"m26腐臭軟泥怪"        // 93 monCnt:7023
		,"m26灰燼軟泥怪"        // 94
		,"m26沼氣軟泥怪"        // 95
		,"m26泥漿軟泥怪"        // 96
		,"m26金屬軟泥怪"        // 97
		,"m26幽光軟泥怪"        // 98
		,"m26毒瘴障軟泥怪"      // 99
		,"m26熔岩軟泥怪"        // 100
		,"m26綠藻軟泥怪"        // 101
		,"m30九頭蛇"            // 102 monCnt:11031
		,"m30奇形龍"            // 103
		,"m30偽龍"              // 104
		,"m30翼龍"              // 105
		,"m31土元素"            // 106 monCnt:11046
		,"m31水元素"            // 107
		,"m31火元素"            // 108
		,"m31光元素"            // 109
		,"m31風元素"            // 110
		,"m31闇元素"            // 111
		,"m32巨型嗜肉蝸牛"      // 112 monCnt:11196
		,"m35骷髏護衛"          // 113 monCnt:1824
		,"m35骸骨法師"          // 114
		,"m036冒險者-矮人"      // 115 monCnt:7033
		,"m036冒險者-矮人武士"  // 116
		,"m036冒險者-人類"      // 117
		,"m36冒險者-人類祭師"   // 118
		,"m036冒險者-人類騎士"  // 119
		,"m036冒險者-半獸人"    // 120
		,"m036冒險者-半獸人放逐者" // 121
		,"m036冒險者-血族半獸人" // 122
		,"m36冒險者-白精靈法師" // 123
		,"m36冒險者-精靈"       // 124
		,"m037咒怨惡鬼"         // 125 monCnt:7024
		,"m037幽靈"             // 126
		,"m037怨靈"             // 127
		,"m037惡靈"             // 128
		,"m037煉魔亡靈"         // 129
		,"m38巫妖"              // 130 monCnt:3869
		,"m38巫妖法王"          // 131
		,"m38原生魔胎"          // 132
		,"m38汙衊魔胎"          // 133
		,"m38邪惡魔寵"          // 134
		,"m38兇惡巨獸"          // 135
		,"m38花樹精女王"        // 136
		,"m38拼湊魔屍"          // 137
		,"m38嗜鼠怪魔"          // 138
		,"m38金幣怪盜"          // 139
		,"m38碎片怪盜"          // 140
		,"m38鑽石怪盜"          // 141
		,"m40魔晶突擊妖"        // 142 monCnt:7030
		,"m40魔晶異特龍"        // 143
		,"m40魔晶移行怪"        // 144
		,"m40魔晶巨蠍"          // 145
		,"m40魔晶飛禽"          // 146
		,"m40魔晶蜈蚣"          // 147
		,"m40魔晶猛奔怪"        // 148
	};

	// Use this for initialization
	void Awake()
	{
		// clear data for new combat
		GlobatData.clearGlobalCombatFlag();

		#region Combat Setting (RESET) and RUNE SKILL SETTING

		#region Image for Testing
		// Test entry: the flag is cleared first, so a later load of the scene runs a normal fight,
		// then data is reset and a test monster, level, full HP and runes are set.
		if(GlobatData.gv().TEST_FLAG_COMBAT_SCENE)
		{
			GlobatData.gv().TEST_FLAG_COMBAT_SCENE = false;
			GlobatData.gameDataInit(false);
			GlobatData.setPlayerGod(1);
			GlobatData.gv().combatBGM_normal = audio_manager.BGMList.BGM_COMBAT_NORMAL01;

			GlobatData.gv().combatEnemy = Monster.getMonsterByID(GlobatData.gv().TEST_VAR_TESTMONID, true);
			GlobatData.setPlayerLV(GlobatData.gv().TEST_VAR_TESTPLAYER_LV);
			GlobatData.gv().adventure_HP = GlobatData.playerHP();

			// reset rune
			GlobatData.setPlayerSkill((uint)1, Rune.RuneGameList.RUNE_GEM_NONE);
			GlobatData.setPlayerSkill((uint)2, Rune.RuneGameList.RUNE_GEM_NONE);
			GlobatData.setPlayerSkill((uint)3, Rune.RuneGameList.RUNE_GEM_NONE);
			GlobatData.setPlayerSkill((uint)4, Rune.RuneGameList.RUNE_GEM_NONE);
			GlobatData.setPlayerSkill((uint)5, Rune.RuneGameList.RUNE_GEM_NONE);
			GlobatData.setPlayerSkill((uint)6, Rune.RuneGameList.RUNE_GEM_NONE);

			// All six slots are emptied first; each test rune with a level above 0 is given,
			// levelled and put in its own slot, so a level of 0 leaves that slot empty.
			if(GlobatData.gv().TEST_RUNE_01_LV > 0)
			{
				GlobatData.giveRune(GlobatData.gv().TEST_RUNE_01);

				GlobatData.setRuneLv(GlobatData.gv().TEST_RUNE_01, GlobatData.gv().TEST_RUNE_01_LV);
				GlobatData.setPlayerSkill((uint)1, GlobatData.gv().TEST_RUNE_01);
			}
			if(GlobatData.gv().TEST_RUNE_02_LV > 0)
			{
				GlobatData.giveRune(GlobatData.gv().TEST_RUNE_02);
				GlobatData.setRuneLv(GlobatData.gv().TEST_RUNE_02, GlobatData.gv().TEST_RUNE_02_LV);
				GlobatData.setPlayerSkill((uint)2, GlobatData.gv().TEST_RUNE_02);
			}
			if(GlobatData.gv().TEST_RUNE_03_LV > 0)
			{
				GlobatData.giveRune(GlobatData.gv().TEST_RUNE_03);
				GlobatData.setRuneLv(GlobatData.gv().TEST_RUNE_03, GlobatData.gv().TEST_RUNE_03_LV);
				GlobatData.setPlayerSkill((uint)3, GlobatData.gv().TEST_RUNE_03);
			}
			if(GlobatData.gv().TEST_RUNE_04_LV > 0)
			{
				GlobatData.giveRune(GlobatData.gv().TEST_RUNE_04);
				GlobatData.setRuneLv(GlobatData.gv().TEST_RUNE_04, GlobatData.gv().TEST_RUNE_04_LV);
				GlobatData.setPlayerSkill((uint)4, GlobatData.gv().TEST_RUNE_04);
			}
			if(GlobatData.gv().TEST_RUNE_05_LV > 0)
			{
				GlobatData.giveRune(GlobatData.gv().TEST_RUNE_05);
				GlobatData.setRuneLv(GlobatData.gv().TEST_RUNE_05, GlobatData.gv().TEST_RUNE_05_LV);
				GlobatData.setPlayerSkill((uint)5, GlobatData.gv().TEST_RUNE_05);
			}
			if(GlobatData.gv().TEST_RUNE_06_LV > 0)
			{
				GlobatData.giveRune(GlobatData.gv().TEST_RUNE_06);
				GlobatData.setRuneLv(GlobatData.gv().TEST_RUNE_06, GlobatData.gv().TEST_RUNE_06_LV);
				GlobatData.setPlayerSkill((uint)6, GlobatData.gv().TEST_RUNE_06);
			}
		}
		#endregion

		#region Mission Check
		// The fight completes the mission only against its target monster, in its stage, while it
		// is on going, and never in an arena or summoned fight; the flag picks the music here and
		// is read again in combatVictory.
		Mission toDoMission = GlobatData.getGlobalMission();
		if (GlobatData.gv().combatEnemy != null
			&& GlobatData.gv().combatEnemy.ID == toDoMission.targetMonster
			&& toDoMission.progress == Mission.MissionProgress.MP_ON_GOING
			&& toDoMission.location == GlobatData.gv().selectedStage
			&& !GlobatData.gv().isArenaFight
			&& !GlobatData.gv().isSummonCombat)
		{
			gMissionCompleteFlag = true;
		}
		#endregion

		#endregion

		#region BGM Start
		// The first matching case wins: a raise opens its message paused by the exit-confirm flag
		// and starts no music here, a mine plays the dungeon theme, then mission, boss (also after
		// a boss fight), rare monster and rare boss themes, else the normal one.
		if(GlobatData.gv().isRaiseCombat)
		{
			pauseByExitConfirm(true);
			raiseMessagePanel.SetActive(true);
		}
		else if(GlobatData.gv().isMineCombat)
		{
			audio_manager.playBGM(audio_manager.BGMList.BGM_DUNGEON_EXPLORE);
		}
		else if(gMissionCompleteFlag)
			audio_manager.playCombatMissionBGM();
		else if(GlobatData.gv().isBossFight || GlobatData.gv().lastCombatIsBoss)
			audio_manager.playCombatBossBGM();
		else if(GlobatData.gv().isRareMonsterCombat)
			audio_manager.playCombatMissionBGM();
		else if(GlobatData.gv().isRareBossCombat)
			audio_manager.playCombatRareBossBGM();
		else
			audio_manager.playCombatNormalBGM();
		#endregion

		#region Background Setting
		string bgName;
		// Arena and lucky chest fights use fixed backgrounds and drop the buffer the run carried,
		// so addStillBuffer gives the player none; other fights use the stage's dungeon
		// background, or the bar when the stage has none.
		if( GlobatData.gv().isArenaFight )
		{
			bgName = DungeonList.getCombatBackground(DungeonList.combatBackgroundID.COMBAT_BG_ARENA);

			GlobatData.gv().adventureStillBuffer = Rune.RuneGameList.RUNE_GEM_NONE;
			GlobatData.gv().gStillBuffer_runeS_Bless = 0;
		}
		else if ( GlobatData.gv().isLuckyChestFight )
		{
			bgName = DungeonList.getCombatBackground(DungeonList.combatBackgroundID.COMBAT_BG_BAR);

			GlobatData.gv().adventureStillBuffer = Rune.RuneGameList.RUNE_GEM_NONE;
			GlobatData.gv().gStillBuffer_runeS_Bless = 0;
		}
		else
		{
			DungeonList aDungeon = DungeonList.getDungeon(GlobatData.gv().selectedStage);
			if(aDungeon == null)
			{
				bgName = DungeonList.getCombatBackground(DungeonList.combatBackgroundID.COMBAT_BG_BAR);
			}
			else
				bgName = DungeonList.getCombatBackground(aDungeon.backgroundID);
		}
		Debug.Log("combatBgName = " + bgName);

		// Resources.Load returns null for a missing name, which leaves the background without a
		// texture.
		combatBackground.mainTexture = (Texture2D)Resources.Load("Screen_Combat/combatBackground/" + bgName, typeof(Texture2D));
		#endregion
	}
	[HideInInspector]
	public GameObject gRoot;
	// Use this for initialization
	void Start()
	{
		// Parent under which monsterAction adds each block panel.
		gRoot = GameObject.Find("UI Root");

		// Mining: skill buttons, monster info and both ability panels are hidden and the mine
		// panel is added; Start returns before any fight state is built, and Update and
		// FixedUpdate return early for the whole session.
		if(GlobatData.gv().isMineCombat)
		{
			foreach(GameObject g in skillButtons)
				g.SetActive(false);

			lastSymbolPos = symbols[symbols.Count-1].transform.localPosition;
			monsterName.gameObject.SetActive(false);
			monsterType.gameObject.SetActive(false);
			monsterCrystalSprite.gameObject.SetActive(false);
			ability_enemy_block.transform.parent.parent.gameObject.SetActive(false);
			ability_player_block.transform.parent.parent.parent.gameObject.SetActive(false);

			returnBtn.transform.parent.gameObject.SetActive(false);
			GameObject uiRoot = GameObject.Find("UI Root");
			string path = "Prefabs/Panel_CrystalMine";
			GameObject panelObject = (GameObject)Resources.Load(path);
			gMineObject = NGUITools.AddChild(uiRoot, panelObject);

			gMineObject.GetComponent<combatScreen_crystalMine>().countDownBar = enemyHPBar;
			gMineObject.GetComponent<combatScreen_crystalMine>().countDownLabel = enemyHPLabel;
			// The second setupParameter value depends on level and type: shard mines get 3 at LV2,
			// 2 at LV3 and 4 otherwise, crystal mines one less in each case, e.g. a LV3 crystal
			// mine gets 1.
			if(GlobatData.gv().checkMineIsShard())
			{
				if(GlobatData.gv().gMineLV == combatScreen_crystalMine.mineLV.MINE_LV2)
					gMineObject.GetComponent<combatScreen_crystalMine>().setupParameter(1.0f, 3);
				else if(GlobatData.gv().gMineLV == combatScreen_crystalMine.mineLV.MINE_LV3)
					gMineObject.GetComponent<combatScreen_crystalMine>().setupParameter(1.0f, 2);
				else
					gMineObject.GetComponent<combatScreen_crystalMine>().setupParameter(1.0f, 4);
			}
			else
			{
				if(GlobatData.gv().gMineLV == combatScreen_crystalMine.mineLV.MINE_LV2)
					gMineObject.GetComponent<combatScreen_crystalMine>().setupParameter(1.0f, 2);
				else if(GlobatData.gv().gMineLV == combatScreen_crystalMine.mineLV.MINE_LV3)
					gMineObject.GetComponent<combatScreen_crystalMine>().setupParameter(1.0f, 1);
				else
					gMineObject.GetComponent<combatScreen_crystalMine>().setupParameter(1.0f, 3);
			}
			
			// A crystal mine shows its colour: the switch picks the loot sprite index 1 to 6 and
			// the particle material; a type outside the switch keeps red and index 1.
			if(!GlobatData.gv().checkMineIsShard())
			{
				string materialPath = "Particle/Material/Crystal_Red";
				int idx = 1;
				switch(GlobatData.gv().gMineType)
				{
				case combatScreen_crystalMine.mineType.MINE_CRYSTAL_RED:
					idx = 1;
					materialPath = "Particle/Material/Crystal_Red";
					break;
				case combatScreen_crystalMine.mineType.MINE_CRYSTAL_GREEN:
					idx = 2;
					materialPath = "Particle/Material/Crystal_Green";
					break;
				case combatScreen_crystalMine.mineType.MINE_CRYSTAL_PURPLE:
					idx = 3;
					materialPath = "Particle/Material/Crystal_Purple";
					break;
				case combatScreen_crystalMine.mineType.MINE_CRYSTAL_WHITE:
					idx = 4;
					materialPath = "Particle/Material/Crystal_White";
					break;
				case combatScreen_crystalMine.mineType.MINE_CRYSTAL_YELLOW:
					idx = 5;
					materialPath = "Particle/Material/Crystal_Yellow";
					break;
				case combatScreen_crystalMine.mineType.MINE_CRYSTAL_BLUE:
					idx = 6;
					materialPath = "Particle/Material/Crystal_Blue";
					break;
				}
				lootCrystal.setCrystalSprite(idx);
				Material material = (Material)Resources.Load(materialPath);
				particleCrystal.renderer.material = material;
			}

			// Everything below builds the normal fight and is skipped for mining.
			return;
		}



		#region Screen Shake Var
		originPosition = transform.position;
		#endregion

		#region combat UI record
		// Looked up by name under criticalIcon, so that child must exist when the scene starts.
		criticalCountDownIcon = criticalIcon.transform.FindChild("Sprite_CriticalCountDown").GetComponent<UISprite>();
		#endregion

		#region fight var record
		enemy = GlobatData.gv().combatEnemy;
		player = new Player();
		player.buf = new List<Buffer>();
		player.debuf = new List<Buffer>();
		// Fresh lists for both sides each fight; the scene fields point at the same lists as
		// player and enemy.
		playerBuffer = player.buf;
		playerDeBuffer = player.debuf;

		enemy.buf = new List<Buffer>();
		enemy.debuf = new List<Buffer>();
		enemyBuffer = enemy.buf;
		enemyDeBuffer = enemy.debuf;

		monsterName.setTextContent(enemy.name);
		// A crystallied monster's name is drawn in dark red.
		if(enemy.spType == Monster.SpecialMonster.MON_SP_CRYSTALLIED)
			monsterName.GetComponent<UILabel>().color = new Color32(110, 0, 0, 255);

		// The rank value is used as an index, so rankLabelArray needs an entry for every rank.
		rankLabelArray[(int)enemy.rank].SetActive(true);
		monsterType.setTextContent(Monster.getMonsterTypeString(enemy.Type));
		monsterCrystalSprite.spriteName = Monster.getMonsterCrystalString(enemy.crystalType);
		setEnemyInfo();
		setPlayerInfo();
		#endregion

		// add still buffer to player/enemy before combat start
		addStillBuffer();

		// The same position is recorded on the mining path, so lastSymbolPos is set either way.
		lastSymbolPos = symbols[symbols.Count-1].transform.localPosition;

		#region sound effect objective init
		//monster defalut animation speed record
		monsterAnimateEffect = monsterImage.transform.gameObject.GetComponent<Animator>();
		monsterAnimateEffect.StopPlayback();			// 1st: stop play
		// record 2nd: monster default speed
		monsterAnimateEffectNormalSpeed = monsterAnimateEffect.speed;
		#endregion

		// Buffer timers tick once a second, first one second after Start; Invoke runs on scaled
		// time, and stopAllItemForExitCombat cancels it.
		InvokeRepeating("check_DUR_Buffer", 1, 1.0f);
	}

	/// <summary>
	/// The mine panel added in Start; descreaseQteSymbols reads and raises its hit count.
	/// </summary>
	GameObject gMineObject;
	bool gMissionCompleteFlag = false;		//add record for playing different BGM
	// Update is called once per frame
	void Update()
	{
		// Paused: HP bars and screen effects freeze with the rest of the fight.
		if(gameIsPause())
			return;

		// A mine has no HP bars, shake or zoom.
		if(GlobatData.gv().isMineCombat)
			return;

		updateHPBar();

		#region shake character / shake cavas / zoom narrator
		// Shake: each frame moves to a random point within shake_intensity of originPosition and
		// lowers it by shake_decay; once done, the position snaps back unless the dodge zoom is
		// running.
		if (shake_intensity > 0)
		{
			transform.position = originPosition + UnityEngine.Random.insideUnitSphere * shake_intensity;
			shake_intensity -= shake_decay;
		}
		else if(!dodgeCameraStart)
		{
			transform.position = originPosition;
		}

		if(dodgeCameraStart)
		{
			if(dodgeCameraRecovery)
			{
				backGroundImage.localScale = new Vector3(backGroundImage.localScale.x - 0.01f,
				                                         backGroundImage.localScale.y - 0.01f,
				                                         backGroundImage.localScale.z);
				if (backGroundImage.localScale.x <= 1)
				{
					backGroundImage.localScale = new Vector3(1, 1, 1);
					dodgeCameraRecovery = false;
					dodgeCameraStart = false;
				}
			}
			else
			{
				// The dodge sound plays once at the start of the zoom, then is set to no_sound so
				// later frames don't repeat it.
				if(hit_miss_snd_enemy == audio_manager.SoundList.combat_dodge)
				{
					audio_manager.playUISoundClip(hit_miss_snd_enemy);
					hit_miss_snd_enemy = audio_manager.SoundList.no_sound;
				}
				backGroundImage.localScale = new Vector3(backGroundImage.localScale.x + 0.01f,
				                                         backGroundImage.localScale.y + 0.01f,
				                                         backGroundImage.localScale.z);
				// Each frame adds 0.01, so from scale 1 it takes about 10 frames to reach 1.1 and
				// about 10 more back; the return clamps to exactly 1 and ends the zoom.
				if (backGroundImage.localScale.x >= 1.1)
				{
					dodgeCameraRecovery = true;
				}
			}
		}
		#endregion
	}

	// Update is called once per 1/60s
	void FixedUpdate()
	{
		if(gameIsPause())
			return;

		#region mining
		if(GlobatData.gv().isMineCombat)
		{
			return;
		}
		#endregion

		if(combatFinish)
			return;

		if(waitArenaTitle)
			return;

		// The monster acts every enemy.speed seconds, capped at 2, so a speed of 3.5 still acts
		// every 2 s, while a speed of 1 acts every second; the timer stops during a block window.
		if(!pauseMonsterActionbyBlock)
		{
			monsterMoveTimer += Time.deltaTime;
			float monsterMoveTime = enemy.speed;
			if(monsterMoveTime > 2)
				monsterMoveTime = 2;
			if(monsterMoveTimer >= monsterMoveTime)
			{
				// A successful dig stops the monster from acting, but the timer still restarts.
				if(!sflg_Dig_Success)
				{
					monsterAction();
					skillCount();
				}
				
				monsterMoveTimer = 0;
			}
		}
		//~ skill count down
		skillCountdownCount += Time.deltaTime;
		// Monster cooldowns fall in 0.5 s steps: a cooldown of 1.2 goes 0.7, 0.2, then below 0 on
		// the third step, 1.5 s after it started.
		if(skillCountdownCount >= SKILL_COUNT_DOWN_INTERVAL)
		{
			skillCountdownCount = 0;
			skillCooldown();
		}

		// Critical window: the fill is time left over full time, e.g. 1.75 of 3.5 s shows half;
		// reaching 0 closes the window.
		if(currentCriticalCount > 0)
		{
			currentCriticalCount -= Time.deltaTime;
			criticalCountDownIcon.fillAmount = Mathf.Lerp(0, 1, currentCriticalCount/totalCriticalCount);
			if(currentCriticalCount <= 0)
			{
				criticalCountDown();
			}
		}

		#region special rune effect
		// The special rune check runs about once a second of game time.
		specialRuneEffectCheckInterval += Time.deltaTime;
		if(specialRuneEffectCheckInterval > 1.0f)
		{
			specialRuneEffectCheckInterval = 0;
			specialRuneEffectChk();
		}

		#endregion
	}

	#region Mining
	public void startMine()
	{
		// The loop runs 999 times, i from 999 down to 1, adding one digit from rndValue(1, 6) each
		// time.
		string symbol = string.Empty;
		for(uint i=999; i>0; i--)
		{
			uint digit = (uint)GlobatData.rndValue(1, 6);
			symbol = symbol + digit;
		}

		// The skill buttons are reset first; displayQteSymbols then shows the symbols and disables
		// those buttons again.
		displaySkillBtn();
		displayQteSymbols(symbol);
	}
	public void endMine()
	{		
		displaySkillBtn();
	}
	#endregion

	#region Pause
	public bool gameIsPause()
	{
		// Each flag is cleared only by its own method, so one reason ending does not unpause
		// another.
		return pauseFlag_pauseBtn || pauseFlag_exitConfirm || pauseFlag_skillDescription;
	}

	/// <summary>
	/// A pause stops game time, so Invoke timers, tweens and countdowns wait with it.
	/// </summary>
	void setPauseTimeScale()
	{
		Time.timeScale = gameIsPause() ? 0f : 1f;
	}

	public void pauseByPauseBtn(bool isPause)
	{
		// The pause layer and text follow the flag; the symbols return on unpause only during a
		// combo.
		pauseFlag_pauseBtn = isPause;
		pauseLayer.gameObject.SetActive(isPause);
		pauseText.gameObject.SetActive(isPause);
		// The symbols are hidden while paused, so they can't be read ahead.
		if(isPause)
			symbolPanel.PlayReverse();
		else if(duringCombo)
			symbolPanel.PlayForward();
		setPauseTimeScale();
	}

	public void pauseByExitConfirm(bool isPause)
	{
		// Awake calls this with true for a raise, so that fight starts paused until the raise
		// message clears it.
		pauseFlag_exitConfirm = isPause;
		setPauseTimeScale();
	}
	#endregion

	#region Skill Description
	public void displaySkillDescription(Skill skill, Buffer buf, bool isPlayerSkill)
	{
		// The layer's children are found by name on each call.
		UITexture btnTexture = skillDescriptionLayer.transform.FindChild("Texture_Runeicon").GetComponent<UITexture>();
		UILabel skillNameLabel = skillDescriptionLayer.transform.FindChild("Label_RuneName").GetComponent<UILabel>();
		UILabel skillDescriptionLabel = skillDescriptionLayer.transform.FindChild("Label_Description").GetComponent<UILabel>();
		Transform costSpriteObject = skillDescriptionLayer.transform.FindChild("Sprite_Cost");
		Transform coolDownSpriteObject = skillDescriptionLayer.transform.FindChild("Sprite_Cooldown");

		// With a skill the rune's enhanced data at the skill's level is shown; with skill null,
		// buf must be given and its icon, name and description are shown instead.
		if(skill != null){
			Rune tempRune = Rune.getEnhancedRune(skill.r1, skill.r1Lv);
			btnTexture.mainTexture = (Texture2D)Resources.Load(GlobatData.getRuneCollectImage(skill.r1), typeof(Texture2D));
			skillNameLabel.text = tempRune.name;
			skillDescriptionLabel.text = Rune.runeDescription(skill.r1, skill.r1Lv, false);
			costSpriteObject.FindChild("Label_Cost").GetComponent<UILabel>().text = tempRune.cost.ToString();
			// Cooldown is shown with one decimal, e.g. 2.5.
			coolDownSpriteObject.FindChild("Label_Cooldown").GetComponent<UILabel>().text = skill.coolDownTotal.ToString("F1");
			// Cost and cooldown belong to a skill; the player's also shows its crystal abilities.
			costSpriteObject.gameObject.SetActive(true);
			coolDownSpriteObject.gameObject.SetActive(true);
			// The crystal ability row shows only for the player's own skills.
			rune_ability_Effect.gameObject.SetActive(isPlayerSkill);
			if(isPlayerSkill){
				rune_ability_Red.setTextContent(skill.ability_red.ToString() + "%");
				rune_ability_Green.setTextContent(skill.ability_green.ToString() + "%");
				rune_ability_Purple.setTextContent(skill.ability_purple.ToString() + "%");
				rune_ability_White.setTextContent(skill.ability_white.ToString() + "%");
				rune_ability_Yellow.setTextContent(skill.ability_yellow.ToString() + "%");
				rune_ability_Blue.setTextContent(skill.ability_blue.ToString() + "%");
			}
		}
		else{
			btnTexture.mainTexture = (Texture2D)Resources.Load(GlobatData.getRuneCollectImage(buf.ID), typeof(Texture2D));
			skillNameLabel.text = buf.name;
			skillDescriptionLabel.text = buf.Description;
			costSpriteObject.gameObject.SetActive(false);
			coolDownSpriteObject.gameObject.SetActive(false);
			rune_ability_Effect.gameObject.SetActive(false);
		}

		// Opening the description pauses the fight until hideSkillDescription.
		skillDescriptionLayer.SetActive(true);
		pauseFlag_skillDescription = true;
		setPauseTimeScale();
	}

	public void hideSkillDescription()
	{
		skillDescriptionLayer.SetActive(false);
		pauseFlag_skillDescription = false;
		setPauseTimeScale();
	}
	#endregion

	#region Combat Info
	private void setEnemyInfo()
	{
		// Every fight starts the monster at full HP; a raise goes on from the HP the lost fight left.
		enemy.hp = GlobatData.gv().isRaiseCombat ? GlobatData.gv().lastEmenyHP : enemy.maxHp;

		origin_enemy_hitRate = enemy.hitRate;
		origin_enemy_dodge = enemy.dodge;
		origin_enemy_critical = enemy.critical;
		origin_enemy_block = enemy.blocking;
		origin_enemy_speed = enemy.speed;

		// Both display values and the label start at the current HP, e.g. 120/300; the label shows
		// whole numbers.
		enemyHpLabelDisplayNumber = (int)enemy.hp;
		currentEnemyHPDisplayValue = (int)enemy.hp;
		enemyHPLabel.text = enemyHpLabelDisplayNumber + "/" + (int)enemy.maxHp;
		enemyHPBar.fillAmount = 1f;

		ability_enemy_hitRate.setTextContent(enemy.hitRate.ToString());
		ability_enemy_dodge.setTextContent(enemy.dodge.ToString());
		ability_enemy_critical.setTextContent(enemy.critical.ToString());
		ability_enemy_block.setTextContent(enemy.blocking.ToString());

		// The same texture is used for the image and the breath layer, both sized to it, and feeds
		// setMonsterShadow.
		Texture2D img = (Texture2D)Resources.Load(GlobatData.getMonsterImage(enemy), typeof(Texture2D));
		monsterImage.mainTexture = img;
		monsterBreathImage.mainTexture = img;
		monsterImage.SetDimensions(img.width, img.height);
		monsterBreathImage.SetDimensions(img.width, img.height);
		setMonsterShadow(img);

		monsterSkillBtn.SetActive(false);

		hit_snd_enemy = audio_manager.RuneSoundList.hit_bite;
		hit_miss_snd_enemy = audio_manager.SoundList.no_sound;
		// Normal-rank monsters use the small death sound, every other rank the large one.
		monsterDeatSound = enemy.rank == Monster.MonsterRank.MON_RANK_NORMAL ? audio_manager.SoundList.effect_combat_monster_dead_small : audio_manager.SoundList.effect_combat_monster_dead_large;
	}

	private void setPlayerInfo()
	{
		player.level = GlobatData.playerLV();
		player.maxHp = GlobatData.playerHP();
		// HP is the run's adventure_HP, so damage carries between fights; the label shows it
		// against playerHP().
		player.hp = GlobatData.gv().adventure_HP;
		player.hitRate = GlobatData.playerHitRate();
		player.critical = GlobatData.playerCritical();
		player.dodge = GlobatData.playerDodge();
		player.blocking = GlobatData.playerBlocking();
		// The god's colour is the player's crystal type; -1 (no god) gives no element bonus.
		player.crystalType = (GlobatData.crystalType)GlobatData.getPlayerGod();

		origin_player_hitRate = player.hitRate;
		origin_player_dodge = player.dodge;
		origin_player_critical = player.critical;
		origin_player_block = player.blocking;

		playerDisplayHP = (int)player.hp;
		playerHpLabelDisplayNumber = (int)player.hp;
		playerHPLabel.text = playerHpLabelDisplayNumber + "/" + (int)player.maxHp;
		playerHPBar.fillAmount = player.hp / player.maxHp;

		ability_player_hitRate.setTextContent(player.hitRate.ToString());
		ability_player_dodge.setTextContent(player.dodge.ToString());
		ability_player_critical.setTextContent(player.critical.ToString());
		ability_player_block.setTextContent(player.blocking.ToString());

		player.skill01 = Skill.composePlayerSkill(GlobatData.getPlayerSkill(1));
		player.skill02 = Skill.composePlayerSkill(GlobatData.getPlayerSkill(2));
		player.skill03 = Skill.composePlayerSkill(GlobatData.getPlayerSkill(3));
		player.skill04 = Skill.composePlayerSkill(GlobatData.getPlayerSkill(4));
		player.skill05 = Skill.composePlayerSkill(GlobatData.getPlayerSkill(5));
		player.skill06 = Skill.composePlayerSkill(GlobatData.getPlayerSkill(6));

		// One button per slot; an empty slot hides its button.
		Skill[] skills = getPlayerAllSkill();
		// Buttons are matched to getPlayerAllSkill by index, so there must not be more buttons
		// than the array it returns.
		for(int i = 0; i < skillButtons.Length; i++)
		{
			pressSkillBtn btn = skillButtons[i].GetComponent<pressSkillBtn>();
			// playerSkill is set even when null, so a hidden button keeps no skill from before.
			btn.playerSkill = skills[i];
			if(skills[i] == null){
				skillButtons[i].SetActive(false);
				continue;
			}
			btn.normalImage = (Texture2D)Resources.Load(GlobatData.getRuneImage(skills[i].r1), typeof(Texture2D));
			btn.pressedImage = (Texture2D)Resources.Load(GlobatData.getRunePressedImage(skills[i].r1), typeof(Texture2D));
			skillButtons[i].transform.FindChild("btnTexture").GetComponent<UITexture>().mainTexture = btn.normalImage;
			skillButtons[i].transform.FindChild("Label_SkillName").GetComponent<UILabel>().text = Rune.getBaseRune(skills[i].r1).name;
		}

		hit_snd_player = audio_manager.RuneSoundList.hit_dagger;
		hit_miss_snd_player = audio_manager.SoundList.combat_dodge;
		// The fight opens on the skill buttons, with no symbols shown.
		displaySkillBtn();
	}

	/// <summary>
	/// Still buffers last the whole fight: the monster's own trait, and the one the player carries
	/// from the adventure.
	/// </summary>
	private void addStillBuffer()
	{
		if(enemy.stillBuffer != Rune.RuneGameList.RUNE_GEM_NONE)
		{
			// The monster's own buffer keeps its level; the one carried from the run always uses
			// level 1.
			addBuffer(Buffer.setStillBufferParameter(enemy.stillBuffer, enemy.stillBufferLv), enemy);
		}
		if(GlobatData.gv().adventureStillBuffer != Rune.RuneGameList.RUNE_GEM_NONE)
		{
			addBuffer(Buffer.setStillBufferParameter(GlobatData.gv().adventureStillBuffer, 1), player);
		}
	}
	#endregion

	#region Skill Button & QTE
	public void enableSkillButton()
	{
		foreach(GameObject g in skillButtons)
			g.GetComponent<UIButton>().isEnabled = true;
	}

	public void disableSkillButton()
	{
		foreach(GameObject g in skillButtons)
			g.GetComponent<UIButton>().isEnabled = false;
	}

	/// <summary>
	/// Back to the skill buttons: the symbols and QTE buttons are cleared.
	/// </summary>
	private void displaySkillBtn()
	{
		// Clearing the string first makes refreshQteSymbols hide every symbol sprite.
		disableQteButton();
		symbolPanel.PlayReverse();
		enableSkillButton();
	}

	private void disableQteButton()
	{
		symbolString = string.Empty;
		refreshQteSymbols();
		foreach(GameObject g in qteButtons)
			g.SetActive(false);
	}

	/// <summary>
	/// One symbol sprite per remaining digit, as far as there are symbol sprites.
	/// </summary>
	void refreshQteSymbols()
	{
		for(int i = 0; i < symbols.Count; i++)
		{
			// Sprite names are symbol0 plus the digit, e.g. 3 gives symbol03; digits past
			// symbols.Count stay hidden until earlier ones are consumed and the rest shift
			// forward.
			bool show = i < symbolString.Length;
			symbols[i].SetActive(show);
			if(show)
				symbols[i].GetComponent<UISprite>().spriteName = "symbol0" + symbolString[i];
		}
	}

	public void displayQteSymbols(string digits)
	{
		// The string is the whole sequence to press; descreaseQteSymbols removes its first digit
		// on each right press.
		symbolString = digits;
		refreshQteSymbols();
		symbolPanel.PlayForward();
		disableSkillButton();
		foreach(GameObject g in qteButtons)
			g.SetActive(true);
	}

	/// <summary>
	/// The player pressed QTE button btnNum. The right colour consumes the first symbol and the
	/// last one resolves the skill; a wrong colour fails the skill, which still goes on cooldown.
	/// </summary>
	public void descreaseQteSymbols(int btnNum)
	{
		// A press while paused or with no symbols left does nothing.
		if(gameIsPause() || symbolString == null || symbolString.Length == 0)
			return;

		// The first digit is compared with the button number, e.g. symbol '4' matches btnNum 4.
		bool isCorrect = (symbolString[0] - '0') == btnNum;

		// Mining: every right press counts toward the loot, a wrong one is only a miss.
		if(GlobatData.gv().isMineCombat)
		{
			// A wrong press in a mine only plays the miss sound and keeps the symbol.
			if(!isCorrect){
				audio_manager.playUISoundClip(audio_manager.SoundList.rune_symbol_btn_incorrect);
				return;
			}
			symbolString = symbolString.Substring(1);
			refreshQteSymbols();
			combatScreen_crystalMine mine = gMineObject.GetComponent<combatScreen_crystalMine>();
			mine.hitCount++;
			// With hitPerLoot 3, hits 3, 6 and 9 each add one shard or crystal and play the big
			// sound; other hits play the normal one.
			if(mine.hitCount % mine.hitPerLoot == 0){
				if(GlobatData.gv().checkMineIsShard())
					additionShard++;
				else
					additionCrystal++;
				audio_manager.playUISoundClip(audio_manager.SoundList.crystal_shard_hit_big);
			}
			else
				audio_manager.playUISoundClip(audio_manager.SoundList.crystal_shard_hit_normal);
			return;
		}

		// In a fight a press counts only during a combo, and not when dazed, QTE-disabled or
		// finished.
		if(combatFinish || qteDisable || checkPlayerDazeFlag() || !duringCombo)
			return;

		// QTE buffers see every counted press, right or wrong, before the symbol is consumed.
		check_QTE_Buffer(player, enemy, currentPlayerSkill, isCorrect);

		if(isCorrect)
		{
			audio_manager.playUISoundClip(audio_manager.SoundList.rune_symbol_btn);
			symbolString = symbolString.Substring(1);
			refreshQteSymbols();
			// Symbols left: wait for the next press, with no cooldown yet.
			if(symbolString.Length > 0)
				return;
			// The critical window is still open when the last symbol lands.
			criticalHit = currentCriticalCount > 0;
			// sendApplySkillMessage's result decides whether the skill's effect coroutine starts.
			if(sendApplySkillMessage(currentPlayerSkill))
				StartCoroutine(applySkillEffect(currentPlayerSkill, player, enemy));
		}
		else
		{
			audio_manager.playUISoundClip(audio_manager.SoundList.rune_symbol_btn_incorrect);
			displayNormalMessage(fillRuneNameInString(Localization.Get("Combat_MessageQTEFail"), currentPlayerSkill.r1));
			criticalHit = false;
		}

		// Both the last right press and a wrong one close the critical window and record the skill
		// for Spell Piercing.
		currentCriticalCount = 0;
		criticalIcon.gameObject.SetActive(false);
		LastSkillIDForSpellPiercing = currentPlayerSkill.r1;

		// The skill goes on cooldown either way; Snatch Weapon lengthens an attack's.
		currentPlayerSkill.coolDownTotalTemp = currentPlayerSkill.coolDownTotal;
		// Snatch Weapon on the enemy lengthens an attack rune's cooldown by its power, e.g. 4 with
		// power 2 gives 6; other runes keep 4.
		Buffer snatch = Buffer.getBuffer(enemy, Rune.RuneGameList.RUNE_MON_BUFFER_AAP_SNATCH_WEAPON);
		if(snatch != null && Rune.runeIsAttackGroup(currentPlayerSkill.r1))
			currentPlayerSkill.coolDownTotalTemp += snatch.power;
		currentPlayerSkill.coolDownCurrent = currentPlayerSkill.coolDownTotalTemp;
		// The button greys out and pressSkillBtn counts its cooldown.
		currentSkillBtn.transform.FindChild("btnTexture").GetComponent<UITexture>().color = Color.gray;
		currentSkillBtn.GetComponent<pressSkillBtn>().coolDownCount();

		// Back to the skill buttons and out of the combo, whether the skill landed or failed.
		displaySkillBtn();
		setDuringCombo(false);
	}

	public void setDuringCombo(bool sw)
	{
		// The return button shows only during a combo.
		duringCombo = sw;
		returnBtn.SetActive(sw);
	}

	/// <summary>
	/// The return button: give up the symbols of the current skill without using it.
	/// </summary>
	private void returnBtnClick()
	{
		// Unlike finishing or failing the symbols, giving up starts no cooldown.
		if(!duringCombo)
			return;
		audio_manager.playUISoundClip(audio_manager.SoundList.UI_skill_button_cancel);
		currentCriticalCount = 0;
		criticalIcon.gameObject.SetActive(false);
		displaySkillBtn();
		setDuringCombo(false);
	}
	#endregion

	#region Critical
	public bool criticalHappen(Player p)
	{
		if(GlobatData.gv().TEST_FLAG_CRITICAL_TEST)
			return true;
		// The test flag forces a critical; otherwise the roll from rndValue(1, 100) must not
		// exceed the rate, e.g. critical 25 happens on rolls of 25 or less.
		return GlobatData.rndValue(1, 100) <= p.critical;
	}

	/// <summary>
	/// Opens the critical window: a skill whose symbols are all pressed before it closes hits
	/// twice as hard.
	/// </summary>
	public void displayCriticalSword()
	{
		criticalIcon.gameObject.SetActive(true);
		criticalEffectSprite.gameObject.SetActive(true);
		// Current and full time start equal, so the icon begins full.
		currentCriticalCount = CRITICAL_HIT_COUNT_TIME;
		totalCriticalCount = CRITICAL_HIT_COUNT_TIME;
		criticalCountDownIcon.fillAmount = 1;
		audio_manager.playUISoundClip(audio_manager.SoundList.combat_btn_critical_appear);
	}

	private void criticalCountDown()
	{
		// Also called when the fight stops, so it works with no window open.
		currentCriticalCount = 0;
		criticalIcon.gameObject.SetActive(false);
		criticalEffectSprite.gameObject.SetActive(false);
	}
	#endregion

	#region Monster Action
	/// <summary>
	/// The monster's turn: its AI picks a skill. The basic attack opens the block window; any
	/// other skill starts its countdown on the monster-skill icon, which the player may interrupt.
	/// </summary>
	private void monsterAction()
	{
		// No new action while the enemy is dazed, a skill is counting down or a block is pending.
		if(checkEnemyDazeFlag() || monsterSkillAction || isWaitingBlockResult)
			return;

		Skill skill = Monster.monsterAI(enemy, player);
		if(skill == null)
			return;

		currentMonsterSkill = skill;

		// Only skill01 with an attack rune uses the block window; the monster's timer stops until
		// blockCountDown.
		if(skill == enemy.skill01 && Rune.runeIsAttackGroup(skill.r1))
		{
			isWaitingBlockResult = true;
			pauseMonsterActionbyBlock = true;
			playerBlockSuccess = false;

			// The panel is loaded from Resources on each attack and added under gRoot, with
			// BLOCK_ATTACK_COUNT_TIME as its delay.
			GameObject blockPanel = NGUITools.AddChild(gRoot, (GameObject)Resources.Load("Screen_Combat/Panel_BlockBtn"));
			pressBlockBtn blockBtn = blockPanel.transform.FindChild("Btn_Block").GetComponent<pressBlockBtn>();
			blockBtn.parentSprite = blockPanel;
			blockBtn.disappearDelay = BLOCK_ATTACK_COUNT_TIME;
			audio_manager.playUISoundClip(audio_manager.SoundList.combat_btn_block_appear);

			// Hook for the guide on the first attack.
			gameGuide_FirstAttack();
			return;
		}

		// A skill with a countdown: the icon fills and applyMonsterSkill runs when it is full.
		monsterSkillAction = true;
		monsterSkillAlreadyApply = false;
		monsterScheduleSkillFlag = true;
		// The cost is the enhanced rune's cost at the skill's level; skillCount counts turns
		// toward it, and the icon counts it down.
		monsterSkillTotalCost = Rune.getEnhancedRune(skill.r1, skill.r1Lv).cost;
		monsterSkillCurrentCost = 0;
		// The cooldown starts when the skill is chosen, not when it lands.
		skill.coolDownCurrent = skill.coolDownTotal;

		monsterSkillBtn.transform.FindChild("btnTexture").GetComponent<UITexture>().mainTexture = (Texture2D)Resources.Load(GlobatData.getRuneImage(skill.r1), typeof(Texture2D));
		pressMonsterSkillBtn skillBtn = monsterSkillBtn.GetComponent<pressMonsterSkillBtn>();
		skillBtn.skillID = skill.r1;
		skillBtn.skillCountdown(monsterSkillTotalCost);
		displayFloatingMessage(fillRuneNameInString(Localization.Get("Combat_MessageMonsterSkill"), skill.r1));
	}

	/// <summary>
	/// Each monster turn spent on a skill countdown counts one point of its cost.
	/// </summary>
	private void skillCount()
	{
		if(monsterSkillAction && monsterSkillCurrentCost < monsterSkillTotalCost)
			monsterSkillCurrentCost++;
		// True only when the monster is neither counting a skill nor waiting on a block.
		monsterNextAction = !monsterSkillAction && !isWaitingBlockResult;
	}

	/// <summary>
	/// Every 0.5 s the monster's used skills cool down; -1 marks a skill ready again.
	/// </summary>
	private void skillCooldown()
	{
		// All six slots are checked; empty slots and ready skills at -1 are skipped.
		Skill[] skills = { enemy.skill01, enemy.skill02, enemy.skill03, enemy.skill04, enemy.skill05, enemy.skill06 };
		foreach(Skill s in skills)
		{
			if(s == null || s.coolDownCurrent == -1f)
				continue;
			s.coolDownCurrent -= SKILL_COUNT_DOWN_INTERVAL;
			if(s.coolDownCurrent <= 0)
				s.coolDownCurrent = -1f;
		}
	}

	/// <summary>
	/// The monster-skill countdown ended: the skill applies unless it was interrupted.
	/// </summary>
	public void applyMonsterSkill()
	{
		// apply is read before the flag is set, so only the first call after monsterAction applies
		// the skill, and none does once the fight is over.
		bool apply = !monsterSkillAlreadyApply && !combatFinish;
		monsterSkillAlreadyApply = true;
		monsterScheduleSkillFlag = false;
		// The icon clears in both cases, which lets the monster choose its next action.
		clearSkillIcon();
		if(apply)
			StartCoroutine(applySkillEffect(currentMonsterSkill, enemy, player));
	}

	private void clearSkillIcon()
	{
		monsterSkillAction = false;
		monsterSkillBtn.transform.FindChild("btnTexture").GetComponent<UITexture>().mainTexture = null;
	}

	public void setPlayerBlockSuccess()
	{
		// The guide pauses on the first attack; blocking ends that pause.
		playerBlockSuccess = true;
		audio_manager.playUISoundClip(audio_manager.SoundList.combat_btn_block);
		// The guide's pause for the first attack ends with the block.
		if(GlobatData.gv().isGuideCombat && pauseFlag_pauseBtn)
		{
			guideScript.guideMessage.gameObject.SetActive(false);
			pauseByPauseBtn(false);
		}
	}

	/// <summary>
	/// The block window closed: the waiting attack lands, blocked or not.
	/// </summary>
	public void blockCountDown()
	{
		// With no window open the call does nothing, so a second close cannot land the attack
		// twice.
		if(!isWaitingBlockResult)
			return;
		isWaitingBlockResult = false;
		pauseMonsterActionbyBlock = false;
		// The monster is freed even when the fight is over, but no attack lands then.
		if(combatFinish)
			return;
		sendBlockResultMessage(playerBlockSuccess);
		// A basic attack's cooldown starts as it lands.
		currentMonsterSkill.coolDownCurrent = currentMonsterSkill.coolDownTotal;
		StartCoroutine(applySkillEffect(currentMonsterSkill, enemy, player));
	}
	#endregion

	#region Duration Buffer
	/// <summary>
	/// Once a second: every buffer ages a second, and a DUR buffer acts each timeInterval seconds,
	/// hurting its owner by its power when it is a debuffer and healing when it is a buffer.
	/// </summary>
	private void check_DUR_Buffer()
	{
		// Paused or finished fights skip the tick, so buffers don't age then.
		if(gameIsPause() || combatFinish)
			return;

		Player[] owners = { player, enemy };
		foreach(Player owner in owners)
		{
			// ToArray copies the list, so the loop goes on even if the list changes while it runs.
			foreach(Buffer b in owner.debuf.ToArray())
			{
				b.ExistTime++;
				// Only IDs whose name holds _DUR_ act; timeInterval 3 acts at seconds 3, 6, 9 of
				// its life, and checking it above 0 keeps the modulo from dividing by zero.
				if(b.ID.ToString().Contains("_DUR_") && b.timeInterval > 0 && b.ExistTime % b.timeInterval == 0)
				{
					damageTarget(false, owner, (uint)b.power, null, b);
					spotBufIcon(b, owner);
				}
			}
			foreach(Buffer b in owner.buf.ToArray())
			{
				b.ExistTime++;
				if(b.ID.ToString().Contains("_DUR_") && b.timeInterval > 0 && b.ExistTime % b.timeInterval == 0)
				{
					healTarget(owner, (uint)b.power, b);
					spotBufIcon(b, owner);
				}
			}
		}
	}
	#endregion

	#region Combat End
	/// <summary>
	/// The monster is dead: the loot and EXP are saved, the monster is collected, a mission
	/// target completes the mission, and the scene moves on.
	/// </summary>
	void combatVictory()
	{
		// Set first, so FixedUpdate and the QTE stop at once.
		combatFinish = true;
		stopAllItemForExitCombat(false);
		audio_manager.playUISoundClip(monsterDeatSound);
		particleMonsterDead.Play();
		monsterContainer.SetActive(false);
		combatVictoryText.SetActive(true);

		// The kill counts toward the collection and kill number for every kind of fight.
		GlobatData.giveMonsterCollect(enemy.ID);
		GlobatData.addMonsterKillNumber(enemy.ID);

		if(gMissionCompleteFlag)
		{
			GlobatData.changeGlobalMissionProgress(Mission.MissionProgress.MP_COMPLETE);
			missionCompleteLabel.SetActive(true);
			audio_manager.playUISoundClip(audio_manager.SoundList.effect_combat_mission_complete);
		}

		// EXP: the monster's own, or the default of its level.
		int exp = enemy.exp > 0 ? (int)enemy.exp : (int)Monster.getDefaultEXPByMonsterLV((int)enemy.level);
		// gBounsEXP is added to either amount, e.g. a monster with exp 0 gives its level's default
		// plus the bonus.
		exp += GlobatData.gv().gBounsEXP;
		GlobatData.gv().combatLootEXP += (uint)exp;
		GlobatData.addPlayerEXP(exp);
		// levelUp works on the saved EXP just added.
		levelUp();

		// Loot of an adventure fight is carried in the run and banked when the run ends; any other
		// fight saves it at once.
		GlobatData.crystalType cType = enemy.crystalType;
		if(isAdventureFight())
		{
			GlobatData.gv().adventure_Gold += enemy.gold;
			GlobatData.gv().adventure_Shard += enemy.shard;
			// A crystal type outside the six colours adds no crystal to the run.
			switch(cType)
			{
			case GlobatData.crystalType.CRYSTAL_RED: GlobatData.gv().adventure_Crystal_Red += enemy.crystal; break;
			case GlobatData.crystalType.CRYSTAL_GREEN: GlobatData.gv().adventure_Crystal_Green += enemy.crystal; break;
			case GlobatData.crystalType.CRYSTAL_PURPLE: GlobatData.gv().adventure_Crystal_Purple += enemy.crystal; break;
			case GlobatData.crystalType.CRYSTAL_WHITE: GlobatData.gv().adventure_Crystal_White += enemy.crystal; break;
			case GlobatData.crystalType.CRYSTAL_YELLOW: GlobatData.gv().adventure_Crystal_Yellow += enemy.crystal; break;
			case GlobatData.crystalType.CRYSTAL_BLUE: GlobatData.gv().adventure_Crystal_Blue += enemy.crystal; break;
			}
		}
		else
		{
			GlobatData.addGold((int)enemy.gold);
			GlobatData.addShard((int)enemy.shard);
			// Gold and shard are added even at 0, crystal only above 0.
			if(enemy.crystal > 0)
				GlobatData.addCrystal(cType, (int)enemy.crystal);
		}

		// The loot table: gold, shard and crystal icons in a row, as the mine shows its loot.
		List<combatScreen_lootLabel> loots = new List<combatScreen_lootLabel>();
		// Only loot above 0 gets a label, so the row holds one to three labels.
		if(enemy.gold > 0){ lootGold.setLootLabel((int)enemy.gold, 1.5f); loots.Add(lootGold); }
		if(enemy.shard > 0){ lootShard.setLootLabel((int)enemy.shard, 1.75f); loots.Add(lootShard); }
		if(enemy.crystal > 0){
			lootCrystal.sprite_icon.spriteName = Monster.getMonsterCrystalString(cType);
			lootCrystal.setLootLabel((int)enemy.crystal, 2.0f);
			loots.Add(lootCrystal);
		}
		for(int i = 0; i < loots.Count; i++)
			loots[i].transform.localPosition = new Vector3((i - (loots.Count - 1) / 2.0f) * 180, 0, 0);
		lootTable.SetActive(true);
		Invoke("playLootSound", 1.5f);

		// The run keeps the player's HP and this monster; its HP is stored as 0 since it died.
		GlobatData.gv().adventure_HP = player.hp;
		GlobatData.gv().lastEnemy = enemy;
		GlobatData.gv().lastCombatIsBoss = GlobatData.gv().isBossFight;
		GlobatData.gv().lastEmenyHP = 0;

		exitCombat(false);
	}

	/// <summary>
	/// A fight of a run: not the guide's, the arena's, a lucky chest's or a practice fight.
	/// </summary>
	bool isAdventureFight()
	{
		return !GlobatData.gv().isGuideCombat && !GlobatData.gv().isArenaFight && !GlobatData.gv().isLuckyChestFight && !GlobatData.gv().isTestCombat;
	}

	/// <summary>
	/// Every full level-up amount of the saved EXP raises the level (up to MAX_PLAYER_LEVEL);
	/// reaching level 10, 20 or 30 the first time, the stage select announces new monsters.
	/// </summary>
	public static void levelUp()
	{
		// The loop handles several levels in one call, e.g. 250 EXP at a need of 100 then 120
		// gives two levels and 30 left, stopping at MAX_PLAYER_LEVEL.
		while(GlobatData.playerLV() < GlobatData.MAX_PLAYER_LEVEL && GlobatData.playerEXP() >= Player.getLevelUpExp(GlobatData.playerLV()))
		{
			GlobatData.setPlayerEXP(GlobatData.playerEXP() - Player.getLevelUpExp(GlobatData.playerLV()));
			GlobatData.addPlayerLV(1);
			// Each event value is set only while it is still 0.
			if(GlobatData.playerLV() == 10 && GlobatData.getEventDB(GlobatData.eventDBValue.EV_LV10_NEW_MONSTER) == 0)
				GlobatData.setEventDB(GlobatData.eventDBValue.EV_LV10_NEW_MONSTER, 1);
			if(GlobatData.playerLV() == 20 && GlobatData.getEventDB(GlobatData.eventDBValue.EV_LV20_NEW_MONSTER) == 0)
				GlobatData.setEventDB(GlobatData.eventDBValue.EV_LV20_NEW_MONSTER, 1);
			if(GlobatData.playerLV() == 30 && GlobatData.getEventDB(GlobatData.eventDBValue.EV_LV30_NEW_MONSTER) == 0)
				GlobatData.setEventDB(GlobatData.eventDBValue.EV_LV30_NEW_MONSTER, 1);
		}
	}

	/// <summary>
	/// The player fell: the lose screen shows. An adventure fight offers its continue; any other
	/// fight ends at once.
	/// </summary>
	void combatLose()
	{
		combatFinish = true;
		stopAllItemForExitCombat(false);
		combatLosePlane.SetActive(true);
		loseTexture.PlayForward();
		audio_manager.stopBGM();
		audio_manager.playUISoundClip(audio_manager.SoundList.combatLose_music);
		// Run HP goes to 0; the monster and its HP are kept so a continue can restart against it.
		GlobatData.gv().adventure_HP = 0;
		GlobatData.gv().lastEnemy = enemy;
		GlobatData.gv().lastEmenyHP = enemy.hp;
		if(isAdventureFight())
		{
			continueEffectPanel.SetActive(true);
			continueBtnContainer.PlayForward();
		}
		else
			exitCombat(false);
	}

	/// <summary>
	/// The continue offer's yes: CONTINUE_SHARDS shards raise the player at full HP against the
	/// monster as the lost fight left it; with fewer shards the shard ask dialog opens.
	/// </summary>
	public void pressContinueYesBtn()
	{
		// With too few shards nothing is taken and the offer stays open.
		if(GlobatData.getShard() < GlobatData.CONTINUE_SHARDS)
		{
			GlobatData.displayIAPAskMessageDialog(2);
			return;
		}
		// The shards are spent before the combat scene reloads.
		GlobatData.addShard(-GlobatData.CONTINUE_SHARDS);
		continueEffectPanel.SetActive(false);
		// isRaiseCombat makes the reloaded scene start the monster at lastEmenyHP and open paused
		// on the raise message.
		GlobatData.gv().isRaiseCombat = true;
		GlobatData.gv().combatEnemy = GlobatData.gv().lastEnemy;
		GlobatData.gv().adventure_HP = GlobatData.playerHP();
		GlobatData.setLevelTranslation(0f, 1f, 1f, GlobatData.getSceneName(GlobatData.sceneList.scene_CombatScreen));
	}

	/// <summary>
	/// The continue offer's no: the run is lost.
	/// </summary>
	public void pressContinueNoBtn()
	{
		continueEffectPanel.SetActive(false);
		exitCombat(false);
	}

	/// <summary>
	/// Leaves the fight. isEscape: the monster got away (digSuccess) and the run goes on. Otherwise
	/// the result decides: the guide goes back to its scene, the arena to arenaNextScene, a lucky chest
	/// to the bar, a test fight to the settings; a won adventure fight goes on with the run, or to
	/// the result screen after a boss; a lost adventure ends the run at the stage select.
	/// </summary>
	private void exitCombat(bool isEscape)
	{
		if(isEscape)
		{
			stopAllItemForExitCombat(true);
			GlobatData.gv().adventure_HP = player.hp;
		}
		combatFinish = true;
		GlobatData.gv().isRaiseCombat = false;
		// An escape never counts as a win; otherwise a win is enemy HP at or below 0.
		bool isWin = !isEscape && enemy.hp <= 0;
		// Default next scene: a won normal fight or an escape returns to the adventure.
		GlobatData.sceneList next = GlobatData.sceneList.scene_Adventure;

		// A guide win sets the first-play guide bit; the guide flag is cleared win or lose.
		if(GlobatData.gv().isGuideCombat)
		{
			next = GlobatData.sceneList.scene_gameGuide;
			if(isWin)
				GlobatData.SetGameGuide01Bit(GlobatData.GameGuideList.GAME_GUIDE_FIRST_PLAY);
			GlobatData.gv().isGuideCombat = false;
		}
		else if(GlobatData.gv().isArenaFight)
			next = arenaNextScene(isWin);
		else if(GlobatData.gv().isLuckyChestFight)
			next = GlobatData.sceneList.scene_SubScene_Bar;
		else if(GlobatData.gv().isTestCombat)
			next = GlobatData.sceneList.scene_Setting;
		else if(isWin && GlobatData.gv().isBossFight)
			next = GlobatData.sceneList.scene_CombatResult;
		else if(!isWin && !isEscape)
		{
			next = GlobatData.sceneList.scene_StageSelect;
			// A lost adventure clears the run's progress before going to stage select.
			GlobatData.clearAdventureProgress();
		}

		GlobatData.setLevelTranslation(isEscape ? 1f : 3f, 1f, 1f, GlobatData.getSceneName(next));
	}

	/// <summary>
	/// Where an arena fight leads: a win counts a round and its gold and goes on to the next ladder
	/// opponent or the next death-match monster; a cleared ladder goes back to its preview one
	/// challenge higher; a loss ends the arena at the rank screen with the results.
	/// </summary>
	private GlobatData.sceneList arenaNextScene(bool isWin)
	{
		// A loss changes neither round nor gold.
		if(!isWin)
			return GlobatData.sceneList.scene_SubScene_ArenaRank;
		GlobatData.gv().arenaRound++;
		GlobatData.gv().arenaGoldLoot += (int)enemy.gold;
		// Ladder fights take the next opponent from ladderMonsterList; other arena fights ask
		// Monster.getArenaMonster for the new round.
		if(GlobatData.gv().isLadderFight)
		{
			int count = GlobatData.gv().ladderMonsterList.Count;
			// With a ladder of 4, wins 1 to 3 pick entries 1 to 3, and win 4 wraps to 0, which
			// raises arenaRank and returns to the ladder scene.
			if(GlobatData.gv().arenaRound % count == 0)
			{
				GlobatData.gv().arenaRank++;
				return GlobatData.sceneList.Scene_LadderArena;
			}
			GlobatData.gv().combatEnemy = GlobatData.gv().ladderMonsterList[GlobatData.gv().arenaRound % count];
		}
		else
			GlobatData.gv().combatEnemy = Monster.getArenaMonster(GlobatData.gv().arenaRound);
		return GlobatData.sceneList.scene_CombatScreen;
	}

	/// <summary>
	/// Stops every button, timer and hazard of the fight. isEscape also hides the monster.
	/// </summary>
	private void stopAllItemForExitCombat(bool isEscape)
	{
		// The buffer timer stops first, so no tick lands after the fight.
		CancelInvoke("check_DUR_Buffer");
		disableSkillButton();
		disableQteButton();
		symbolPanel.PlayReverse();
		setDuringCombo(false);
		criticalCountDown();
		// Clearing the block wait makes a late blockCountDown return at once, and the monster
		// countdown flag is dropped.
		isWaitingBlockResult = false;
		monsterSkillAction = false;
		monsterSkillBtn.SetActive(false);
		pauseBtn.isEnabled = false;

		// Each lasting hazard object of the fight is removed.
		removeGhoulFood();
		removeDevilFetus();
		removeFlare();
		removeSand();
		removeMagicBomb();
		removeBloodHowlEffect();

		if(isEscape)
			monsterContainer.SetActive(false);
	}
	#endregion

}
