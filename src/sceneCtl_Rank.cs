/*
 * Shows the player's arena records, rank emblem, title and prizes. After an arena fight it also
 * plays the result sequence. Start lowers arenaRank by one and fills the labels from stored
 * records; if a fight just ended, it opens the result dialog and points the tap layer at
 * exitResultScreen. addArenaDBValue adds the fight's arenaRound and arenaGoldLoot into the ladder
 * or death match records, and checkNewEmblem then updates the totals and schedules enableEXPBar.
 * While updateEXPStart is set, Update turns arenaRound into rank EXP, ranks up when the bar fills,
 * then enables tapping. The shared delay field staggers all label effects.
 */
using UnityEngine;

public class sceneCtl_Rank : MonoBehaviour
{
    public tapToContinue tapLayer;
    public UISubLabel label_ladder_high_score;
    public UISubLabel label_ladder_totalKill;
    public UISubLabel label_ladder_totalReward;
    public UISubLabel label_dm_high_score;
    public UISubLabel label_dm_totalKill;
    public UISubLabel label_dm_totalReward;
    public UISubLabel label_arena_total_kill;
    public UISubLabel label_arena_total_gold;
    public UISubLabel label_next_rank_exp;
    public UISprite sprite_expRate;
    public UISubLabel label_title;
    public UISubLabel label_role;

    public UISubLabel label_this_round_title;
    public UISubLabel label_this_round;
    public UISubLabel label_this_kill_title;
    public UISubLabel label_this_kill;
    public UISubLabel label_this_gold_title;
    public UISubLabel label_this_gold;

    public GameObject combatResultDialog;
    public GameObject closeBtn;
    public GameObject ladderNewRecordLabel;
    public GameObject dmNewRecordLabel;
    public ParticleSystem rankUpEmblemEffect;
    public UISprite rankEmblemSprite;
    public UISprite rankEmblemSpriteShadow;
    public TweenColor titleEffect;
    public TweenColor roleEffect;

    public UISubLabel label_ladderPrize;
    public UISubLabel label_ladderPrizeNext;
    public UISubLabel label_deathMatchPrize;
    public UISubLabel label_deathMatchPrizeNext;

    /// <summary>
    /// Start time for the next staggered record effect. addArenaDBValue and checkNewEmblem add
    /// delayInterval after each change, and nothing here resets it.
    /// </summary>
    private float delay = 0.0f;
    private float delayInterval = 0.5f;

    // EXP Gaining effect;
    private float VALUE_CHANGE_MAX_DURATION = 2.0f;
    /// <summary>
    /// Both durations are 2 s. Update picks MAX when arenaRound exceeds 10, so the choice has no
    /// effect with these values.
    /// </summary>
    private float VALUE_CHANGE_MIN_DURATION = 2.0f;
    private float value_change_duration;
    /// <summary>
    /// Seconds elapsed in the current fill. It is reset to 0 on rank-up so the leftover EXP
    /// animates from the start.
    /// </summary>
    private float currentDur_ValueChange = 0.0f;
    /// <summary>
    /// EXP gained and shown so far in this fill; it runs from 0 to arenaRound.
    /// </summary>
    private float currentValue = 0.0f;
    /// <summary>
    /// Gates Update. enableEXPBar sets it, and rank-up or completion clears it.
    /// </summary>
    private bool updateEXPStart = false;

    /// <summary>
    /// Frame counter for the bar sound. It starts at 0, so the sound plays on the first animated
    /// frame and then every sixth.
    /// </summary>
    private int playExpBarSound;

    void Start() {
        // Test Data
        if (GlobatData.gv().TEST_FLAG_ARENA_RANK_TEST) {
            Localization.language = "English";
            Localization.language = "繁中";
            GlobatData.gameDataInit(false);
            GlobatData.gv().isArenaFight = true;
            GlobatData.gv().isLadderFight = true;
            GlobatData.gv().arenaRank = 2;
            GlobatData.gv().arenaRound = 300010;
            GlobatData.gv().arenaGoldLoot = 100;
        }

        // set label content;
        GlobatData.gv().arenaRank = GlobatData.gv().arenaRank - 1; // force to -1

        label_role.setTextContent(GlobatData.getPlayerTitle());
        updateArenaDBValue();

        // The flag is cleared at once, so the result sequence runs only for the fight that just
        // ended.
        if (GlobatData.gv().isArenaFight) {
            audio_manager.playBGM(audio_manager.BGMList.BGM_COMBAT_RESULT);
            // update from combat result;
            GlobatData.gv().isArenaFight = false;
            displayCombatResult();
            closeBtn.SetActive(false); // force to tap to continue screen;
            // Tapping later leaves for the arena sub-scene. Update or checkNewEmblem enables the
            // tap through enableTapAfter.
            tapLayer.tapScreen = exitResultScreen;
        }
    }

    void Update() {
        if (!updateEXPStart)
            return;

        value_change_duration = (GlobatData.gv().arenaRound > 10) ? VALUE_CHANGE_MAX_DURATION : VALUE_CHANGE_MIN_DURATION;

        // Mathf.Lerp clamps t at 1, so currentValue reaches arenaRound exactly and the next frame
        // takes the completion branch. With arenaRound 30 and a 2 s duration, currentValue is 15
        // after 1 s.
        if (GlobatData.gv().arenaRound != currentValue) {
            float nextExp = ArenaRank.getNextRankEXP();
            currentDur_ValueChange += Time.deltaTime;
            currentValue = Mathf.Lerp(0, GlobatData.gv().arenaRound, currentDur_ValueChange / value_change_duration);

            // Shown EXP is the stored rank EXP plus the gain so far. With stored 40, gain 15 and
            // next 100, the label reads 55/100 and the fill is 0.55.
            float shownExp = currentValue + GlobatData.getArenaRecord(GlobatData.arenaData.eARENA_PLAYER_RANK_EXP);
            string shownExpText = shownExp.ToString("F0");
            if (nextExp != 0) {
                label_next_rank_exp.setTextContent(shownExpText + "/" + nextExp.ToString("F0"));
                sprite_expRate.fillAmount = shownExp / nextExp;

                if (playExpBarSound % 6 == 0) {
                    audio_manager.playUISoundClip(audio_manager.SoundList.exp_bar);
                    playExpBarSound = 0;
                }
            } else // rank is max;
              {
                label_next_rank_exp.setTextContent(Localization.Get("ArenaPlayerRankMax"));
                sprite_expRate.fillAmount = 1.0f;
                currentValue = GlobatData.gv().arenaRound;
            }
            playExpBarSound++;

            // Rank-up happens when the shown EXP reaches the threshold. With stored 40, next 100
            // and arenaRound 80, the rank rises by 1, stored EXP becomes 0 and arenaRound becomes
            // 20, which animates again after the pause.
            if (shownExp >= nextExp && nextExp != 0) {
                rankUpEmblemEffect.Play();
                titleEffect.ResetToBeginning();
                roleEffect.ResetToBeginning();
                titleEffect.PlayForward();
                roleEffect.PlayForward();
                audio_manager.playUISoundClip(audio_manager.SoundList.effect_arena_rank_up);

                // Must run before the stored EXP is set to 0, because the amount used comes from
                // that value.
                GlobatData.gv().arenaRound -= (int)(nextExp - GlobatData.getArenaRecord(GlobatData.arenaData.eARENA_PLAYER_RANK_EXP));
                GlobatData.addArenaRecord(GlobatData.arenaData.eARENA_PLAYER_RANK, 1);
                GlobatData.setArenaRecord(GlobatData.arenaData.eARENA_PLAYER_RANK_EXP, 0);

                int newRank = GlobatData.getArenaRecord(GlobatData.arenaData.eARENA_PLAYER_RANK);
                // The new rank indexes the emblem array directly, so the array needs an entry for
                // every reachable rank.
                rankEmblemSprite.spriteName = ArenaRank.RankEmblemArray[newRank];
                rankEmblemSpriteShadow.spriteName = ArenaRank.RankEmblemArray[newRank];
                Debug.Log("Rank symbol: " + ArenaRank.RankEmblemArray[newRank]);

                label_title.setTextContent(ArenaRank.getArenaPlayerTitle(newRank));
                setPrizeLabel(newRank);
                // Resets and pauses the fill. enableEXPBar resumes it 2 s later, after the rank-up
                // effects have started.
                currentDur_ValueChange = 0.0f;
                currentValue = 0.0f;
                updateEXPStart = false;
                Invoke("enableEXPBar", 2.0f);
            }
        }
        else // completed
              {
            // Here currentValue equals what is left of arenaRound. It is truncated to int, added
            // to the stored rank EXP, and tapping is enabled 1 s later.
            Debug.Log("currentValue = " + currentValue);
            GlobatData.addArenaRecord(GlobatData.arenaData.eARENA_PLAYER_RANK_EXP, (int)currentValue);
            updateEXPStart = false;
            tapLayer.enableTapAfter(1.0f);
        }
    }

    private void setPrizeLabel(int rank) {
        int prize = ArenaRank.LadderPrizeArray[rank];
        int nextPrize;
        // At the last rank, the next prize repeats the current one instead of reading past the end
        // of the array.
        if (rank < ArenaRank.LadderPrizeArray.Length - 1) // not max rank
            nextPrize = ArenaRank.LadderPrizeArray[rank + 1];
        else // max rank; prevent exception
            nextPrize = ArenaRank.LadderPrizeArray[rank];

        string prizeText = Localization.Get("Arena_LadderPrize");
        // Each localized text has its {gold} placeholder replaced with the amount.
        prizeText = prizeText.Replace("{gold}", prize.ToString());
        label_ladderPrize.setTextContent(prizeText);

        prizeText = Localization.Get("Arena_NextRankPrize");
        prizeText = prizeText.Replace("{gold}", nextPrize.ToString());
        label_ladderPrizeNext.setTextContent(prizeText);

        prize = ArenaRank.DeathMatchPrizeArray[rank];
        // The bound comes from LadderPrizeArray, so DeathMatchPrizeArray must be at least as long.
        if (rank < ArenaRank.LadderPrizeArray.Length - 1) // not max rank
            nextPrize = ArenaRank.DeathMatchPrizeArray[rank + 1];
        else // max rank; prevent exception
            nextPrize = ArenaRank.DeathMatchPrizeArray[rank];

        prizeText = Localization.Get("Arena_DeathMatchPrize");
        prizeText = prizeText.Replace("{gold}", prize.ToString());
        label_deathMatchPrize.setTextContent(prizeText);

        prizeText = Localization.Get("Arena_NextRankPrize");
        prizeText = prizeText.Replace("{gold}", nextPrize.ToString());
        label_deathMatchPrizeNext.setTextContent(prizeText);
    }

    private void updateArenaDBValue() {
        // Fills every record label from stored arena records. The ladder and death match kill and
        // gold labels show the accumulated HIGH_KILL and HIGH_GOLD values.
        label_ladder_high_score.setTextContent(GlobatData.getArenaRecord(GlobatData.arenaData.eARENA_LADDER_HIGH_SCORE).ToString());
        label_ladder_totalKill.setTextContent(GlobatData.getArenaRecord(GlobatData.arenaData.eARENA_LADDER_HIGH_KILL).ToString());
        label_ladder_totalReward.setTextContent(GlobatData.getArenaRecord(GlobatData.arenaData.eARENA_LADDER_HIGH_GOLD).ToString());

        label_dm_high_score.setTextContent(GlobatData.getArenaRecord(GlobatData.arenaData.eARENA_DM_HIGH_SCORE).ToString());
        label_dm_totalKill.setTextContent(GlobatData.getArenaRecord(GlobatData.arenaData.eARENA_DM_HIGH_KILL).ToString());
        label_dm_totalReward.setTextContent(GlobatData.getArenaRecord(GlobatData.arenaData.eARENA_DM_HIGH_GOLD).ToString());

        label_arena_total_kill.setTextContent(GlobatData.getArenaRecord(GlobatData.arenaData.eARENA_TOTAL_KILL).ToString());
        label_arena_total_gold.setTextContent(GlobatData.getArenaRecord(GlobatData.arenaData.eARENA_TOTAL_GOLD).ToString());

        int exp = GlobatData.getArenaRecord(GlobatData.arenaData.eARENA_PLAYER_RANK_EXP);
        // Same display rule as in Update: stored EXP over the next threshold, or the max-rank text
        // when the threshold is 0.
        int nextRankExp = ArenaRank.getNextRankEXP();
        if (nextRankExp != 0) {
            label_next_rank_exp.setTextContent(exp.ToString() + "/" + nextRankExp.ToString());
            sprite_expRate.fillAmount = (float)exp / (float)nextRankExp;
        }
        else // rank is max;
              {
            label_next_rank_exp.setTextContent(Localization.Get("ArenaPlayerRankMax"));
            sprite_expRate.fillAmount = 1.0f;
        }

        // The stored rank selects the emblem, the title and the prize labels.
        int rank = GlobatData.getArenaRecord(GlobatData.arenaData.eARENA_PLAYER_RANK);
        rankEmblemSprite.spriteName = ArenaRank.RankEmblemArray[rank];
        rankEmblemSpriteShadow.spriteName = ArenaRank.RankEmblemArray[rank];

        label_title.setTextContent(ArenaRank.getArenaPlayerTitle(rank));
        setPrizeLabel(rank);
    }

    private void displayCombatResult() {
        // This local delay hides the field. Ladder results appear at 2.0, 2.5 and 3.0 s (round,
        // kills, gold); death match results appear at 2.0 and 2.5 s.
        float delay = 2.0f;
        // A death match has no round row, so the kill row moves up 40 units and the gold row 20 to
        // close the gap.
        if (GlobatData.gv().isLadderFight == false) {
            label_this_round_title.gameObject.SetActive(false);
            label_this_round.gameObject.SetActive(false);
            label_this_kill.transform.localPosition = new Vector3(label_this_kill.transform.localPosition.x, label_this_kill.transform.localPosition.y + 40.0f, label_this_kill.transform.localPosition.z);
            label_this_kill_title.transform.localPosition = new Vector3(label_this_kill_title.transform.localPosition.x, label_this_kill_title.transform.localPosition.y + 40.0f, label_this_kill_title.transform.localPosition.z);
            label_this_gold.transform.localPosition = new Vector3(label_this_gold.transform.localPosition.x, label_this_gold.transform.localPosition.y + 20.0f, label_this_gold.transform.localPosition.z);
            label_this_gold_title.transform.localPosition = new Vector3(label_this_gold_title.transform.localPosition.x, label_this_gold_title.transform.localPosition.y + 20.0f, label_this_gold_title.transform.localPosition.z);

            label_this_kill.GetComponent<arenaRecordLabel>().setValueWithEffect(GlobatData.gv().arenaRound, delay);
            label_this_kill_title.GetComponent<TweenScale>().delay = delay;
            delay = delay + delayInterval;

            label_this_gold.GetComponent<arenaRecordLabel>().setValueWithEffect(GlobatData.gv().arenaGoldLoot, delay);
            label_this_gold_title.GetComponent<TweenScale>().delay = delay;
        }
        else {
            // The round shown is arenaRank after Start's decrement.
            label_this_round.GetComponent<arenaRecordLabel>().setValueWithEffect(GlobatData.gv().arenaRank, delay);
            label_this_round_title.GetComponent<TweenScale>().delay = delay;
            delay = delay + delayInterval;

            label_this_kill.GetComponent<arenaRecordLabel>().setValueWithEffect(GlobatData.gv().arenaRound, delay);
            label_this_kill_title.GetComponent<TweenScale>().delay = delay;
            delay = delay + delayInterval;

            label_this_gold.GetComponent<arenaRecordLabel>().setValueWithEffect(GlobatData.gv().arenaGoldLoot, delay);
            label_this_gold_title.GetComponent<TweenScale>().delay = delay;
        }

        combatResultDialog.SetActive(true);
        // The score sound plays at 1 s, before the first value effect at 2 s.
        Invoke("playScoreAppearSound", 1.0f);
    }

    private void playScoreAppearSound() {
        audio_manager.playUISoundClip(audio_manager.SoundList.effect_arena_score_appear);
    }

    private void enableLadderNewRecordLabel() {
        ladderNewRecordLabel.SetActive(true);
    }

    private void enableDmNewRecordLabel() {
        dmNewRecordLabel.SetActive(true);
    }

    public void addArenaDBValue() {
        audio_manager.playUISoundClip(audio_manager.SoundList.effect_arena_db_update);
        // The ladder flag is cleared here, so a second call takes the death match branch.
        if (GlobatData.gv().isLadderFight) {
            GlobatData.gv().isLadderFight = false;

            // The ladder best compares arenaRank (already decremented) with the stored high score.
            // A new record is saved and its label appears once the accumulated delay has passed.
            if (GlobatData.gv().arenaRank > GlobatData.getArenaRecord(GlobatData.arenaData.eARENA_LADDER_HIGH_SCORE)) {
                label_ladder_high_score.GetComponent<arenaRecordLabel>().setValueWithEffect(GlobatData.gv().arenaRank, delay);
                GlobatData.setArenaRecord(GlobatData.arenaData.eARENA_LADDER_HIGH_SCORE, GlobatData.gv().arenaRank);
                delay = delay + delayInterval;
                Invoke("enableLadderNewRecordLabel", delay);
            }
            // Kills and gold are added to the running totals only when positive, and each added
            // value pushes the next effect 0.5 s later.
            if (GlobatData.gv().arenaRound > 0) {
                int val = GlobatData.gv().arenaRound + GlobatData.getArenaRecord(GlobatData.arenaData.eARENA_LADDER_HIGH_KILL);
                label_ladder_totalKill.GetComponent<arenaRecordLabel>().setValueWithEffect(val, delay);
                GlobatData.setArenaRecord(GlobatData.arenaData.eARENA_LADDER_HIGH_KILL, val);
                delay = delay + delayInterval;
            }
            if (GlobatData.gv().arenaGoldLoot > 0) {
                Debug.Log(GlobatData.gv().arenaGoldLoot + " " + GlobatData.getArenaRecord(GlobatData.arenaData.eARENA_LADDER_HIGH_GOLD));
                int val = GlobatData.gv().arenaGoldLoot + GlobatData.getArenaRecord(GlobatData.arenaData.eARENA_LADDER_HIGH_GOLD);
                label_ladder_totalReward.GetComponent<arenaRecordLabel>().setValueWithEffect(val, delay);
                GlobatData.setArenaRecord(GlobatData.arenaData.eARENA_LADDER_HIGH_GOLD, val);
                delay = delay + delayInterval;
            }
        }
        else {
            // The death match best is based on arenaRound rather than rank.
            if (GlobatData.gv().arenaRound > GlobatData.getArenaRecord(GlobatData.arenaData.eARENA_DM_HIGH_SCORE)) {
                label_dm_high_score.GetComponent<arenaRecordLabel>().setValueWithEffect(GlobatData.gv().arenaRound, delay);
                GlobatData.setArenaRecord(GlobatData.arenaData.eARENA_DM_HIGH_SCORE, GlobatData.gv().arenaRound);
                delay = delay + delayInterval;
                Invoke("enableDmNewRecordLabel", delay);
            }
            if (GlobatData.gv().arenaRound > 0) {
                int val = GlobatData.gv().arenaRound + GlobatData.getArenaRecord(GlobatData.arenaData.eARENA_DM_HIGH_KILL);
                label_dm_totalKill.GetComponent<arenaRecordLabel>().setValueWithEffect(val, delay);
                GlobatData.setArenaRecord(GlobatData.arenaData.eARENA_DM_HIGH_KILL, val);
                delay = delay + delayInterval;
            }
            if (GlobatData.gv().arenaGoldLoot > 0) {
                int val = GlobatData.gv().arenaGoldLoot + GlobatData.getArenaRecord(GlobatData.arenaData.eARENA_DM_HIGH_GOLD);
                label_dm_totalReward.GetComponent<arenaRecordLabel>().setValueWithEffect(val, delay);
                GlobatData.setArenaRecord(GlobatData.arenaData.eARENA_DM_HIGH_GOLD, val);
                delay = delay + delayInterval;
            }
        }
        checkNewEmblem();
    }

    private void checkNewEmblem() {
        // Adds gold and kills to the overall arena totals, continuing the same stagger.
        if (GlobatData.gv().arenaGoldLoot > 0) {
            int val = GlobatData.gv().arenaGoldLoot + GlobatData.getArenaRecord(GlobatData.arenaData.eARENA_TOTAL_GOLD);
            label_arena_total_gold.GetComponent<arenaRecordLabel>().setValueWithEffect(val, delay);
            GlobatData.setArenaRecord(GlobatData.arenaData.eARENA_TOTAL_GOLD, val);
            delay = delay + delayInterval;
        }
        if (GlobatData.gv().arenaRound > 0) {
            int val = GlobatData.gv().arenaRound + GlobatData.getArenaRecord(GlobatData.arenaData.eARENA_TOTAL_KILL);
            label_arena_total_kill.GetComponent<arenaRecordLabel>().setValueWithEffect(val, delay);
            GlobatData.setArenaRecord(GlobatData.arenaData.eARENA_TOTAL_KILL, val);
            delay = delay + delayInterval;

            // The EXP bar starts 1 s after the last staggered effect. With no arenaRound there is
            // nothing to animate, so tapping is enabled after 1 s instead.
            Invoke("enableEXPBar", 1.0f + delay);
        }
        else {
            tapLayer.enableTapAfter(1.0f);
        }
    }

    private void enableEXPBar() {
        updateEXPStart = true;
    }

    private void exitResultScreen() {
        // Leaves for the arena sub-scene; the tap layer calls this after tapping has been enabled.
        string currentLevel = GlobatData.getSceneName(GlobatData.sceneList.scene_SubScene_Arena);
        GlobatData.setLevelTranslation(0.0f, 0.5f, 0.5f, currentLevel);
    }
}
