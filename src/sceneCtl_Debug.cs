/*
 * A debug panel that lets a tester flip test flags held on the shared GlobatData.gv() instance and
 * apply save-data shortcuts through static GlobatData calls. Each flag has a UILabel whose alpha
 * mirrors it: 1.0 when the flag is set, 0.5 when it is clear. Start paints every label from the
 * current flags. Each public set method inverts one flag and then repaints only its own label, so
 * the labels stay in step as long as the flags change only through these methods. The remaining
 * public methods unlock stages, grant runes and resources, or set the player level, one call each.
 */
using UnityEngine;

public class sceneCtl_Debug : MonoBehaviour
{
    /// <summary>
    /// One label per toggleable flag; only its alpha is changed here, as the on/off indicator for
    /// the matching flag.
    /// </summary>
    public UILabel label_TEST_FLAG_CRITICAL_TEST;
    public UILabel label_TEST_FLAG_BLOCK_TEST;
    public UILabel label_TEST_FLAG_RUSH_DUNGEON;
    public UILabel label_TEST_FLAG_SHOW_ALL_WORLD_STORY;
    public UILabel label_TEST_FLAG_SHOW_ALL_MONSTER_COLLECT;
    public Camera cam;
    GoogleMobileAds.Api.InterstitialAd gAD;
    private bool doOnce;

    void Start()
    {
        // When the evaluation flag is set the panel's GameObject is deactivated. There is no
        // return, so the label alphas below are still assigned.
        if (GlobatData.gv().TEST_FLAG_EVALUATION_VERSION == true)
        {
            gameObject.SetActive(false);
        }
        // Full alpha means the flag is on and half alpha means it is off. For example, with
        // TEST_FLAG_CRITICAL_TEST false the label shows at 0.5.
        label_TEST_FLAG_CRITICAL_TEST.alpha = GlobatData.gv().TEST_FLAG_CRITICAL_TEST ? 1.0f : 0.5f;
        label_TEST_FLAG_BLOCK_TEST.alpha = GlobatData.gv().TEST_FLAG_BLOCK_TEST ? 1.0f : 0.5f;
        label_TEST_FLAG_RUSH_DUNGEON.alpha = GlobatData.gv().TEST_FLAG_RUSH_DUNGEON ? 1.0f : 0.5f;
        label_TEST_FLAG_SHOW_ALL_WORLD_STORY.alpha = GlobatData.gv().TEST_FLAG_SHOW_ALL_WORLD_STORY ? 1.0f : 0.5f;
        label_TEST_FLAG_SHOW_ALL_MONSTER_COLLECT.alpha = GlobatData.gv().TEST_FLAG_SHOW_ALL_MONSTER_COLLECT ? 1.0f : 0.5f;
    }

    public void setTEST_FLAG_CRITICAL_TEST()
    {
        // The flag is inverted first and the alpha is read afterwards, so the label shows the new
        // state. Calling this twice restores both the flag and the label.
        GlobatData.gv().TEST_FLAG_CRITICAL_TEST = !GlobatData.gv().TEST_FLAG_CRITICAL_TEST;
        label_TEST_FLAG_CRITICAL_TEST.alpha = GlobatData.gv().TEST_FLAG_CRITICAL_TEST ? 1.0f : 0.5f;
    }

    public void setTEST_FLAG_BLOCK_TEST()
    {
        GlobatData.gv().TEST_FLAG_BLOCK_TEST = !GlobatData.gv().TEST_FLAG_BLOCK_TEST;
        label_TEST_FLAG_BLOCK_TEST.alpha = GlobatData.gv().TEST_FLAG_BLOCK_TEST ? 1.0f : 0.5f;
    }

    public void setTEST_FLAG_RUSH_DUNGEON()
    {
        GlobatData.gv().TEST_FLAG_RUSH_DUNGEON = !GlobatData.gv().TEST_FLAG_RUSH_DUNGEON;
        // Both rush-dungeon intervals go back to 0 on every toggle, whether the flag was just
        // turned on or off.
        GlobatData.gv().TEST_VAR_RUSH_DUNGEON_COMBAT_INTERVAL = 0;
        GlobatData.gv().TEST_VAR_RUSH_DUNGEON_EVENT_INTERVAL = 0;
        label_TEST_FLAG_RUSH_DUNGEON.alpha = GlobatData.gv().TEST_FLAG_RUSH_DUNGEON ? 1.0f : 0.5f;
    }

    public void setTEST_FLAG_SHOW_ALL_WORLD_STORY()
    {
        GlobatData.gv().TEST_FLAG_SHOW_ALL_WORLD_STORY = !GlobatData.gv().TEST_FLAG_SHOW_ALL_WORLD_STORY;
        label_TEST_FLAG_SHOW_ALL_WORLD_STORY.alpha = GlobatData.gv().TEST_FLAG_SHOW_ALL_WORLD_STORY ? 1.0f : 0.5f;
    }

    public void setTEST_FLAG_SHOW_ALL_MONSTER_COLLECT()
    {
        GlobatData.gv().TEST_FLAG_SHOW_ALL_MONSTER_COLLECT = !GlobatData.gv().TEST_FLAG_SHOW_ALL_MONSTER_COLLECT;
        label_TEST_FLAG_SHOW_ALL_MONSTER_COLLECT.alpha = GlobatData.gv().TEST_FLAG_SHOW_ALL_MONSTER_COLLECT ? 1.0f : 0.5f;
    }

    public void log_test()
    {
        // Grants a single rune, RUNE_BUFFER_DIR_SK_SHIELD, through the same giveRune call that
        // enableAllStage uses.
        GlobatData.giveRune(Rune.RuneGameList.RUNE_BUFFER_DIR_SK_SHIELD);
    }

    public void enableAllStage()
    {
        // Sets the god value to 0 and marks the rune-enhance and rune-equip guide bits. The
        // clears, progress writes and rune grants follow.
        GlobatData.setPlayerGod(0);
        GlobatData.SetGameGuide02Bit(GlobatData.GameGuideList.OPTION_GUIDE_RUNE_ENHANCE);
        GlobatData.SetGameGuide02Bit(GlobatData.GameGuideList.OPTION_GUIDE_RUNE_EQUIP);
        // Stage progress for D1 through D6 is cleared before any progress is written. If the
        // writes below came first, these clears would wipe them out.
        GlobatData.clearStageProgress(DungeonList.getDungeon(DungeonList.dungeonID.DUNGEON_ID_D1).keyName);
        GlobatData.clearStageProgress(DungeonList.getDungeon(DungeonList.dungeonID.DUNGEON_ID_D2).keyName);
        GlobatData.clearStageProgress(DungeonList.getDungeon(DungeonList.dungeonID.DUNGEON_ID_D3).keyName);
        GlobatData.clearStageProgress(DungeonList.getDungeon(DungeonList.dungeonID.DUNGEON_ID_D4).keyName);
        GlobatData.clearStageProgress(DungeonList.getDungeon(DungeonList.dungeonID.DUNGEON_ID_D5).keyName);
        GlobatData.clearStageProgress(DungeonList.getDungeon(DungeonList.dungeonID.DUNGEON_ID_D6).keyName);
        // Dungeon progress is set to 6. Stage progress is then set to 30 for D1 through D5 only;
        // D6 keeps the progress it was just cleared to.
        GlobatData.setDungeonProgress(6);
        GlobatData.setStageProgress(DungeonList.getDungeon(DungeonList.dungeonID.DUNGEON_ID_D1).keyName, 30);
        GlobatData.setStageProgress(DungeonList.getDungeon(DungeonList.dungeonID.DUNGEON_ID_D2).keyName, 30);
        GlobatData.setStageProgress(DungeonList.getDungeon(DungeonList.dungeonID.DUNGEON_ID_D3).keyName, 30);
        GlobatData.setStageProgress(DungeonList.getDungeon(DungeonList.dungeonID.DUNGEON_ID_D4).keyName, 30);
        GlobatData.setStageProgress(DungeonList.getDungeon(DungeonList.dungeonID.DUNGEON_ID_D5).keyName, 30);
        // Hidden stages H1 to H5 are recorded for D3, D4 and D5 only. Each call passes the parent
        // dungeon's keyName, the hidden slot, and that hidden stage's own dungeonType cast to int.
        GlobatData.setHiddenStageProgress(DungeonList.getDungeon(DungeonList.dungeonID.DUNGEON_ID_D3).keyName, GlobatData.HiddenStageValue.H1, (int)DungeonList.getDungeon(DungeonList.dungeonID.STAGE_ID_D3H1).dungeonType);
        GlobatData.setHiddenStageProgress(DungeonList.getDungeon(DungeonList.dungeonID.DUNGEON_ID_D3).keyName, GlobatData.HiddenStageValue.H2, (int)DungeonList.getDungeon(DungeonList.dungeonID.STAGE_ID_D3H2).dungeonType);
        GlobatData.setHiddenStageProgress(DungeonList.getDungeon(DungeonList.dungeonID.DUNGEON_ID_D3).keyName, GlobatData.HiddenStageValue.H3, (int)DungeonList.getDungeon(DungeonList.dungeonID.STAGE_ID_D3H3).dungeonType);
        GlobatData.setHiddenStageProgress(DungeonList.getDungeon(DungeonList.dungeonID.DUNGEON_ID_D3).keyName, GlobatData.HiddenStageValue.H4, (int)DungeonList.getDungeon(DungeonList.dungeonID.STAGE_ID_D3H4).dungeonType);
        GlobatData.setHiddenStageProgress(DungeonList.getDungeon(DungeonList.dungeonID.DUNGEON_ID_D3).keyName, GlobatData.HiddenStageValue.H5, (int)DungeonList.getDungeon(DungeonList.dungeonID.STAGE_ID_D3H5).dungeonType);
        GlobatData.setHiddenStageProgress(DungeonList.getDungeon(DungeonList.dungeonID.DUNGEON_ID_D4).keyName, GlobatData.HiddenStageValue.H1, (int)DungeonList.getDungeon(DungeonList.dungeonID.STAGE_ID_D4H1).dungeonType);
        GlobatData.setHiddenStageProgress(DungeonList.getDungeon(DungeonList.dungeonID.DUNGEON_ID_D4).keyName, GlobatData.HiddenStageValue.H2, (int)DungeonList.getDungeon(DungeonList.dungeonID.STAGE_ID_D4H2).dungeonType);
        GlobatData.setHiddenStageProgress(DungeonList.getDungeon(DungeonList.dungeonID.DUNGEON_ID_D4).keyName, GlobatData.HiddenStageValue.H3, (int)DungeonList.getDungeon(DungeonList.dungeonID.STAGE_ID_D4H3).dungeonType);
        GlobatData.setHiddenStageProgress(DungeonList.getDungeon(DungeonList.dungeonID.DUNGEON_ID_D4).keyName, GlobatData.HiddenStageValue.H4, (int)DungeonList.getDungeon(DungeonList.dungeonID.STAGE_ID_D4H4).dungeonType);
        GlobatData.setHiddenStageProgress(DungeonList.getDungeon(DungeonList.dungeonID.DUNGEON_ID_D4).keyName, GlobatData.HiddenStageValue.H5, (int)DungeonList.getDungeon(DungeonList.dungeonID.STAGE_ID_D4H5).dungeonType);
        GlobatData.setHiddenStageProgress(DungeonList.getDungeon(DungeonList.dungeonID.DUNGEON_ID_D5).keyName, GlobatData.HiddenStageValue.H1, (int)DungeonList.getDungeon(DungeonList.dungeonID.STAGE_ID_D5H1).dungeonType);
        GlobatData.setHiddenStageProgress(DungeonList.getDungeon(DungeonList.dungeonID.DUNGEON_ID_D5).keyName, GlobatData.HiddenStageValue.H2, (int)DungeonList.getDungeon(DungeonList.dungeonID.STAGE_ID_D5H2).dungeonType);
        GlobatData.setHiddenStageProgress(DungeonList.getDungeon(DungeonList.dungeonID.DUNGEON_ID_D5).keyName, GlobatData.HiddenStageValue.H3, (int)DungeonList.getDungeon(DungeonList.dungeonID.STAGE_ID_D5H3).dungeonType);
        GlobatData.setHiddenStageProgress(DungeonList.getDungeon(DungeonList.dungeonID.DUNGEON_ID_D5).keyName, GlobatData.HiddenStageValue.H4, (int)DungeonList.getDungeon(DungeonList.dungeonID.STAGE_ID_D5H4).dungeonType);
        GlobatData.setHiddenStageProgress(DungeonList.getDungeon(DungeonList.dungeonID.DUNGEON_ID_D5).keyName, GlobatData.HiddenStageValue.H5, (int)DungeonList.getDungeon(DungeonList.dungeonID.STAGE_ID_D5H5).dungeonType);
        
        // Grants ten runes, one of each listed type, after the stage setup.
        GlobatData.giveRune(Rune.RuneGameList.RUNE_ATTACK_DMG_WP_SHORT_SWORD);
        GlobatData.giveRune(Rune.RuneGameList.RUNE_ATTACK_DMG_MG_MGARROW);
        GlobatData.giveRune(Rune.RuneGameList.RUNE_ATTACK_DMG_MG_FLAMING_ARROW);
        GlobatData.giveRune(Rune.RuneGameList.RUNE_HEAL_HEL_HERB);
        GlobatData.giveRune(Rune.RuneGameList.RUNE_HEAL_HEL_HEAL_WOUNDS);
        GlobatData.giveRune(Rune.RuneGameList.RUNE_BUFFER_DCN_SK_BLESS);
        GlobatData.giveRune(Rune.RuneGameList.RUNE_BUFFER_DCN_AM_PADDED);
        GlobatData.giveRune(Rune.RuneGameList.RUNE_BUFFER_DCN_MAM_MAGICFIELD);
        GlobatData.giveRune(Rune.RuneGameList.RUNE_DEBUFFER_DCN_WEAK);
        GlobatData.giveRune(Rune.RuneGameList.RUNE_DEBUFFER_DUR_SPIKE_TRAP);
        
    }

    public void giveTestResource()
    {
        // Gems, shards and gold are added to the current totals, so each call raises them again,
        // for example by 999 gems per press.
        GlobatData.addGem(999);
        GlobatData.addShard(999);
        GlobatData.addGold(999999);
        // Crystals are set rather than added: all six colours become exactly 105 however many
        // times this runs.
        GlobatData.setCrystal(GlobatData.crystalType.CRYSTAL_RED, 105u);
        GlobatData.setCrystal(GlobatData.crystalType.CRYSTAL_GREEN, 105u);
        GlobatData.setCrystal(GlobatData.crystalType.CRYSTAL_BLUE, 105u);
        GlobatData.setCrystal(GlobatData.crystalType.CRYSTAL_YELLOW, 105u);
        GlobatData.setCrystal(GlobatData.crystalType.CRYSTAL_WHITE, 105u);
        GlobatData.setCrystal(GlobatData.crystalType.CRYSTAL_PURPLE, 105u);
    }

    private void testTap()
    {
        // Private and only writes "testTap" to the Unity console; nothing in this class calls it.
        Debug.Log("testTap");
    }

    public void setLV5()
    {
        // Each setLV method passes a fixed level as a float: 5, 10, 15, 20, 25 or 30.
        GlobatData.setPlayerLV(5.0f);
    }

    public void setLV10()
    {
        GlobatData.setPlayerLV(10.0f);
    }

    public void setLV15()
    {
        GlobatData.setPlayerLV(15.0f);
    }

    public void setLV20()
    {
        GlobatData.setPlayerLV(20.0f);
    }

    public void setLV25()
    {
        GlobatData.setPlayerLV(25.0f);
    }
    public void setLV30()
    {
        GlobatData.setPlayerLV(30.0f);
    }

}
