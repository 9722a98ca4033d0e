public partial class Monster : Player
{
	/// <summary>
	/// Builds one catalogue monster from its MonsterList ID. Each call allocates a new Monster. The
	/// matching switch case then loads the stat text and skill slots, the applyRank branch
	/// optionally runs the special-type and rank helpers, and a last check may replace the crystal
	/// type. With applyRank false, the caller gets the plain catalogue entry: setMonsterSPType and
	/// setMonsterRank are never called. The crystal check still runs in that case and then depends
	/// on whatever spType the constructor and setMonsterByString left.
	/// </summary>
	public static Monster getMonsterByID(Monster.MonsterList ID, bool applyRank)
	{
		// Every ID starts from the same constructor arguments: the requested ID, the fixed value
		// 0u and MON_RANK_NORMAL. No case passes a different rank here, so any other rank can only
		// come from the helpers in the applyRank branch. If ID matches none of the cases below,
		// this bare constructor state is what the rest of the method works on and returns, with no
		// stat text applied and no skill slot assigned by this method.
		Monster monster = new Monster(ID, 0u, Monster.MonsterRank.MON_RANK_NORMAL);
		// The switch has no default branch, so an unlisted ID skips straight to the rank and
		// crystal steps. Every case has the same shape. One setMonsterByString call comes first,
		// then slots are filled upward from skill01 with Skill.getMonsterSkill, and some entries
		// end with a single setMonsterStillBuf call. No case goes past skill06. Slots a case
		// leaves unassigned keep whatever the constructor put there.
		switch (ID)
		{
		// Entry that does not follow the catalogue numbering. Its text begins with the same "M001"
		// tag as MON001_RAT and shares that entry's second field. It differs from the rat's text
		// only in the third and fourth fields (200 and 95.5 against 10 and 5.5). It also carries a
		// hallucination rune the rat lacks, and its bite uses 1 where the rat uses 2.
		case Monster.MonsterList.MON999_TEST_MON:
			// The stat text is one '@'-separated record that setMonsterByString takes apart. The
			// layout is a leading tag, twelve numeric fields, then four symbolic tokens: the
			// MONSTER_TYPE_*, CRYSTAL_*, M..._Type and D..._Name words. Every record ends with a
			// trailing '@'. When adding or editing an entry, keep the number and order of fields
			// identical to its neighbours, because the text is read by position.
			monster.setMonsterByString(ID, "M001@1@200@95.5@2.5@6.5@2.5@1.2@0@0@0@0@50@MONSTER_TYPE_BEAST@CRYSTAL_RED@M004_Type@D1_Name@");
			// Skill.getMonsterSkill takes a rune from Rune.RuneGameList and an int, and the result
			// is stored straight into a slot. The same rune is reused across the catalogue with
			// very different ints. For example, RUNE_MON_ATTACK_DMG_BITE gets 1 here, 2 for the
			// rats and badger, 17 for MON039_LION and 151 for MON100_BLAZE_LION. Changing an int
			// therefore affects one monster only.
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_BITE, 1);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_OTH_HALLUCINATION, 1);
			break;
		// The first regular catalogue entry uses a single skill slot and no setMonsterStillBuf
		// call. Several other entries in this switch also fill only skill01, for example
		// MON004_BADGER, MON009_GRAY_WOLF and MON021_BAT.
		case Monster.MonsterList.MON001_RAT:
			monster.setMonsterByString(ID, "M001@1@10@5.5@2.5@6.5@2.5@1.2@0@0@0@0@50@MONSTER_TYPE_BEAST@CRYSTAL_RED@M004_Type@D1_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_BITE, 2);
			break;
		// Second-slot skills can come from runes outside the RUNE_MON_ prefix.
		// RUNE_BUFFER_DIR_SK_HIDE here belongs to the same Rune.RuneGameList enum as the
		// monster-only runes, so monster entries mix general and monster-specific runes freely.
		// The same hide rune appears again with 1 on MON015_SANDWORM, 2 on MON023_SEWER_RAT, 5 on
		// MON093_METAL_SLIME and 11 on several later entries.
		case Monster.MonsterList.MON002_GIANT_RAT:
			monster.setMonsterByString(ID, "M002@2@15.3333333333333@6@2.6@7@2.6@1.2@0@0@0@0@80@MONSTER_TYPE_BEAST@CRYSTAL_RED@M005_Type@D1_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_BITE, 2);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_BUFFER_DIR_SK_HIDE, 1);
			break;
		// Slime entries (MON003, MON005, MON069, MON093, MON094) all carry the M026_Type token in
		// their text. All but MON094_MIASMA_SLIME lead with RUNE_MON_ATTACK_DMG_DASH in skill01,
		// with ints ranging from 1 to 20. MON094 opens with an acid spit rune instead.
		case Monster.MonsterList.MON003_SLIME:
			monster.setMonsterByString(ID, "M003@2@14.3333333333333@6@2.6@1@2.6@1.5@0@0@0@0@50@MONSTER_TYPE_MAGIC_CREATURE@CRYSTAL_BLUE@M026_Type@D1_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_DASH, 1);
			break;
		case Monster.MonsterList.MON004_BADGER:
			monster.setMonsterByString(ID, "M004@2@13.3333333333333@6@3.6@7@2.6@1@0@0@0@0@50@MONSTER_TYPE_BEAST@CRYSTAL_BLUE@M021_Type@D1_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_BITE, 2);
			break;
		// RUNE_DEBUFFER_DUR_CORRUPTION first appears here with 1. It is reused with 2 on MON013
		// and MON018, 19 on MON059, MON069 and MON094, 18 on MON081, and 50 as
		// MON106_FLOWER_QUEEN's skill01. Its slot position varies between entries, so code that
		// looks for a rune cannot assume a fixed slot index.
		case Monster.MonsterList.MON005_ACID_SLIME:
			monster.setMonsterByString(ID, "M005@3@22@6.5@2.7@1.5@2.7@1.5@0@0@0@0@80@MONSTER_TYPE_MAGIC_CREATURE@CRYSTAL_YELLOW@M026_Type@D1_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_DASH, 1);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_DEBUFFER_DUR_CORRUPTION, 1);
			break;
		// RUNE_MON_BUFFER_OTH_GREGARIOUS sits in skill02 here with 1. It shows up again on
		// MON038_CARTER_VULTURE with 1, MON057_GIANT_BAT with 6 and MON076_DOOM_BAT with 5, each
		// time in skill02.
		case Monster.MonsterList.MON006_WILD_DOG:
			monster.setMonsterByString(ID, "M006@3@19@6.5@4.7@6.5@2.7@1.2@0@0@0@0@50@MONSTER_TYPE_BEAST@CRYSTAL_YELLOW@M021_Type@D1_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_BITE, 2);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_BUFFER_OTH_GREGARIOUS, 1);
			break;
		// RUNE_MON_BUFFER_DIR_MURDEROUS_INSTINCT starts at 1 here. It reaches 2 on MON013, 4 on
		// MON038, MON041 and MON079, and 7 on MON061_DEMON_BADGER.
		case Monster.MonsterList.MON007_HOUND:
			monster.setMonsterByString(ID, "M007@4@29@7@2.8@8@2.8@1@0@0@0@0@80@MONSTER_TYPE_BEAST@CRYSTAL_GREEN@M021_Type@D1_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_BITE, 2);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_BUFFER_DIR_MURDEROUS_INSTINCT, 1);
			break;
		// The snake entries MON008, MON019 and MON065 share the M008_Type token. Their poison rune
		// changes between them: MON008 and MON019 use RUNE_MON_DEBUFFER_DUR_MINOR_POISON (1 and
		// 2), while MON065_KILLER_SNAKE switches to the MEDIUM_POISON rune.
		case Monster.MonsterList.MON008_GREEN_SNAKE:
			monster.setMonsterByString(ID, "M008@4@32@8@3.8@7@2.8@1.1@0@0@0@0@50@MONSTER_TYPE_BEAST@CRYSTAL_GREEN@M008_Type@D1_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_BITE, 2);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_DUR_MINOR_POISON, 1);
			break;
		case Monster.MonsterList.MON009_GRAY_WOLF:
			monster.setMonsterByString(ID, "M009@5@45.3333333333333@10.5@5.9@7.5@4.9@1.4@0@0@0@0@50@MONSTER_TYPE_BEAST@CRYSTAL_WHITE@M001_Type@D1_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_BITE, 3);
			break;
		// The kobold entries MON010, MON011 and MON016 share the M017_Type token and lead with
		// RUNE_ATTACK_DMG_WP_DAGGER. The dagger int rises from 1 to 2 to 5 across them.
		case Monster.MonsterList.MON010_KOBOLD:
			monster.setMonsterByString(ID, "M010@4@37@7@2.8@7@4.8@1.4@0@0@0@0@50@MONSTER_TYPE_MAGIC_CREATURE@CRYSTAL_WHITE@M017_Type@D1_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_ATTACK_DMG_WP_DAGGER, 1);
			break;
		// This is the first entry to fill three slots. The right-flank and left-flank runes always
		// come as a pair with the same int: 1 here, 2 on MON016, 5 on MON032, MON047 and MON073,
		// and 10 on MON063. On MON063 the pair sits in skill02 and skill06 rather than in
		// neighbouring slots.
		case Monster.MonsterList.MON011_KOBOLD_PIONEER:
			monster.setMonsterByString(ID, "M011@5@55.3333333333333@7.5@2.9@7.5@4.9@1.4@0@0@0@0@60@MONSTER_TYPE_MAGIC_CREATURE@CRYSTAL_PURPLE@M017_Type@D1_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_ATTACK_DMG_WP_DAGGER, 2);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_RIGHTFLANK_ATTACK, 1);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_LEFTFLANK_ATTACK, 1);
			break;
		case Monster.MonsterList.MON012_GREEN_GREMLIN:
			// This is the first entry whose text ends with the D2_Name token. The D1 to D5 tokens
			// and D0_Unknown do not follow switch order strictly. For example, MON072_BRAIN_LEECH
			// uses D1_Name and MON073_GNOLL uses D2_Name after many D5_Name entries, so the token
			// has to be read from each string rather than inferred from the ID number.
			monster.setMonsterByString(ID, "M012@6@57@9@4@11@3@1.2@0@0@0@0@50@MONSTER_TYPE_MAGIC_CREATURE@CRYSTAL_PURPLE@M019_Type@D2_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_ATTACK_DMG_WP_DAGGER, 2);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_BUFFER_DCN_EXCITEMENT, 1);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_BUFFER_AAP_SNATCH_WEAPON, 1);
			break;
		case Monster.MonsterList.MON013_GIANT_SNAIL:
			monster.setMonsterByString(ID, "M013@7@82@8.5@3.1@8.5@5.1@1.8@0@0@0@0@70@MONSTER_TYPE_BEAST@CRYSTAL_RED@M032_Type@D2_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_BITE, 4);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_DEBUFFER_DUR_CORRUPTION, 2);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_BUFFER_DIR_MURDEROUS_INSTINCT, 2);
			break;
		// The vampire-bat bite rune is used here in skill03 with 3 on a non-bat entry.
		// MON022_VAMPIRE_BAT uses the same rune with 3 in skill01, and MON045_MOSQUITO uses it
		// with 6. Reassigning one of these ints does not touch the others.
		case Monster.MonsterList.MON014_VECTOR_MOSQUITO:
			monster.setMonsterByString(ID, "M014@7@74@18.5@1.1@3.5@1.1@1.2@0@0@0@0@60@MONSTER_TYPE_BEAST@CRYSTAL_RED@M010_Type@D2_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_BITE, 4);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_BUFFER_DIR_FLIGHT, 1);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_VAMPIRE_BAT_BITE, 3);
			break;
		case Monster.MonsterList.MON015_SANDWORM:
			monster.setMonsterByString(ID, "M015@8@115.333333333333@9@8.2@2@13.2@1.6@0@0@0@0@80@MONSTER_TYPE_BEAST@CRYSTAL_BLUE@M010_Type@D2_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_BITE, 5);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_BUFFER_DIR_SK_HIDE, 3);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_DUR_SWALLOW, 1);
			break;
		// This is the first entry to fill five slots. It mixes dagger, shield, both flank runes
		// and RUNE_BUFFER_DUR_SK_BANDAGE. The bandage rune recurs with 11 on MON043_GOBLIN_WARRIOR
		// and 5 on MON077_ADVENTURER_HUMAN.
		case Monster.MonsterList.MON016_KOBOLD_THUG:
			monster.setMonsterByString(ID, "M016@9@147@16.5@10.3@9.5@8.3@1.4@0@0@0@0@80@MONSTER_TYPE_MAGIC_CREATURE@CRYSTAL_BLUE@M017_Type@D2_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_ATTACK_DMG_WP_DAGGER, 5);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_BUFFER_DIR_SK_SHIELD, 1);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_RIGHTFLANK_ATTACK, 2);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_LEFTFLANK_ATTACK, 2);
			monster.skill05 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_BUFFER_DUR_SK_BANDAGE, 2);
			break;
		// This is the first entry to end with setMonsterStillBuf. That static helper receives the
		// monster, a rune and an int, and it is not written into any skillNN field, so it leaves
		// all six skill slots for the entry's own skills. It runs after the skill assignments in
		// every case that uses it. The ghost entries MON017, MON018 and MON033 all apply
		// RUNE_MON_BUFFER_DCN_FORM_GHOST with 1.
		case Monster.MonsterList.MON017_GHOST:
			monster.setMonsterByString(ID, "M017@8@105.333333333333@11@0.7@11@0.7@1.2@0@0@0@0@50@MONSTER_TYPE_UNDEAD@CRYSTAL_YELLOW@M037_Type@D2_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_GHOST_TOUCH, 1);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_EFT_AGING_TOUCH, 1);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_BUFFER_DIR_SK_DISAPPEAR, 1);
			Monster.setMonsterStillBuf(monster, Rune.RuneGameList.RUNE_MON_BUFFER_DCN_FORM_GHOST, 1);
			break;
		// This entry extends MON017_GHOST's three slots with a fluster debuff and corruption in
		// skill04 and skill05. It keeps the same still buff, and its ghost-touch int rises from 1
		// to 2.
		case Monster.MonsterList.MON018_AGED_GHOST:
			monster.setMonsterByString(ID, "M018@9@132@9.5@3.3@9.5@5.3@1.2@0@0@0@0@60@MONSTER_TYPE_UNDEAD@CRYSTAL_YELLOW@M037_Type@D2_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_GHOST_TOUCH, 2);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_EFT_AGING_TOUCH, 1);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_BUFFER_DIR_SK_DISAPPEAR, 1);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_DCN_MD_FLUSTER, 1);
			monster.skill05 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_DEBUFFER_DUR_CORRUPTION, 2);
			Monster.setMonsterStillBuf(monster, Rune.RuneGameList.RUNE_MON_BUFFER_DCN_FORM_GHOST, 1);
			break;
		case Monster.MonsterList.MON019_TIKUI_SNAKE:
			monster.setMonsterByString(ID, "M019@9@122@9.5@13.3@9.5@5.3@1.4@0@0@0@0@60@MONSTER_TYPE_BEAST@CRYSTAL_GREEN@M008_Type@D2_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_BITE, 5);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_BUFFER_DCN_WREATHE, 1);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_DUR_MINOR_POISON, 2);
			break;
		case Monster.MonsterList.MON020_CANNIBAL_PLANT:
			monster.setMonsterByString(ID, "M020@10@182@10@3.4@10@3.4@1.6@0@0@0@0@80@MONSTER_TYPE_MAGIC_CREATURE@CRYSTAL_GREEN@M023_Type@D2_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_BITE, 5);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_EFT_ACID_SPIT, 1);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_OTH_THORNS, 1);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_BUFFER_DIR_SK_RAGE, 1);
			break;
		case Monster.MonsterList.MON021_BAT:
			monster.setMonsterByString(ID, "M021@7@62@8.5@3.1@38.5@3.1@0.5@0@0@0@0@60@MONSTER_TYPE_BEAST@CRYSTAL_WHITE@M018_Type@D3_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_BITE, 3);
			break;
		case Monster.MonsterList.MON022_VAMPIRE_BAT:
			monster.setMonsterByString(ID, "M022@8@85.3333333333333@9@3.2@39@3.2@0.8@0@0@0@0@80@MONSTER_TYPE_BEAST@CRYSTAL_WHITE@M018_Type@D3_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_VAMPIRE_BAT_BITE, 3);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_BUFFER_DIR_SK_ULTRASONIC, 1);
			break;
		case Monster.MonsterList.MON023_SEWER_RAT:
			monster.setMonsterByString(ID, "M023@9@132@9.5@3.3@9.5@3.3@1.2@0@0@0@0@60@MONSTER_TYPE_BEAST@CRYSTAL_PURPLE@M004_Type@D3_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_BITE, 5);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_BUFFER_DIR_SK_HIDE, 2);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_PLAGUE_BITE, 1);
			break;
		// RUNE_MON_DEBUFFER_DBUF_BROKEN_BODY is always applied through setMonsterStillBuf and
		// never through a skill slot. Its int is 1 here and on MON032, 3 on MON048, 2 on MON074
		// and 5 on MON098. The pickaxe rune is shared by MON024, MON025, MON030 and MON032, all of
		// which carry the M025_Type token.
		case Monster.MonsterList.MON024_UNDEAD_MINER:
			monster.setMonsterByString(ID, "M024@10@162@10@13.4@5@8.4@1.4@0@0@0@0@60@MONSTER_TYPE_UNDEAD@CRYSTAL_PURPLE@M025_Type@D3_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_PICKAXE, 1);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_ATTACK_EFT_SK_SHIELD_BREAK, 1);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_DEBUFFER_DIR_CONTAIN, 1);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_BUFFER_DIR_GAZE, 1);
			Monster.setMonsterStillBuf(monster, Rune.RuneGameList.RUNE_MON_DEBUFFER_DBUF_BROKEN_BODY, 1);
			break;
		case Monster.MonsterList.MON025_SUFFERING_MINER:
			monster.setMonsterByString(ID, "M025@10@152@10@3.4@10@3.4@1.4@0@0@0@0@60@MONSTER_TYPE_UNDEAD@CRYSTAL_RED@M025_Type@D3_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_PICKAXE, 1);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_BUFFER_DCN_EXCITEMENT, 2);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_THUMP, 1);
			Monster.setMonsterStillBuf(monster, Rune.RuneGameList.RUNE_MON_DEBUFFER_DCN_MD_COWARDLY, 1);
			break;
		case Monster.MonsterList.MON026_GHOUL:
			monster.setMonsterByString(ID, "M026@10@162@10@8.4@10@8.4@1.2@0@0@0@0@60@MONSTER_TYPE_UNDEAD@CRYSTAL_RED@M007_Type@D3_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_CLAW, 1);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_PLAGUE_BITE, 1);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_EFT_CANNIBALIZE, 1);
			break;
		case Monster.MonsterList.MON027_CAVE_SPIDER:
			monster.setMonsterByString(ID, "M027@10@150@10@3.4@10@8.4@1.4@0@0@0@0@80@MONSTER_TYPE_BEAST@CRYSTAL_BLUE@M002_Type@D3_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_BITE, 6);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_DUR_LESSER_POISON, 1);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_BUFFER_DIR_SK_HIDE, 5);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_EFT_AMBUSH, 1);
			break;
		// This is the first entry to fill all six slots. It repeats MON027_CAVE_SPIDER's four
		// runes, raising the bite int from 6 to 8, and adds a web debuff and
		// RUNE_RECOVERY_DIS_FEED. The feed rune also appears with 1 on MON067, MON096 and MON107.
		case Monster.MonsterList.MON028_GIANT_CAVE_SPIDER:
			monster.setMonsterByString(ID, "M028@11@195.333333333333@10.5@3.5@10.5@8.5@1.4@0@0@0@0@80@MONSTER_TYPE_BEAST@CRYSTAL_BLUE@M002_Type@D3_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_BITE, 8);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_DUR_LESSER_POISON, 1);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_BUFFER_DIR_SK_HIDE, 5);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_EFT_AMBUSH, 1);
			monster.skill05 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_OTH_WEB, 1);
			monster.skill06 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_RECOVERY_DIS_FEED, 1);
			break;
		case Monster.MonsterList.MON029_DEMON_RAT:
			monster.setMonsterByString(ID, "M029@11@182.333333333333@2.5@4.5@12.5@3.3@1.3@0@0@0@0@60@MONSTER_TYPE_BEAST@CRYSTAL_YELLOW@M005_Type@D3_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_BITE, 7);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_BUFFER_DIR_SK_RAGE, 2);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_RUDE_ATTACK, 1);
			break;
		// RUNE_MON_ATTACK_EFT_SUMMON_GUARD is held only by this entry and by MON107_SPIDER_QUEEN,
		// both with 1. The cruel still buff applied below uses 1 here and grows to 4, 6 and 10 on
		// MON065, MON082 and MON103.
		case Monster.MonsterList.MON030_CRUEL_FOREMAN:
			monster.setMonsterByString(ID, "M030@12@272@13@11.6@11@10.6@1.4@0@0@0@0@60@MONSTER_TYPE_UNDEAD@CRYSTAL_YELLOW@M025_Type@D3_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_PICKAXE, 3);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_EFT_SUMMON_GUARD, 1);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_DCN_MD_REPRESSION, 1);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_ATTACK_EFT_SK_BASH, 3);
			Monster.setMonsterStillBuf(monster, Rune.RuneGameList.RUNE_MON_BUFFER_DCN_MD_CRUEL, 1);
			break;
		// This is one of the three IDs that get RUNE_MON_BUFFER_OTH_CRYSTALLIZED as a still buff,
		// together with MON050_CRYSTAL_ANT and MON058_CRYSTAL_EATER. The same three IDs are listed
		// by name in the crystal check at the end of the method. Giving another entry this still
		// buff does not by itself make it reroll crystalType; that check would also need the new
		// ID.
		case Monster.MonsterList.MON031_CRYSTAL_RAT:
			monster.setMonsterByString(ID, "M031@10@202@12@23.4@10@3.4@1.2@0@0@0@0@80@MONSTER_TYPE_BEAST@CRYSTAL_GREEN@M038_Type@D3_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_BITE, 6);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_BUFFER_DIR_SK_RAGE, 2);
			Monster.setMonsterStillBuf(monster, Rune.RuneGameList.RUNE_MON_BUFFER_OTH_CRYSTALLIZED, 1);
			break;
		case Monster.MonsterList.MON032_MUTATION_MINER:
			monster.setMonsterByString(ID, "M032@14@355.333333333333@14@23.8@12@3.8@1.2@0@0@0@0@80@MONSTER_TYPE_UNDEAD@CRYSTAL_GREEN@M025_Type@D3_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_PICKAXE, 4);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_RUDE_ATTACK, 2);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_RIGHTFLANK_ATTACK, 5);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_LEFTFLANK_ATTACK, 5);
			monster.skill05 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_BUFFER_AAP_SNATCH_WEAPON, 2);
			Monster.setMonsterStillBuf(monster, Rune.RuneGameList.RUNE_MON_DEBUFFER_DBUF_BROKEN_BODY, 1);
			break;
		// Apart from the ghost tag and rune ints, this entry's text differs from MON017 and MON018
		// in its tenth field, which holds 1000 where theirs hold 0. Other non-zero values in
		// fields nine to twelve appear only on a few entries, such as MON066, MON093, MON103, the
		// rogue-free MON999 humanoids, the mimics and MON999_WEAK_RAT.
		case Monster.MonsterList.MON033_CURSED_GHOST:
			monster.setMonsterByString(ID, "M033@12@232@11@3.6@11@5.6@1.2@0@1000@0@0@80@MONSTER_TYPE_UNDEAD@CRYSTAL_WHITE@M037_Type@D3_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_GHOST_TOUCH, 7);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_EFT_AGING_TOUCH, 2);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_BUFFER_DIR_SK_DISAPPEAR, 2);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_DCN_MD_FLUSTER, 2);
			monster.skill05 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_OTH_THORNS, 2);
			Monster.setMonsterStillBuf(monster, Rune.RuneGameList.RUNE_MON_BUFFER_DCN_FORM_GHOST, 1);
			break;
		// MON034, MON035 and MON075 share their first three runes: dash with 7, lesser disease and
		// lesser poison. MON035 adds a regenerate skill and MON075 adds hallucination, and both
		// add RUNE_MON_BUFFER_MUSHROOM_FOG as a still buff with 1.
		case Monster.MonsterList.MON034_MUSHROOM_MAN:
			monster.setMonsterByString(ID, "M034@11@195.333333333333@10.5@3.5@10.5@18.5@1.4@0@0@0@0@80@MONSTER_TYPE_MAGIC_CREATURE@CRYSTAL_WHITE@M023_Type@D3_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_DASH, 7);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_DUR_LESSER_DISEASE, 1);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_DUR_LESSER_POISON, 1);
			break;
		case Monster.MonsterList.MON035_MUSHROOM_CHIEF:
			monster.setMonsterByString(ID, "M035@14@315.333333333333@12@3.8@12@3.8@1.4@0@0@0@0@80@MONSTER_TYPE_MAGIC_CREATURE@CRYSTAL_PURPLE@M023_Type@D3_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_DASH, 7);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_DUR_LESSER_DISEASE, 1);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_DUR_LESSER_POISON, 1);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_BUFFER_DAP_REGENERATE, 1);
			Monster.setMonsterStillBuf(monster, Rune.RuneGameList.RUNE_MON_BUFFER_MUSHROOM_FOG, 1);
			break;
		case Monster.MonsterList.MON036_GOBLIN_SCOUT:
			monster.setMonsterByString(ID, "M036@13@272@21.5@13.7@11.5@23.7@1.2@0@0@0@0@70@MONSTER_TYPE_HUMANOID@CRYSTAL_PURPLE@M014_Type@D4_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_ATTACK_DMG_WP_SHORT_SWORD, 5);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_BUFFER_DIR_SK_SHIELD, 10);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_BUFFER_DCN_COUNTER_ATTACK, 1);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_EFT_BACKSTAB, 1);
			break;
		// The shamans' field buffs are given 11 while their other three slots use 1.
		// MON046_VOODOO_GOBLIN repeats this entry's fireball, heal and flare runes, also with 1,
		// but replaces both field buffs with three curse-style debuffs.
		case Monster.MonsterList.MON037_GOBLIN_SHAMAN:
			monster.setMonsterByString(ID, "M037@14@315.333333333333@27@3.8@22@3.8@1.1@0@0@0@0@80@MONSTER_TYPE_HUMANOID@CRYSTAL_RED@M014_Type@D4_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_ATTACK_DMG_FIREBALL, 1);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_HEAL_HEL_HEAL_WOUNDS, 1);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_DIR_FLARE, 1);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_BUFFER_DCN_ENERGY_FIELD, 11);
			monster.skill05 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_BUFFER_DCN_SHIELD_FIELD, 11);
			break;
		case Monster.MonsterList.MON038_CARTER_VULTURE:
			monster.setMonsterByString(ID, "M038@14@298.333333333333@27@18.8@20@3.8@1.2@0@0@0@0@50@MONSTER_TYPE_BEAST@CRYSTAL_RED@M021_Type@D4_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_CLAW, 2);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_BUFFER_OTH_GREGARIOUS, 1);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_BUFFER_DIR_FLIGHT, 1);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_BUFFER_DIR_MURDEROUS_INSTINCT, 4);
			break;
		case Monster.MonsterList.MON039_LION:
			monster.setMonsterByString(ID, "M039@15@362@12.5@8.9@12.5@3.9@1.4@0@0@0@0@100@MONSTER_TYPE_BEAST@CRYSTAL_BLUE@M021_Type@D4_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_BITE, 17);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_EFT_ROAR, 1);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_BUFFER_DCN_BEAST_HEART, 1);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_RUDE_ATTACK, 3);
			monster.skill05 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_EFT_AMBUSH, 3);
			break;
		case Monster.MonsterList.MON040_THIEF:
			monster.setMonsterByString(ID, "M040@15@330@12.5@13.9@22.5@3.9@1.2@0@0@0@0@80@MONSTER_TYPE_HUMANOID@CRYSTAL_BLUE@M009_Type@D4_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_ATTACK_DMG_WP_DAGGER, 15);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_EFT_BACKSTAB, 1);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_DIR_SPRINKLE_SAND, 1);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_ATTACK_DMG_WP_POISON_DAGGER, 1);
			monster.skill05 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_BUFFER_DIR_SK_EVADE, 6);
			break;
		case Monster.MonsterList.MON041_MOON_WOLF:
			monster.setMonsterByString(ID, "M041@16@380@23@14@18@4@1.2@0@0@0@0@80@MONSTER_TYPE_BEAST@CRYSTAL_YELLOW@M001_Type@D4_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_BITE, 17);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_BUFFER_DIR_MURDEROUS_INSTINCT, 4);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_EFT_AMBUSH, 3);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_BUFFER_DIR_SK_HIDE, 6);
			break;
		// RUNE_MON_BUFFER_OTH_DELAYED_PAIN is normally a still buff. Its int is 1 here, 8 on
		// MON080, 12 on MON083 and 61 on MON104. MON074_SPITE_CORPSE is the only entry that puts
		// this rune into a skill slot (skill03) instead of calling setMonsterStillBuf with it.
		case Monster.MonsterList.MON042_OGRE:
			monster.setMonsterByString(ID, "M042@16@432@5@14@5@16@1.5@0@0@0@0@80@MONSTER_TYPE_HUMANOID@CRYSTAL_YELLOW@M009_Type@D4_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_MACE, 1);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_ATTACK_EFT_SK_BASH, 5);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_RECOVERY_DIS_CU_PAIN_SUPPRESSION, 1);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_THUMP, 3);
			Monster.setMonsterStillBuf(monster, Rune.RuneGameList.RUNE_MON_BUFFER_OTH_DELAYED_PAIN, 1);
			break;
		case Monster.MonsterList.MON043_GOBLIN_WARRIOR:
			monster.setMonsterByString(ID, "M043@16@404@21@9@13@14@1.2@0@0@0@0@80@MONSTER_TYPE_HUMANOID@CRYSTAL_GREEN@M009_Type@D4_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_ATTACK_DMG_WP_SHORT_SWORD, 9);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_BUFFER_DIR_SK_DEFEND, 26);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_BUFFER_DCN_COUNTER_ATTACK, 2);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_EFT_BACKSTAB, 1);
			monster.skill05 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_BUFFER_DUR_SK_BANDAGE, 11);
			Monster.setMonsterStillBuf(monster, Rune.RuneGameList.RUNE_MON_BUFFER_OTH_TACTIC, 1);
			break;
		case Monster.MonsterList.MON044_GOBLIN_BOSS:
			monster.setMonsterByString(ID, "M044@17@485.333333333333@13.5@4.1@13.5@4.1@1.3@0@0@0@0@80@MONSTER_TYPE_HUMANOID@CRYSTAL_GREEN@M009_Type@D4_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_MACE, 1);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_DIR_GOBLIN_BOMB, 1);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_OTH_DISTURB, 1);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_OTH_ENERGY_FEEDBACK, 1);
			monster.skill05 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_OTH_MAGIC_BOMB, 1);
			break;
		// Fields four and six of this text both hold 91.5, far above the neighbouring D4 entries.
		// Its bite comes from the vampire-bat rune, which puts it in the same group as MON014 and
		// MON022 rather than the plain bite entries.
		case Monster.MonsterList.MON045_MOSQUITO:
			monster.setMonsterByString(ID, "M045@13@72@91.5@3.7@91.5@3.7@1.1@0@0@0@0@80@MONSTER_TYPE_BEAST@CRYSTAL_WHITE@M010_Type@D4_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_VAMPIRE_BAT_BITE, 6);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_DUR_LESSER_DISEASE, 1);
			break;
		// The numeric fields two to thirteen of this text are identical to MON052_TROLL's. The two
		// records differ only in their tag, their CRYSTAL_* token (WHITE against BLUE) and their
		// M..._Type token (M014 against M013). Editing the numbers of one does not change the
		// other, because each case passes its own literal.
		case Monster.MonsterList.MON046_VOODOO_GOBLIN:
			monster.setMonsterByString(ID, "M046@16@412@28@4@23@4@1.1@0@0@0@0@80@MONSTER_TYPE_HUMANOID@CRYSTAL_WHITE@M014_Type@D4_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_ATTACK_DMG_FIREBALL, 1);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_HEAL_HEL_HEAL_WOUNDS, 1);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_DIR_FLARE, 1);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_OTH_FRENZY_CURSE, 1);
			monster.skill05 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_OTH_ENERGY_FEEDBACK, 1);
			monster.skill06 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_OTH_RUNE_CURSE, 1);
			break;
		case Monster.MonsterList.MON047_SKELETON_SOLDIER:
			monster.setMonsterByString(ID, "M047@16@362@28@14@13@24@1.2@0@0@0@0@80@MONSTER_TYPE_UNDEAD@CRYSTAL_PURPLE@M035_Type@D4_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_ATTACK_DMG_WP_SHORT_SWORD, 10);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_BUFFER_DIR_BONE_SHIELD, 1);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_RIGHTFLANK_ATTACK, 5);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_LEFTFLANK_ATTACK, 5);
			monster.skill05 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_EFT_BACKSTAB, 1);
			Monster.setMonsterStillBuf(monster, Rune.RuneGameList.RUNE_MON_BUFFER_OTH_SKELETON, 1);
			break;
		case Monster.MonsterList.MON048_FESTER_LADY:
			monster.setMonsterByString(ID, "M048@16@442@13@16@13@4@1.5@0@0@0@0@100@MONSTER_TYPE_UNDEAD@CRYSTAL_PURPLE@M025_Type@D4_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_CLAW, 2);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_PLAGUE_BITE, 7);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_OTH_DEVIL_FETUS, 1);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_DEBUFFER_DIR_BLASPHEMY, 6);
			Monster.setMonsterStillBuf(monster, Rune.RuneGameList.RUNE_MON_DEBUFFER_DBUF_BROKEN_BODY, 3);
			break;
		case Monster.MonsterList.MON049_WAR_BOAR:
			monster.setMonsterByString(ID, "M049@16@512@23@9@13@4@1.4@0@0@0@0@80@MONSTER_TYPE_BEAST@CRYSTAL_RED@M016_Type@D4_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_DASH, 7);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_RUDE_ATTACK, 3);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_BUFFER_DIR_GAZE, 6);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_BUFFER_DIR_SK_RAGE, 2);
			Monster.setMonsterStillBuf(monster, Rune.RuneGameList.RUNE_MON_DEBUFFER_DAP_TAMED, 1);
			break;
		case Monster.MonsterList.MON050_CRYSTAL_ANT:
			monster.setMonsterByString(ID, "M050@15@362@27.5@3.9@22.5@3.9@1.1@0@0@0@0@80@MONSTER_TYPE_BEAST@CRYSTAL_RED@M038_Type@D4_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_BITE, 16);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_BUFFER_DIR_SK_RAGE, 2);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_BUFFER_DCN_EXCITEMENT, 2);
			Monster.setMonsterStillBuf(monster, Rune.RuneGameList.RUNE_MON_BUFFER_OTH_CRYSTALLIZED, 1);
			break;
		case Monster.MonsterList.MON051_FLESH_GOLEM:
			monster.setMonsterByString(ID, "M051@17@465.333333333333@13.5@9.1@13.5@9.1@1.4@0@0@0@0@80@MONSTER_TYPE_MAGIC_CREATURE@CRYSTAL_BLUE@M022_Type@D4_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_DASH, 9);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_BUFFER_DAP_REGENERATE, 1);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_ATTACK_DMG_BLOOD_BOLT, 1);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_IRON_FIST, 1);
			Monster.setMonsterStillBuf(monster, Rune.RuneGameList.RUNE_MON_BUFFER_RUNE_HERESY, 1);
			break;
		// RUNE_BUFFER_DAP_REGENERATE is applied here as a still buff with 1, as it is on
		// MON097_TREEFOLK. MON035 and MON051 instead place the same rune in skill04 and skill02,
		// so the same rune appears both as a still buff and as a slotted skill across entries.
		case Monster.MonsterList.MON052_TROLL:
			monster.setMonsterByString(ID, "M052@16@412@28@4@23@4@1.1@0@0@0@0@80@MONSTER_TYPE_HUMANOID@CRYSTAL_BLUE@M013_Type@D4_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_DASH, 7);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_ATTACK_DMG_SMASH_FIST, 3);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_DUR_SWALLOW, 2);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_BUFFER_GLUTTONY, 1);
			Monster.setMonsterStillBuf(monster, Rune.RuneGameList.RUNE_BUFFER_DAP_REGENERATE, 1);
			break;
		case Monster.MonsterList.MON053_BITING_LEECH:
			monster.setMonsterByString(ID, "M053@16@382@13@4@33@4@1@0@0@0@0@80@MONSTER_TYPE_BEAST@CRYSTAL_YELLOW@M010_Type@D5_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_BITE, 18);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_PLAGUE_BITE, 6);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_DEBUFFER_DUR_DRAIN_LIFE, 6);
			break;
		// This entry fills all six slots. Its hallucination and banshee-wail runes both use 11,
		// while the claw, feather arrow and sprinkle-sand runes use small ints. The flight rune
		// here also appears with 1 on MON014, MON038 and MON095.
		case Monster.MonsterList.MON054_HARPY:
			monster.setMonsterByString(ID, "M054@17@465.333333333333@13.5@19.1@28.5@4.1@1.1@0@0@0@0@80@MONSTER_TYPE_BEAST@CRYSTAL_YELLOW@M021A_Type@D5_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_CLAW, 3);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_FEATHER_ARROW, 1);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_OTH_HALLUCINATION, 11);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_WAIL_OF_BANSHEE, 11);
			monster.skill05 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_DIR_SPRINKLE_SAND, 1);
			monster.skill06 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_BUFFER_DIR_FLIGHT, 1);
			break;
		case Monster.MonsterList.MON055_EVIL_GREMLIN:
			monster.setMonsterByString(ID, "M055@17@445.333333333333@13.5@4.1@15.5@9.1@1.1@0@0@0@0@80@MONSTER_TYPE_MAGIC_CREATURE@CRYSTAL_GREEN@M019_Type@D5_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_ATTACK_DMG_WP_SHORT_SWORD, 12);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_BUFFER_DCN_EXCITEMENT, 6);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_BUFFER_AAP_SNATCH_WEAPON, 2);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_DEBUFFER_DIR_CONTAIN, 1);
			break;
		case Monster.MonsterList.MON056_WINGED_BABOON:
			monster.setMonsterByString(ID, "M056@18@522@14@4.2@19@4.2@1.2@0@0@0@0@80@MONSTER_TYPE_BEAST@CRYSTAL_GREEN@M021_Type@D5_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_BITE, 31);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_ATTACK_EFT_SK_BASH, 5);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_RUDE_ATTACK, 5);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_FRENZY_SWOOP, 1);
			monster.skill05 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_HEAL_HEL_HERB, 12);
			break;
		case Monster.MonsterList.MON057_GIANT_BAT:
			monster.setMonsterByString(ID, "M057@18@474@14@4.2@24@4.2@0.9@0@0@0@0@80@MONSTER_TYPE_BEAST@CRYSTAL_WHITE@M018_Type@D5_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_PLAGUE_BITE, 6);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_BUFFER_OTH_GREGARIOUS, 6);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_BUFFER_DIR_SK_ULTRASONIC, 1);
			break;
		case Monster.MonsterList.MON058_CRYSTAL_EATER:
			monster.setMonsterByString(ID, "M058@19@582@14.5@4.3@14.5@19.3@1.5@0@0@0@0@80@MONSTER_TYPE_BEAST@CRYSTAL_WHITE@M038_Type@D5_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_RUDE_ATTACK, 5);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_BUFFER_DIR_SK_RAGE, 5);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_BUFFER_DCN_EXCITEMENT, 5);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_EFT_ROAR, 1);
			Monster.setMonsterStillBuf(monster, Rune.RuneGameList.RUNE_MON_BUFFER_OTH_CRYSTALLIZED, 1);
			break;
		case Monster.MonsterList.MON059_FAMILIARS:
			monster.setMonsterByString(ID, "M059@12@232@11@3.6@11@3.6@1.2@0@0@0@0@80@MONSTER_TYPE_MAGIC_CREATURE@CRYSTAL_PURPLE@M039_Type@D5_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_DASH, 1);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_DEBUFFER_DUR_CORRUPTION, 19);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_DUR_BURN, 2);
			Monster.setMonsterStillBuf(monster, Rune.RuneGameList.RUNE_MON_BUFFER_RUNE_MIRROR, 1);
			break;
		// MON060_WILL_O_THE_WISP and MON088_RESTLESS_SOUL carry the same four examine runes, each
		// with 1, and the same RUNE_MON_BUFFER_DIR_VOID_FORM still buff. The two records also
		// share the M003_Type token and the value 100 in the thirteenth field. They differ in
		// their tags, D..._Name tokens and the other numeric fields.
		case Monster.MonsterList.MON060_WILL_O_THE_WISP:
			monster.setMonsterByString(ID, "M060@17@165.333333333333@71@51@71@51@1.1@0@0@0@0@100@MONSTER_TYPE_UNDEAD@CRYSTAL_PURPLE@M003_Type@D5_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_EFT_ACCURATE_EXAMINE, 1);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_EFT_AGILITY_EXAMINE, 1);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_EFT_COMBAT_EXAMINE, 1);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_EFT_DEFENSE_EXAMINE, 1);
			Monster.setMonsterStillBuf(monster, Rune.RuneGameList.RUNE_MON_BUFFER_DIR_VOID_FORM, 1);
			break;
		case Monster.MonsterList.MON061_DEMON_BADGER:
			monster.setMonsterByString(ID, "M061@19@555@14.5@14.3@14.5@4.3@1.1@0@0@0@0@80@MONSTER_TYPE_BEAST@CRYSTAL_RED@M021_Type@D5_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_CLAW, 4);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_DISEASES_CLAW, 1);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_BUFFER_DIR_MURDEROUS_INSTINCT, 7);
			break;
		// RUNE_BUFFER_DAP_ATTACK_ABSORPTION and RUNE_BUFFER_DAP_MAGIC_ABSORPTION come as a pair
		// with the same int: 10 here and 11 on MON091_ADVENTURER_PRIEST. The tactic still buff
		// used here is also applied to MON043 and MON092, all with 1.
		case Monster.MonsterList.MON062_BLOOD_WOLF:
			monster.setMonsterByString(ID, "M062@20@645.333333333333@15@12.4@15@4.4@1.2@0@0@0@0@80@MONSTER_TYPE_BEAST@CRYSTAL_RED@M021_Type@D5_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_BITE, 31);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_DIRE_BITE, 1);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_EFT_REND, 1);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_BUFFER_BLOOD_EYE, 1);
			monster.skill05 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_BUFFER_DAP_ATTACK_ABSORPTION, 10);
			monster.skill06 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_BUFFER_DAP_MAGIC_ABSORPTION, 10);
			Monster.setMonsterStillBuf(monster, Rune.RuneGameList.RUNE_MON_BUFFER_OTH_TACTIC, 1);
			break;
		case Monster.MonsterList.MON063_BLADE_SPIDER:
			monster.setMonsterByString(ID, "M063@19@559@14.5@14.3@14.5@4.3@1.1@0@0@0@0@80@MONSTER_TYPE_BEAST@CRYSTAL_BLUE@M021_Type@D5_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_BITE, 31);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_RIGHTFLANK_ATTACK, 10);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_BUFFER_DIR_SK_HIDE, 5);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_EFT_AMBUSH, 5);
			monster.skill05 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_OTH_WEB, 2);
			monster.skill06 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_LEFTFLANK_ATTACK, 10);
			break;
		case Monster.MonsterList.MON064_HILL_GIANT:
			monster.setMonsterByString(ID, "M064@20@945.333333333333@26@4.4@4@4.4@1.2@0@0@0@0@100@MONSTER_TYPE_HUMANOID@CRYSTAL_BLUE@M015_Type@D5_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_MACE, 35);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_BUFFER_DIR_GAZE, 21);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_RECOVERY_DIS_CRUSH, 1);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_END_ARREST, 1);
			Monster.setMonsterStillBuf(monster, Rune.RuneGameList.RUNE_MON_BUFFER_DAP_GIANT, 1);
			break;
		case Monster.MonsterList.MON065_KILLER_SNAKE:
			monster.setMonsterByString(ID, "M065@20@645.333333333333@15@14.4@15@4.4@1.1@0@0@0@0@80@MONSTER_TYPE_BEAST@CRYSTAL_YELLOW@M008_Type@D5_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_BITE, 31);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_BUFFER_DCN_WREATHE, 9);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_DUR_MEDIUM_POISON, 1);
			Monster.setMonsterStillBuf(monster, Rune.RuneGameList.RUNE_MON_BUFFER_DCN_MD_CRUEL, 4);
			break;
		// The ninth field holds 3200 here, against 0 on every neighbouring D5 entry. The escape
		// rune in skill01 is shared with MON093_METAL_SLIME (whose ninth field holds 500) and with
		// the three MON999 rogue entries. Hide and evade both use 11 here.
		case Monster.MonsterList.MON066_BURROWING_WORM:
			monster.setMonsterByString(ID, "M066@20@499.333333333333@15@0.4@45@0.4@1.1@3200@0@0@0@100@MONSTER_TYPE_BEAST@CRYSTAL_YELLOW@M010_Type@D5_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_OTH_ESCAPE, 1);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_DIR_SPRINKLE_SAND, 1);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_BUFFER_DIR_SK_HIDE, 11);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_BUFFER_DIR_SK_EVADE, 11);
			break;
		case Monster.MonsterList.MON067_FLAME_SPIDER:
			monster.setMonsterByString(ID, "M067@20@622.333333333333@15@14.4@15@4.4@1.1@0@0@0@0@80@MONSTER_TYPE_BEAST@CRYSTAL_GREEN@M002_Type@D5_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_BITE, 31);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_DUR_MEDIUM_POISON, 1);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_BUFFER_DIR_SK_HIDE, 5);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_EFT_ACID_SPIT, 6);
			monster.skill05 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_OTH_WEB, 2);
			monster.skill06 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_RECOVERY_DIS_FEED, 1);
			break;
		// The iron golem and MON099_STONE_GOLEM share iron fist, search enemy, rush and launch,
		// and both take RUNE_MON_BUFFER_DAP_CONSTRUCT_BODY as a still buff with 1.
		// MON999_GOBLIN_MARAUDER also applies that still buff. The self-destruction rune here
		// appears again on the marauder with 3.
		case Monster.MonsterList.MON068_IRON_GOLEM:
			monster.setMonsterByString(ID, "M068@20@589.333333333333@18@4.4@15@4.4@1.3@0@0@0@0@80@MONSTER_TYPE_MAGIC_CREATURE@CRYSTAL_GREEN@M022_Type@D5_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_IRON_FIST, 2);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_DIR_SEARCH_ENEMY, 1);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_RUSH, 1);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_BUFFER_OTH_SELF_DESTRUCTION, 1);
			monster.skill05 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_DUR_LAUNCH, 1);
			Monster.setMonsterStillBuf(monster, Rune.RuneGameList.RUNE_MON_BUFFER_DAP_CONSTRUCT_BODY, 1);
			break;
		case Monster.MonsterList.MON069_POISON_SLIME:
			monster.setMonsterByString(ID, "M069@19@532@14.5@4.3@2.5@2.3@1.3@0@0@0@0@80@MONSTER_TYPE_MAGIC_CREATURE@CRYSTAL_WHITE@M026_Type@D5_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_DASH, 20);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_DEBUFFER_DUR_CORRUPTION, 19);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_DUR_MEDIUM_POISON, 1);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_DUR_LESSER_POISON, 1);
			break;
		// This is the only entry that holds RUNE_RECOVERY_DIS_MYSTERY_MASTER and
		// RUNE_ATTACK_EFT_SK_INTERRUPT. The negative-ray and enhance-ray runes both use 10. The
		// negative-ray rune appears again with 1 on MON090 and MON102.
		case Monster.MonsterList.MON070_EVIL_EYE:
			monster.setMonsterByString(ID, "M070@20@728.333333333333@15@4.4@31@4.4@1.1@0@0@0@0@100@MONSTER_TYPE_MAGIC_CREATURE@CRYSTAL_WHITE@M006_Type@D5_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_ATTACK_DMG_MG_ENERGY_ARROW, 12);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_OTH_NEGATIVE_RAY, 10);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_OTH_ENHANCE_RAY, 10);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_HEAL_HEL_HEAL_WOUNDS, 19);
			monster.skill05 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_RECOVERY_DIS_MYSTERY_MASTER, 1);
			monster.skill06 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_ATTACK_EFT_SK_INTERRUPT, 11);
			break;
		case Monster.MonsterList.MON071_ORC_SOLDIER:
			monster.setMonsterByString(ID, "M071@20@710.333333333333@15@14.4@15@19.4@1.3@0@0@0@0@80@MONSTER_TYPE_HUMANOID@CRYSTAL_PURPLE@M020_Type@D5_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_ATTACK_DMG_WP_BATTLE_AXE, 11);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_HEAL_HEL_HEAL_POTION, 5);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_BUFFER_DCN_AM_CHAIN_ARMOR, 5);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_ATTACK_DMG_WP_WHIRLWIND, 1);
			break;
		case Monster.MonsterList.MON072_BRAIN_LEECH:
			monster.setMonsterByString(ID, "M072@11@195.333333333333@10.5@3.5@20.5@3.5@1.3@0@0@0@0@80@MONSTER_TYPE_BEAST@CRYSTAL_PURPLE@M010_Type@D1_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_BITE, 9);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_PLAGUE_BITE, 4);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_DEBUFFER_DUR_DRAIN_LIFE, 4);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_OTH_HALLUCINATION, 6);
			break;
		case Monster.MonsterList.MON073_GNOLL:
			monster.setMonsterByString(ID, "M073@13@285@11.5@11.7@11.5@13.7@1.3@0@0@0@0@80@MONSTER_TYPE_HUMANOID@CRYSTAL_RED@M020_Type@D2_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_ATTACK_DMG_WP_SHORT_SWORD, 5);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_BUFFER_DIR_SK_RAGE, 2);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_RIGHTFLANK_ATTACK, 5);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_LEFTFLANK_ATTACK, 5);
			monster.skill05 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_BUFFER_AAP_SNATCH_WEAPON, 2);
			break;
		case Monster.MonsterList.MON074_SPITE_CORPSE:
			monster.setMonsterByString(ID, "M074@14@329.333333333333@12@3.8@6@18.8@1.5@0@0@0@0@80@MONSTER_TYPE_UNDEAD@CRYSTAL_RED@M025_Type@D3_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_CLAW, 2);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_PLAGUE_BITE, 7);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_BUFFER_OTH_DELAYED_PAIN, 1);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_DUR_LESSER_DISEASE, 1);
			Monster.setMonsterStillBuf(monster, Rune.RuneGameList.RUNE_MON_DEBUFFER_DBUF_BROKEN_BODY, 2);
			break;
		case Monster.MonsterList.MON075_POISON_MYCONID:
			monster.setMonsterByString(ID, "M075@15@362@12.5@3.9@2.5@3.9@1.2@0@0@0@0@80@MONSTER_TYPE_MAGIC_CREATURE@CRYSTAL_BLUE@M023_Type@D4_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_DASH, 7);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_DUR_LESSER_DISEASE, 1);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_DUR_LESSER_POISON, 1);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_OTH_HALLUCINATION, 6);
			Monster.setMonsterStillBuf(monster, Rune.RuneGameList.RUNE_MON_BUFFER_MUSHROOM_FOG, 1);
			break;
		case Monster.MonsterList.MON076_DOOM_BAT:
			monster.setMonsterByString(ID, "M076@20@645.333333333333@30@4.4@30@4.4@1.1@0@0@0@0@80@MONSTER_TYPE_BEAST@CRYSTAL_BLUE@M018_Type@D5_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_PLAGUE_BITE, 7);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_BUFFER_OTH_GREGARIOUS, 5);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_BUFFER_DIR_SK_ULTRASONIC, 1);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_FRENZY_SWOOP, 1);
			break;
		// The adventurer entries (MON077, MON078, MON084, MON085, MON091 and MON092) all end their
		// text with the M036_Type and D0_Unknown tokens. Each combines general RUNE_* weapon,
		// armour, potion or buff runes rather than mostly monster-only ones.
		case Monster.MonsterList.MON077_ADVENTURER_HUMAN:
			monster.setMonsterByString(ID, "M077@17@482.333333333333@13.5@14.1@13.5@14.1@1.2@0@0@0@0@80@MONSTER_TYPE_HUMANOID@CRYSTAL_YELLOW@M036_Type@D0_Unknown@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_ATTACK_DMG_WP_SHORT_SWORD, 12);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_BUFFER_DIR_SK_EVADE, 11);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_BUFFER_AAP_SNATCH_WEAPON, 2);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_BUFFER_DCN_AM_PADDED, 8);
			monster.skill05 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_BUFFER_DUR_SK_BANDAGE, 5);
			break;
		case Monster.MonsterList.MON078_ADVENTURER_ELF:
			monster.setMonsterByString(ID, "M078@19@429@14.5@19.3@29.5@4.3@1@0@0@0@0@80@MONSTER_TYPE_HUMANOID@CRYSTAL_YELLOW@M036_Type@D0_Unknown@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_ATTACK_DMG_WP_LONG_SWORD, 7);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_ATTACK_DMG_CLASH, 5);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_HEAL_HEL_HEAL_POTION, 3);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_BUFFER_DCN_AM_CHAIN_ARMOR, 5);
			monster.skill05 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_BUFFER_DIR_SK_CONCENTRATE, 11);
			break;
		case Monster.MonsterList.MON079_CROCODILE_OSTRICH:
			monster.setMonsterByString(ID, "M079@20@725.333333333333@15@4.4@5@19.4@1.2@0@0@0@0@80@MONSTER_TYPE_BEAST@CRYSTAL_GREEN@M021_Type@D1_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_CLAW, 4);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_EFT_REND, 1);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_DIRE_BITE, 1);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_BUFFER_DIR_MURDEROUS_INSTINCT, 4);
			break;
		case Monster.MonsterList.MON080_WARTS_APE:
			monster.setMonsterByString(ID, "M080@21@712@15.5@12.5@15.5@4.5@1.2@0@0@0@0@80@MONSTER_TYPE_BEAST@CRYSTAL_GREEN@M021_Type@D2_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_DASH, 34);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_ATTACK_EFT_SK_BASH, 5);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_RUDE_ATTACK, 5);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_BUFFER_DCN_BEAST_HEART, 2);
			Monster.setMonsterStillBuf(monster, Rune.RuneGameList.RUNE_MON_BUFFER_OTH_DELAYED_PAIN, 8);
			break;
		case Monster.MonsterList.MON081_EDEMA_ZOMBIE:
			monster.setMonsterByString(ID, "M081@22@782@16@4.6@16@19.6@1.5@0@0@0@0@80@MONSTER_TYPE_UNDEAD@CRYSTAL_WHITE@M025_Type@D3_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_DASH, 36);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_PLAGUE_BITE, 7);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_EFT_ACID_SPIT, 8);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_DEBUFFER_DUR_CORRUPTION, 18);
			break;
		case Monster.MonsterList.MON082_WINGED_KING:
			monster.setMonsterByString(ID, "M082@25@1012@17.5@14.9@17.5@4.9@1.2@0@0@0@0@80@MONSTER_TYPE_BEAST@CRYSTAL_WHITE@M021_Type@D4_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_BITE, 63);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_ATTACK_EFT_SK_BASH, 6);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_RUDE_ATTACK, 13);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_FRENZY_SWOOP, 5);
			monster.skill05 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_HEAL_HEL_HERB, 19);
			Monster.setMonsterStillBuf(monster, Rune.RuneGameList.RUNE_MON_BUFFER_DCN_MD_CRUEL, 6);
			break;
		// This entry fills all six slots and also calls setMonsterStillBuf. It shares mace, bash,
		// pain suppression and thump with MON042_OGRE but uses higher ints (60, 5, 1 and 10). It
		// also adds an immunize-pain rune and roar.
		case Monster.MonsterList.MON083_DIRE_OGRE:
			monster.setMonsterByString(ID, "M083@26@1395.33333333333@8@15@3@15@1.5@0@0@0@0@80@MONSTER_TYPE_HUMANOID@CRYSTAL_PURPLE@M012_Type@D5_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_MACE, 60);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_ATTACK_EFT_SK_BASH, 5);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_RECOVERY_DIS_CU_PAIN_SUPPRESSION, 1);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_THUMP, 10);
			monster.skill05 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_BUFFER_OTH_IMMUNIZE_PAIN, 1);
			monster.skill06 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_EFT_ROAR, 1);
			Monster.setMonsterStillBuf(monster, Rune.RuneGameList.RUNE_MON_BUFFER_OTH_DELAYED_PAIN, 12);
			break;
		case Monster.MonsterList.MON084_ADVENTURER_DWARF:
			monster.setMonsterByString(ID, "M084@27@1332@18.5@5.1@3.5@25.1@1.4@0@0@0@0@80@MONSTER_TYPE_HUMANOID@CRYSTAL_PURPLE@M036_Type@D0_Unknown@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_ATTACK_DMG_WP_BATTLE_AXE, 17);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_HEAL_HEL_HEAL_POTION, 5);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_BUFFER_DCN_AM_CHAIN_ARMOR, 5);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_BUFFER_DIR_SK_DEFEND, 15);
			monster.skill05 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_BUFFER_DIR_SK_SHIELD, 15);
			monster.skill06 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_BUFFER_OTH_GUARDING, 10);
			break;
		case Monster.MonsterList.MON085_ADVENTURER_ORC:
			monster.setMonsterByString(ID, "M085@29@1485.33333333333@19.5@15.3@9.5@5.3@1.2@0@0@0@0@80@MONSTER_TYPE_HUMANOID@CRYSTAL_RED@M036_Type@D0_Unknown@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_ATTACK_DMG_WP_BATTLE_AXE, 19);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_HEAL_HEL_HEAL_POTION, 5);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_BUFFER_DCN_AM_LEATHER_ARMOR, 9);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_BUFFER_DIR_ARMS_LORE, 15);
			monster.skill05 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_BUFFER_DIR_SK_CONCENTRATE, 15);
			monster.skill06 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_BUFFER_DIR_SK_RAGE, 10);
			break;
		case Monster.MonsterList.MON086_DIRE_BEAR:
			monster.setMonsterByString(ID, "M086@30@1462@10@5.4@10@5.4@1.2@0@0@0@0@80@MONSTER_TYPE_BEAST@CRYSTAL_RED@M027_Type@D1_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_BITE, 90);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_DIRE_BITE, 5);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_EFT_REND, 5);
			break;
		case Monster.MonsterList.MON087_LIZARD_BEAST:
			monster.setMonsterByString(ID, "M087@32@1833.33333333333@21@5.6@1@5.6@1.6@0@0@0@0@80@MONSTER_TYPE_BEAST@CRYSTAL_BLUE@M021_Type@D2_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_DASH, 60);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_DUR_SWALLOW, 7);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_BUFFER_DIR_GAZE, 15);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_RUDE_ATTACK, 20);
			Monster.setMonsterStillBuf(monster, Rune.RuneGameList.RUNE_MON_BUFFER_DCN_HARD_SCALE, 1);
			break;
		case Monster.MonsterList.MON088_RESTLESS_SOUL:
			monster.setMonsterByString(ID, "M088@34@282@73@50.8@73@50.8@1.1@0@0@0@0@100@MONSTER_TYPE_UNDEAD@CRYSTAL_BLUE@M003_Type@D3_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_EFT_ACCURATE_EXAMINE, 1);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_EFT_AGILITY_EXAMINE, 1);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_EFT_COMBAT_EXAMINE, 1);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_EFT_DEFENSE_EXAMINE, 1);
			Monster.setMonsterStillBuf(monster, Rune.RuneGameList.RUNE_MON_BUFFER_DIR_VOID_FORM, 1);
			break;
		case Monster.MonsterList.MON089_MUTATION_GHOUL:
			monster.setMonsterByString(ID, "M089@36@2112@23@16@23@6@1.2@0@0@0@0@80@MONSTER_TYPE_UNDEAD@CRYSTAL_YELLOW@M007_Type@D4_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_CLAW, 15);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_DISEASES_CLAW, 3);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_EFT_CANNIBALIZE, 3);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_ATTACK_EFT_SK_BASH, 6);
			break;
		case Monster.MonsterList.MON090_MIND_DEMON:
			monster.setMonsterByString(ID, "M090@37@2232@23.5@6.1@23.5@6.1@1.2@0@0@0@0@80@MONSTER_TYPE_DEMON@CRYSTAL_YELLOW@M024_Type@D5_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_ATTACK_DMG_MG_FLAMING_ARROW, 130);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_OTH_GREED, 1);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_OTH_DEVIL_FETUS, 2);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_OTH_NEGATIVE_RAY, 1);
			monster.skill05 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_HEAL_HEL_HEAL_WOUNDS, 19);
			break;
		case Monster.MonsterList.MON091_ADVENTURER_PRIEST:
			monster.setMonsterByString(ID, "M091@38@1855.33333333333@24@6.2@24@6.2@1.2@0@0@0@0@80@MONSTER_TYPE_HUMANOID@CRYSTAL_GREEN@M036_Type@D0_Unknown@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_ATTACK_DMG_MG_HOLY_BOLT, 15);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_HEAL_HEL_HEAL_WOUNDS, 19);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_BUFFER_DAP_ATTACK_ABSORPTION, 11);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_BUFFER_DAP_MAGIC_ABSORPTION, 11);
			monster.skill05 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_DEBUFFER_OTH_RECOIL, 11);
			monster.skill06 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_OTH_THORNS, 5);
			break;
		case Monster.MonsterList.MON092_ADVENTURE_KNIGHT:
			monster.setMonsterByString(ID, "M092@39@2482@24.5@6.3@24.5@21.3@1.2@0@0@0@0@80@MONSTER_TYPE_HUMANOID@CRYSTAL_GREEN@M036_Type@D0_Unknown@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_ATTACK_DMG_WP_BASTARD_SWORD, 19);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_ATTACK_EFT_SK_SHIELD_BREAK, 11);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_BUFFER_DCN_AM_CHAIN_ARMOR, 5);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_BUFFER_OTH_GUARDING, 6);
			monster.skill05 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_BUFFER_DIR_SK_SHIELD, 16);
			Monster.setMonsterStillBuf(monster, Rune.RuneGameList.RUNE_MON_BUFFER_OTH_TACTIC, 1);
			break;
		case Monster.MonsterList.MON093_METAL_SLIME:
			monster.setMonsterByString(ID, "M093@15@199@12.5@3.9@42.5@3.9@1@500@0@0@0@80@MONSTER_TYPE_MAGIC_CREATURE@CRYSTAL_WHITE@M026_Type@D1_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_DASH, 7);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_OTH_ESCAPE, 1);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_BUFFER_DIR_SK_HIDE, 5);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_BUFFER_DIR_SK_EVADE, 5);
			break;
		case Monster.MonsterList.MON094_MIASMA_SLIME:
			monster.setMonsterByString(ID, "M094@17@465.333333333333@13.5@4.1@13.5@4.1@1.8@0@0@0@0@80@MONSTER_TYPE_MAGIC_CREATURE@CRYSTAL_WHITE@M026_Type@D2_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_EFT_ACID_SPIT, 5);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_DEBUFFER_DUR_CORRUPTION, 19);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_DUR_MEDIUM_POISON, 1);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_DUR_LESSER_POISON, 1);
			break;
		case Monster.MonsterList.MON095_SWOOP_LEECH:
			monster.setMonsterByString(ID, "M095@20@645.333333333333@15@14.4@25@4.4@1.2@0@0@0@0@80@MONSTER_TYPE_BEAST@CRYSTAL_PURPLE@M010_Type@D3_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_BITE, 31);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_PLAGUE_BITE, 12);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_DEBUFFER_DUR_DRAIN_LIFE, 12);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_BUFFER_DIR_FLIGHT, 1);
			break;
		case Monster.MonsterList.MON096_VENOM_ZOMBIE:
			monster.setMonsterByString(ID, "M096@25@1012@17.5@4.9@17.5@4.9@1.8@0@0@0@0@80@MONSTER_TYPE_UNDEAD@CRYSTAL_PURPLE@M025_Type@D4_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_DASH, 36);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_EFT_ACID_SPIT, 8);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_RECOVERY_DIS_FEED, 1);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_DUR_MEDIUM_POISON, 1);
			monster.skill05 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_DUR_LESSER_POISON, 1);
			Monster.setMonsterStillBuf(monster, Rune.RuneGameList.RUNE_MON_BUFFER_POISON_BLOOD, 1);
			break;
		case Monster.MonsterList.MON097_TREEFOLK:
			monster.setMonsterByString(ID, "M097@30@1462@20@5.4@1@24.4@1.8@0@0@0@0@80@MONSTER_TYPE_MAGIC_CREATURE@CRYSTAL_RED@M023_Type@D5_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_DASH, 55);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_EFT_FORCE_OF_NATURE, 1);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_OTH_THORNS, 6);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_BUFFER_DAP_TOUGH, 1);
			monster.skill05 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_BUFFER_DUR_ROOTBOUND, 1);
			monster.skill06 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_BUFFER_DIR_FURIOUS, 1);
			Monster.setMonsterStillBuf(monster, Rune.RuneGameList.RUNE_BUFFER_DAP_REGENERATE, 1);
			break;
		case Monster.MonsterList.MON098_ASSAULT_ZOMBIE:
			monster.setMonsterByString(ID, "M098@30@1462@25@5.4@20@5.4@1.1@0@0@0@0@80@MONSTER_TYPE_UNDEAD@CRYSTAL_RED@M025_Type@D1_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_DASH, 56);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_CHARGE, 1);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_DEBUFFER_DIR_CONTAIN, 15);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_RUDE_ATTACK, 30);
			monster.skill05 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_BUFFER_DIR_SK_ULTRASONIC, 1);
			Monster.setMonsterStillBuf(monster, Rune.RuneGameList.RUNE_MON_DEBUFFER_DBUF_BROKEN_BODY, 5);
			break;
		// This is one of the few entries combining all six slots with a still buff. Its skill06
		// rock-throwing rune is shared only with MON101_CYCLOPS, where it sits in skill03.
		case Monster.MonsterList.MON099_STONE_GOLEM:
			monster.setMonsterByString(ID, "M099@32@1665.33333333333@50@5.6@21@5.6@1.5@0@0@0@0@80@MONSTER_TYPE_MAGIC_CREATURE@CRYSTAL_BLUE@M022_Type@D2_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_IRON_FIST, 7);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_DIR_SEARCH_ENEMY, 1);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_RUSH, 1);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_END_ARREST, 1);
			monster.skill05 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_DUR_LAUNCH, 1);
			monster.skill06 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_ROCK_THROWING, 1);
			Monster.setMonsterStillBuf(monster, Rune.RuneGameList.RUNE_MON_BUFFER_DAP_CONSTRUCT_BODY, 1);
			break;
		case Monster.MonsterList.MON100_BLAZE_LION:
			monster.setMonsterByString(ID, "M100@34@1882@22@10.8@22@5.8@1.3@0@0@0@0@80@MONSTER_TYPE_BEAST@CRYSTAL_BLUE@M021_Type@D3_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_BITE, 151);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_EFT_ROAR, 1);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_BUFFER_DCN_BEAST_HEART, 5);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_RUDE_ATTACK, 30);
			monster.skill05 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_BUFFER_DAP_HASTE, 15);
			monster.skill06 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_DIR_FLARE, 1);
			break;
		case Monster.MonsterList.MON101_CYCLOPS:
			monster.setMonsterByString(ID, "M101@36@2112@23@14@23@21@1.5@0@0@0@0@80@MONSTER_TYPE_HUMANOID@CRYSTAL_YELLOW@M015_Type@D4_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_GREAT_AXE, 15);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_BUFFER_DIR_GAZE, 19);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_ROCK_THROWING, 1);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_BUFFER_AAP_SNATCH_WEAPON, 2);
			monster.skill05 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_ATTACK_DMG_SMASH_FIST, 19);
			Monster.setMonsterStillBuf(monster, Rune.RuneGameList.RUNE_MON_DEBUFFER_DAP_SINGLEEYE, 1);
			break;
		case Monster.MonsterList.MON102_SUCCUBUS:
			monster.setMonsterByString(ID, "M102@38@2355.33333333333@24@6.2@34@6.2@1.2@0@0@0@0@80@MONSTER_TYPE_DEMON@CRYSTAL_YELLOW@M024_Type@D5_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_ELEMENT_BOLT, 12);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_EFT_FORGOTTEN_TOUCH, 1);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_EFT_POSSESSED, 1);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_WAIL_OF_BANSHEE, 70);
			monster.skill05 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_OTH_HALLUCINATION, 15);
			monster.skill06 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_OTH_NEGATIVE_RAY, 1);
			break;
		// The tenth field holds 1234 here, a value no other entry uses. The capture debuff in
		// skill04 is unique to this entry, and the cruel still buff reaches its largest int, 10,
		// here.
		case Monster.MonsterList.MON103_CAT_SITH:
			monster.setMonsterByString(ID, "M103@40@2612@35@16.4@85@16.4@0.9@0@1234@0@0@80@MONSTER_TYPE_DEMON@CRYSTAL_RED@M039_Type@D1_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_CLAW, 28);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_BUFFER_GLUTTONY, 8);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_DUR_SWALLOW, 15);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_DIR_CAPTURE, 1);
			monster.skill05 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_EFT_BACKSTAB, 18);
			monster.skill06 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_FRENZY_SWOOP, 5);
			Monster.setMonsterStillBuf(monster, Rune.RuneGameList.RUNE_MON_BUFFER_DCN_MD_CRUEL, 10);
			break;
		// The text's seventh field holds 66.4, while MON105_ABOMINATION has 66.4 in its fifth
		// field and 16.4 in its seventh, the reverse placement. The three D-token bosses MON104 to
		// MON107 all carry the M039_Type token, like MON059 and MON103.
		case Monster.MonsterList.MON104_BEHEMOTH:
			monster.setMonsterByString(ID, "M104@40@4612@35@16.4@35@66.4@1.6@0@0@0@0@80@MONSTER_TYPE_BEAST@CRYSTAL_YELLOW@M039_Type@D2_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_DASH, 164);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_CHARGE, 2);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_EFT_ROAR, 9);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_BUFFER_DCN_BEAST_HEART, 9);
			monster.skill05 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_RUDE_ATTACK, 60);
			monster.skill06 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_THUMP, 19);
			Monster.setMonsterStillBuf(monster, Rune.RuneGameList.RUNE_MON_BUFFER_OTH_DELAYED_PAIN, 61);
			break;
		case Monster.MonsterList.MON105_ABOMINATION:
			monster.setMonsterByString(ID, "M105@40@3612@35@66.4@35@16.4@1.6@0@0@0@0@80@MONSTER_TYPE_DEMON@CRYSTAL_PURPLE@M039_Type@D3_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_PLAGUE_BITE, 90);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_ATTACK_EFT_SK_BASH, 8);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_DEBUFFER_DIR_BLASPHEMY, 18);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_EFT_SOUL_TEARING, 1);
			monster.skill05 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_OTH_DEVIL_FETUS, 3);
			monster.skill06 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_BUFFER_DIR_SK_RAGE, 19);
			Monster.setMonsterStillBuf(monster, Rune.RuneGameList.RUNE_MON_BUFFER_RUNE_HERESY, 1);
			break;
		case Monster.MonsterList.MON106_FLOWER_QUEEN:
			monster.setMonsterByString(ID, "M106@40@3112@40@21.4@40@21.4@1@0@0@0@0@80@MONSTER_TYPE_MAGIC_CREATURE@CRYSTAL_GREEN@M039_Type@D4_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_DEBUFFER_DUR_CORRUPTION, 50);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_DIR_SPRINKLE_SAND, 10);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_OTH_THORNS, 20);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_OTH_RUNE_CURSE, 5);
			monster.skill05 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_OTH_FRENZY_CURSE, 20);
			monster.skill06 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_OTH_MAGIC_BOMB, 5);
			Monster.setMonsterStillBuf(monster, Rune.RuneGameList.RUNE_MON_BUFFER_RUNE_MIRROR, 1);
			break;
		case Monster.MonsterList.MON107_SPIDER_QUEEN:
			monster.setMonsterByString(ID, "M107@40@2612@40@21.4@40@21.4@1@0@0@0@0@80@MONSTER_TYPE_DEMON@CRYSTAL_BLUE@M039_Type@D5_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_CLAW, 26);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_OTH_MEGA_POISON, 1);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_EFT_SUMMON_GUARD, 1);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_POISON_BOLT, 10);
			monster.skill05 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_OTH_WEB, 3);
			monster.skill06 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_RECOVERY_DIS_FEED, 1);
			Monster.setMonsterStillBuf(monster, Rune.RuneGameList.RUNE_MON_BUFFER_DAP_POISON_SHELL, 1);
			break;
		// This text's tag is "M999_5" rather than an Mnnn form, and its second field is 1. Its six
		// slots draw only on transfer and debuff runes. No damage rune such as bite, dash or a
		// weapon appears among them.
		case Monster.MonsterList.MON999_OUTSIDER_WATCHER:
			monster.setMonsterByString(ID, "M999_5@1@9012@99@0.5@0.5@0.5@1.3@0@0@0@0@80@MONSTER_TYPE_MAGIC_CREATURE@CRYSTAL_PURPLE@M040_Type@D0_Unknown@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_OTH_OUSIDER_TRANSFER, 1);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_DIR_FLARE, 1);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_OTH_HALLUCINATION, 20);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_OTH_RUNE_CURSE, 1);
			monster.skill05 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_OTH_MAGIC_BOMB, 1);
			monster.skill06 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_OTH_DISTURB, 1);
			break;
		// The MON999_EMPIRE_SOLDIER, MON999_ORC_BANDIT and MON999_GOBLIN_MARAUDER texts are the
		// only ones with a non-zero twelfth field (1, 3 and 5). They also have non-zero tenth
		// fields (50, 100 and 500), and the marauder alone has a non-zero eleventh field.
		case Monster.MonsterList.MON999_EMPIRE_SOLDIER:
			monster.setMonsterByString(ID, "M999_6@11@195.333333333333@10.5@3.5@45.5@3.5@1.3@0@50@0@1@80@MONSTER_TYPE_HUMANOID@CRYSTAL_YELLOW@M009_Type@D0_Unknown@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_ATTACK_DMG_WP_SHORT_SWORD, 4);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_BUFFER_DIR_SK_EVADE, 10);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_HEAL_HEL_HERB, 3);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_BUFFER_AAP_SNATCH_WEAPON, 2);
			monster.skill05 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_DIR_SPRINKLE_SAND, 1);
			break;
		case Monster.MonsterList.MON999_ORC_BANDIT:
			monster.setMonsterByString(ID, "M999_7@18@522@14@4.2@14@24.2@1.3@0@100@0@3@80@MONSTER_TYPE_HUMANOID@CRYSTAL_GREEN@M020_Type@D0_Unknown@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_ATTACK_DMG_WP_BATTLE_AXE, 5);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_HEAL_HEL_HERB, 11);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_BUFFER_DCN_AM_LEATHER_ARMOR, 9);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_BUFFER_DIR_ARMS_LORE, 15);
			monster.skill05 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_BUFFER_DIR_SK_RAGE, 4);
			break;
		case Monster.MonsterList.MON999_GOBLIN_MARAUDER:
			monster.setMonsterByString(ID, "M999_8@25@1512@37.5@4.9@7.5@19.9@1.3@0@500@1@5@80@MONSTER_TYPE_MAGIC_CREATURE@CRYSTAL_GREEN@M014_Type@D0_Unknown@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_IRON_FIST, 4);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_CHARGE, 1);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_BUFFER_OTH_SELF_DESTRUCTION, 3);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_DIR_GOBLIN_BOMB, 7);
			monster.skill05 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_ATTACK_DMG_GOBLIN_ROCKET, 11);
			Monster.setMonsterStillBuf(monster, Rune.RuneGameList.RUNE_MON_BUFFER_DAP_CONSTRUCT_BODY, 1);
			break;
		// The three rogue entries (tags M999_9, M999_10 and M999_11) have identical rune lists and
		// identical text except for the tag and the sixth field (65.5, 25.5 and 45.5). Their
		// skill01 is the only place in this switch where RUNE_DEBUFFER_DUR_SPIKE_TRAP is used.
		case Monster.MonsterList.MON999_DIAMOND_ROGUE:
			monster.setMonsterByString(ID, "M999_9@1@12@5.5@2.5@65.5@2.5@1.1@0@0@0@0@80@MONSTER_TYPE_MAGIC_CREATURE@CRYSTAL_WHITE@M041_Type@D0_Unknown@");
			// The spike trap's int follows GlobatData.playerLV() instead of a fixed literal, so
			// the same ID yields different monsters as that value changes. The (int) cast drops
			// any fractional part: a value of 9.7 would give 9. The value is read again on every
			// call, so two calls made at different player levels do not match.
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_DEBUFFER_DUR_SPIKE_TRAP, (int)GlobatData.playerLV());
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_OTH_ESCAPE, 1);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_DIR_SPRINKLE_SAND, 1);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_DIR_FLARE, 1);
			monster.skill05 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_BUFFER_DIR_SK_HIDE, 11);
			break;
		case Monster.MonsterList.MON999_GOLD_ROGUE:
			monster.setMonsterByString(ID, "M999_10@1@12@5.5@2.5@25.5@2.5@1.1@0@0@0@0@80@MONSTER_TYPE_MAGIC_CREATURE@CRYSTAL_WHITE@M041_Type@D0_Unknown@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_DEBUFFER_DUR_SPIKE_TRAP, (int)GlobatData.playerLV());
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_OTH_ESCAPE, 1);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_DIR_SPRINKLE_SAND, 1);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_DIR_FLARE, 1);
			monster.skill05 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_BUFFER_DIR_SK_HIDE, 11);
			break;
		case Monster.MonsterList.MON999_SHARD_ROGUE:
			monster.setMonsterByString(ID, "M999_11@1@12@5.5@2.5@45.5@2.5@1.1@0@0@0@0@80@MONSTER_TYPE_MAGIC_CREATURE@CRYSTAL_WHITE@M041_Type@D0_Unknown@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_DEBUFFER_DUR_SPIKE_TRAP, (int)GlobatData.playerLV());
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_OTH_ESCAPE, 1);
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_DIR_SPRINKLE_SAND, 1);
			monster.skill04 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_DIR_FLARE, 1);
			monster.skill05 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_BUFFER_DIR_SK_HIDE, 11);
			break;
		// The three mimic entries share one text except for the tag (M999_1 to M999_3) and the
		// tenth field (300, 600 and 1000). In the bite int, the cast binds tighter than the
		// multiplication, so the value is truncated first and then multiplied. A playerLV of 10
		// gives bite 30 here, 40 for the large mimic and 50 for the crazy one.
		case Monster.MonsterList.MON0999_MIMIC:
			monster.setMonsterByString(ID, "M999_1@1@12@5.5@17.5@5.5@2.5@1.4@0@300@0@0@50@MONSTER_TYPE_MAGIC_CREATURE@CRYSTAL_PURPLE@M033_Type@D0_Unknown@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_BITE, (int)GlobatData.playerLV() * 3);
			break;
		case Monster.MonsterList.MON0999_LARGE_MIMIC:
			monster.setMonsterByString(ID, "M999_2@1@12@5.5@17.5@5.5@2.5@1.4@0@600@0@0@50@MONSTER_TYPE_MAGIC_CREATURE@CRYSTAL_PURPLE@M033_Type@D0_Unknown@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_BITE, (int)GlobatData.playerLV() * 4);
			// The swallow int is computed in float as playerLV()/6 + 1 and truncated only at the
			// end. Level 5 gives 0.833 + 1, which becomes 1. Level 12 gives exactly 3. Level 17
			// gives 3.833, which becomes 3. For any non-negative level the result is therefore at
			// least 1.
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_DUR_SWALLOW, (int)(GlobatData.playerLV() / 6f + 1f));
			break;
		case Monster.MonsterList.MON0999_CRAZY_MIMIC:
			monster.setMonsterByString(ID, "M999_3@1@12@5.5@17.5@5.5@2.5@1.4@0@1000@0@0@50@MONSTER_TYPE_MAGIC_CREATURE@CRYSTAL_PURPLE@M033_Type@D0_Unknown@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_BITE, (int)GlobatData.playerLV() * 5);
			monster.skill02 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_DEBUFFER_DUR_SWALLOW, (int)(GlobatData.playerLV() / 6f + 1f));
			// The dire bite uses the same playerLV()/6 + 1 formula as the swallow debuff above it,
			// so both ints always match for this entry. At level 12 both are 3, while the bite in
			// skill01 is 12 × 5 = 60.
			monster.skill03 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_DIRE_BITE, (int)(GlobatData.playerLV() / 6f + 1f));
			break;
		// The tag is M999_4. Its ninth and tenth fields (90 and 300) are both non-zero, a
		// combination no other entry has, while fields two to seven are all small values. The
		// single bite with 1 matches MON999_TEST_MON's bite int rather than MON001_RAT's.
		case Monster.MonsterList.MON999_WEAK_RAT:
			monster.setMonsterByString(ID, "M999_4@1@6@1@1@1@1@1.5@90@300@0@0@50@MONSTER_TYPE_BEAST@CRYSTAL_RED@M004_Type@D1_Name@");
			monster.skill01 = Skill.getMonsterSkill(Rune.RuneGameList.RUNE_MON_ATTACK_DMG_BITE, 1);
			break;
		}
		// This branch runs for every ID that applyRank accompanies, including an ID that matched
		// no case, because it sits after the switch. When applyRank is false, both helpers are
		// skipped and the spType used by the crystal check below comes only from earlier
		// initialisation.
		if (applyRank)
		{
			// setMonsterSPType is called before setMonsterRank, so whatever it writes to the
			// monster is already in place when the rank helper runs. Both are static and receive
			// the same instance, which they modify in place; the method does not replace the local
			// reference after either call.
			Monster.setMonsterSPType(monster);
			Monster.setMonsterRank(monster);
		}
		// The crystal type is kept only if spType is not MON_SP_CRYSTALLIED and the ID is none of
		// the three crystal IDs. For example, a MON001_RAT whose special type came out as
		// MON_SP_CRYSTALLIED does not return early and gets a new random crystal. A
		// MON031_CRYSTAL_RAT always gets one, whatever applyRank and spType are.
		if (monster.spType != Monster.SpecialMonster.MON_SP_CRYSTALLIED && monster.ID != Monster.MonsterList.MON031_CRYSTAL_RAT && monster.ID != Monster.MonsterList.MON050_CRYSTAL_ANT && monster.ID != Monster.MonsterList.MON058_CRYSTAL_EATER)
		{
			return monster;
		}
		// Monster.getRandomCrystalType supplies a fresh value that overwrites crystalType. Because
		// the call is made once per getMonsterByID call, two monsters built from the same crystal
		// ID can end up with different crystal types, while entries that returned early keep the
		// value set earlier.
		monster.crystalType = Monster.getRandomCrystalType();
		return monster;
	}
}
