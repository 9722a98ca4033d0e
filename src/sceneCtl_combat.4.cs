using UnityEngine;
using System;
using System.Text;
using APMiniJSON;
using IFacebook;

public partial class sceneCtl_combat : MonoBehaviour {

    private enum playerAbility
    {
        ABILITY_HIT_RATE = 1,
        ABILITY_DODGE = 2,
        ABILITY_CRITICAL = 3,
        ABILITY_BLOCK = 4
    };
    ////check player status change status change flag
    private void setPlayerDazeFlag(Rune.RuneGameList skillID, bool sw)
    {
        // Skill IDs not listed here change no flag but still run the show/remove checks below.
        switch (skillID)
        {
            case Rune.RuneGameList.RUNE_DEBUFFER_OTH_DAZE:
                sflg_daze_player = sw;
                break;
            case Rune.RuneGameList.RUNE_DEBUFFER_OTH_ANCIENT_FORCE:
                sflg_AncientForce_player = sw;
                break;
            case Rune.RuneGameList.RUNE_MON_DEBUFFER_DIR_VINE:
                sflg_vine_player = sw;
                break;
            case Rune.RuneGameList.RUNE_MON_DEBUFFER_DUR_CYCLONE:
                sflg_Cyclone_player = sw;
                break;
            case Rune.RuneGameList.RUNE_DEBUFFER_DUR_STATIC_SHOCK:
                sflg_Shock_player = sw;
                break;
        }

        // The message and effect appear only on the first hindrance, while no effect object
        // exists; further hindrances only set their flag.
        if (sw && playerDazeEffect == null)
        {
            displayNormalMessage(Localization.Get("Combat_MessagePlayerDaze"));
            displayDazeEffect(true);
        }
        // The effect is removed only when this flag is cleared and checkPlayerDazeFlag returns
        // false, so another active hindrance keeps it on screen.
        if (!sw && playerDazeEffect != null && !checkPlayerDazeFlag())
        {
            DestroyObject(playerDazeEffect);
        }
    }
    private bool check_SCH_Attack(Skill skill, Player caster, Player target, bool casterIsPlayer)
    {
        return false;
    }
    private void removeMagicBombIconFromQTEBtn()
    {
        
    }
    /// <summary>
    /// The target's buffers react to the skill used, and the caster's debuffs react to whether the
    /// quick-reaction input was correct.
    /// </summary>
    private void check_QTE_Buffer(Player caster, Player target, Skill skill, bool isCorrect)
    {
        bool needToShowIcon = true;

        foreach (Buffer buffer in target.buf)
        {
            // Reset for each buffer so one buffer's choice doesn't carry over to the next.
            needToShowIcon = true;
            switch (buffer.ID)
            {
                case Rune.RuneGameList.RUNE_MON_BUFFER_DCN_BEAST_HEART:
                    if (Rune.runeIsAttackGroup(skill.r1))
                    {
                        adjustBufferDuration(enemy, Rune.RuneGameList.RUNE_MON_BUFFER_DCN_BEAST_HEART,buffer.probability, false);
                        displayNormalMessage(Localization.Get("Buffer_MessageBeastHeartIncrease"));
                    }
                    break;
                default:
                    needToShowIcon = false;
                    break;
            }
            if (needToShowIcon)
            {
                spotBufIcon(buffer,target);
            }
        }
        foreach (Buffer buffer in caster.debuf)
        {
            needToShowIcon = true;
            switch (buffer.ID)
            {
                case Rune.RuneGameList.RUNE_MON_DEBUFFER_OTH_ENERGY_FEEDBACK:
                    // Energy feedback damages the caster only on a wrong input, and its icon shows
                    // only then.
                    if (!isCorrect)
                    {
                        ShakeSmall();
                        damageTarget(false, caster, (uint)buffer.power,
                            null,
                            buffer
                        );
                        audio_manager.playRuneSoundClip(audio_manager.RuneSoundList.damage_thorns);
                    }
                    else
                        needToShowIcon = false;
                    break;
                case Rune.RuneGameList.RUNE_MON_DEBUFFER_DIR_GOBLIN_BOMB:
                    if (isCorrect)
                    {
                        adjustBufferDuration(caster, buffer.ID, buffer.probability, false);
                    }
                    // The goblin bomb icon is never shown here, even when its duration changes.
                    needToShowIcon = false;
                    break;
                default:
                    needToShowIcon = false;
                    break;
            }
            if (needToShowIcon)
            {
                spotBufIcon(buffer, caster);
            }
        }
        
    }
    private bool sendApplySkillMessage(Skill skill)
    {
        return true;
    }
    private void sendBlockResultMessage(bool blockIsSuccess)
    {
    }
}
