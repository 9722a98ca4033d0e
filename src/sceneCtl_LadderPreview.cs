/*
 * Builds the ladder opponent list and starts the fight. Start draws one arena monster per image
 * slot for the current arenaRound and shows it. It then stores the monsters in the global
 * ladderMonsterList: the first one drawn comes first, and the rest follow in random order. btnGO
 * takes the head of that list as the combat enemy, sets the arena and ladder flags and switches to
 * the combat scene.
 */
using UnityEngine;

public class sceneCtl_LadderPreview : MonoBehaviour {
    public ladderScreen_MonsterImage[] monsterImage;
    public UISubLabel label_round;

    void Start() {
        // Cleared first so that entering the scene again does not append to an old list.
        GlobatData.gv().ladderMonsterList.Clear();
        // create random monster list
        System.Collections.Generic.List<Monster> opponents = new System.Collections.Generic.List<Monster>();
        foreach (ladderScreen_MonsterImage image in monsterImage) {
            Monster monster = Monster.getArenaMonster(GlobatData.gv().arenaRound);
            image.setImage(monster);
            opponents.Add(monster);
        }

        // The first slot's monster stays at the head and becomes btnGO's enemy; only the rest are
        // shuffled. With images A, B, C the list is A followed by B, C in either order.
        GlobatData.gv().ladderMonsterList.Add(opponents[0]);
        opponents.RemoveAt(0);
        while (opponents.Count > 0) {
            // Both bounds are passed as indexes into opponents, so the top bound is Count - 1.
            int index = GlobatData.rndValue(0, opponents.Count - 1);
            GlobatData.gv().ladderMonsterList.Add(opponents[index]);
            Debug.Log("Ladder add " + opponents[index].ID);
            opponents.RemoveAt(index);
        }

        // enable swap animation;
        ((TweenPosition)monsterImage[2].transform.GetComponent("TweenPosition")).enabled = true;

        string content = Localization.Get("Arena_Message_CurrentChallenge");
        content += GlobatData.gv().arenaRank.ToString();
        label_round.setTextContent(content);


        // play bg music
        audio_manager.playBGM(audio_manager.BGMList.BGM_ARENA);
    }

    public void btnGO() {
        // Captures the player's current HP as the adventure HP before switching to combat.
        GlobatData.gv().adventure_HP = GlobatData.playerHP();
        GlobatData.gv().isArenaFight = true;
        GlobatData.gv().isLadderFight = true;
        GlobatData.gv().combatEnemy = GlobatData.gv().ladderMonsterList[0];

        audio_manager.randomizeCombatBGM();
        string currentLevel = GlobatData.getSceneName(GlobatData.sceneList.scene_CombatScreen);
        audio_manager.stopBGM();
        GlobatData.setLevelTranslation(0.0f, 1.0f, 0.5f, currentLevel);
    }

    public void btnExit() {
        string currentLevel;
        // Rank 1 returns to the arena sub-scene; any other rank returns to the rank sub-scene.
        if (GlobatData.gv().arenaRank == 1)
            currentLevel = GlobatData.getSceneName(GlobatData.sceneList.scene_SubScene_Arena);
        else
            currentLevel = GlobatData.getSceneName(GlobatData.sceneList.scene_SubScene_ArenaRank);

        GlobatData.setLevelTranslation(0.0f, 1.0f, 0.5f, currentLevel);
    }

    public void monsterAppearSound() {
        audio_manager.playUISoundClip(audio_manager.SoundList.effect_ladder_arena_monster_appear);
    }
}
