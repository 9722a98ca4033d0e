/*
 * Keeps track of the buffers and debuffers on each side of a fight and what they do. addBuffer
 * puts a buffer in its owner's buf or debuf list, then check_DIR_Buffer applies its direct effect
 * and refreshBufferIcons redraws the icon slots. When a buffer ends, check_DIR_Buffer runs again
 * with apply false to undo that effect, and then removeBuffer takes it out of the list;
 * removeBufferBySkill and the full-list case in addBuffer follow this order. Direct effects can
 * change abilities through setAbilityValue, set daze flags, or create hazard panels held in
 * hazardEffect. check_QTE_Buffer and check_END_Buffer handle what happens after a quick-time
 * answer and when a buffer's time ends.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;
using APMiniJSON;
using IFacebook;

public partial class sceneCtl_combat : MonoBehaviour {

    /// <summary>
    /// Ability selectors read only by setAbilityValue's switch; the numbers are just distinct case
    /// keys.
    /// </summary>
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
        // Each hindrance rune has its own flag, so several can be active on the player at once.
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

        // The message and the effect appear only when no daze effect object exists yet, so a
        // second hindrance does not add a second effect.
        if (sw && playerDazeEffect == null)
        {
            displayNormalMessage(Localization.Get("Combat_MessagePlayerDaze"));
            displayDazeEffect(true);
        }
        // The effect object is destroyed only when a flag is being cleared, and only while
        // checkPlayerDazeFlag returns false.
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
    /// Runs after a quick-time answer. It looks at the target's buffers and the caster's debuffers,
    /// and isCorrect tells whether the answer was right.
    /// </summary>
    private void check_QTE_Buffer(Player caster, Player target, Skill skill, bool isCorrect)
    {
        bool needToShowIcon = true;

        foreach (Buffer buffer in target.buf)
        {
            // The flag is reset for each buffer because the switch cases below may clear it.
            needToShowIcon = true;
            switch (buffer.ID)
            {
                case Rune.RuneGameList.RUNE_MON_BUFFER_DCN_BEAST_HEART:
                    // Only skills whose first rune r1 is in the attack group lengthen Beast Heart,
                    // by the buffer's probability, and the change is made on the enemy.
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
            // A Beast Heart icon flashes even when the skill was not an attack, because that case
            // never clears the flag.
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
                    // A wrong answer hurts the caster by the debuffer's power. A right answer does
                    // nothing and no icon flashes.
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
                        // A right answer changes the bomb's time by its probability.
                        // adjustBufferDuration already flashes the icon, so the flag is cleared
                        // below to avoid a second flash.
                        adjustBufferDuration(caster, buffer.ID, buffer.probability, false);
                    }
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

    /// <summary>
    /// Adds a buffer to its owner (debuffers to the debuffer list) with its icon and direct effect.
    /// The same rune again starts its time anew; a full list drops its oldest entry.
    /// </summary>
    private void addBuffer(Buffer buf, Player owner)
    {
        // Owner is compared by reference with player to pick that side's slots and message style.
        bool ownerIsPlayer = owner == player;
        List<Buffer> list = Rune.runeIsDeBufferGroup(buf.ID) ? owner.debuf : owner.buf;

        Buffer old = Buffer.getBuffer(owner, buf.ID);
        // The same rune again only restarts the time: CurrentDuration goes back to 0 and
        // TotalDuration comes from the new buffer. The new object is dropped and check_DIR_Buffer
        // is not called again, so an ability bonus is never counted twice.
        if (old != null)
        {
            old.CurrentDuration = 0;
            old.TotalDuration = buf.TotalDuration;
            spotBufIcon(old, owner);
            return;
        }
        // New buffers are appended, so index 0 holds the oldest. Its effect is undone before it is
        // dropped so the ability values stay consistent.
        if (list.Count >= MAX_BUFFER_NUMBER)
        {
            Buffer oldest = list[0];
            check_DIR_Buffer(oldest, owner, ownerIsPlayer, false);
            list.RemoveAt(0);
        }
        // The buffer joins the list before its effect is applied and before the icons are redrawn,
        // so the new icon appears in the last used slot.
        list.Add(buf);
        check_DIR_Buffer(buf, owner, ownerIsPlayer, true);
        refreshBufferIcons(owner);
        if (ownerIsPlayer)
            displayNormalMessage(buf.name);
        else
            displayFloatingMessage(buf.name);
    }

    /// <summary>
    /// The icon slots show the owner's buffers and debuffers in order; unused slots are hidden.
    /// </summary>
    private void refreshBufferIcons(Player owner)
    {
        bool ownerIsPlayer = owner == player;
        // Row 0 is the buffer slots and row 1 the debuffer slots of the owner's side. Slot i shows
        // list entry i.
        GameObject[][] slots = { ownerIsPlayer ? playerBufferBtns : enemyBufferBtns, ownerIsPlayer ? playerDeBufferBtns : enemyDeBufferBtns };
        List<Buffer>[] lists = { owner.buf, owner.debuf };
        for (int n = 0; n < 2; n++)
        {
            for (int i = 0; i < slots[n].Length; i++)
            {
                pressBufferBtn btn = slots[n][i].GetComponent<pressBufferBtn>();
                // Slots past the end of the list are cleared and hidden. For example, with 2
                // buffers and 5 slots, slots 2 to 4 are hidden.
                if (i >= lists[n].Count)
                {
                    btn.buf = null;
                    slots[n][i].SetActive(false);
                    continue;
                }
                // A slot counts as new when it now holds a different buffer object or was hidden.
                // Only then is its texture reloaded and coolDownCount restarted, so a redraw does
                // not reset slots that did not change.
                bool isNew = btn.buf != lists[n][i] || !slots[n][i].activeSelf;
                btn.buf = lists[n][i];
                btn.bufList = lists[n];
                slots[n][i].SetActive(true);
                if (isNew)
                {
                    slots[n][i].transform.FindChild("btnTexture").GetComponent<UITexture>().mainTexture = (Texture2D)Resources.Load(GlobatData.getRuneImage(btn.buf.ID), typeof(Texture2D));
                    btn.coolDownCount();
                }
            }
        }
    }

    public void removeBuffer(Rune.RuneGameList bufferID, Player owner)
    {
        Buffer buf = Buffer.getBuffer(owner, bufferID);
        if (buf == null)
            return;
        // Removing from both lists works whichever list holds the buffer, since List.Remove does
        // nothing when the item is absent. The direct effect is not undone here, so callers run
        // check_DIR_Buffer with apply false first.
        owner.buf.Remove(buf);
        owner.debuf.Remove(buf);
        refreshBufferIcons(owner);
    }

    /// <summary>
    /// Removes the owner's buffers (isBuffer) or debuffers that a kind of event ends. Being
    /// attacked (RUNE_GROUP_1_BE_ATTACKED) breaks the block-type (BLK) buffers.
    /// </summary>
    private void removeBufferBySkill(Rune.RuneGameList group, bool isBuffer, Player owner)
    {
        List<Buffer> list = isBuffer ? owner.buf : owner.debuf;
        // A copy is iterated because removeBuffer changes the list, and changing a List while a
        // foreach runs over it throws.
        foreach (Buffer buf in list.ToArray())
        {
            // Block buffers are found by "_BLK_" in the enum name, and those marked isStillBuffer
            // survive. Any other group removes nothing.
            if (group == Rune.RuneGameList.RUNE_GROUP_1_BE_ATTACKED && buf.ID.ToString().Contains("_BLK_") && !buf.isStillBuffer)
            {
                check_DIR_Buffer(buf, owner, owner == player, false);
                removeBuffer(buf.ID, owner);
            }
        }
    }

    /// <summary>
    /// Flashes the icon of a buffer that just acted.
    /// </summary>
    private void spotBufIcon(Buffer buf, Player owner)
    {
        // The row is chosen the same way as in refreshBufferIcons: first by debuffer group, then
        // by side.
        GameObject[] slots = Rune.runeIsDeBufferGroup(buf.ID) ? (owner == player ? playerDeBufferBtns : enemyDeBufferBtns) : (owner == player ? playerBufferBtns : enemyBufferBtns);
        foreach (GameObject slot in slots)
        {
            // Only a visible slot holding this exact buffer object flashes. The tween restarts
            // from its beginning so repeated flashes each play in full.
            if (slot.activeSelf && slot.GetComponent<pressBufferBtn>().buf == buf)
            {
                TweenScale scale = slot.GetComponent<TweenScale>();
                scale.ResetToBeginning();
                scale.PlayForward();
            }
        }
    }

    /// <summary>
    /// Lengthens (or with a negative delta shortens) the time of a buffer; isSet sets it instead.
    /// </summary>
    private void adjustBufferDuration(Player owner, Rune.RuneGameList bufferID, float delta, bool isSet = false)
    {
        Buffer buf = Buffer.getBuffer(owner, bufferID);
        if (buf == null)
            return;
        // Only TotalDuration changes; CurrentDuration is left as it is. For example, total 5 with
        // delta 2 gives 7, delta -2 gives 3, and with isSet it becomes 2. A missing buffer is
        // ignored.
        buf.TotalDuration = isSet ? delta : buf.TotalDuration + delta;
        spotBufIcon(buf, owner);
    }

    /// <summary>
    /// Adds value to one ability (isSet sets it) and refreshes that side's ability labels.
    /// </summary>
    private void setAbilityValue(Player target, playerAbility type, float value, bool isSet = false)
    {
        switch (type)
        {
            case playerAbility.ABILITY_HIT_RATE:
                target.hitRate = isSet ? value : target.hitRate + value;
                break;
            case playerAbility.ABILITY_DODGE:
                target.dodge = isSet ? value : target.dodge + value;
                break;
            case playerAbility.ABILITY_CRITICAL:
                target.critical = isSet ? value : target.critical + value;
                break;
            case playerAbility.ABILITY_BLOCK:
                target.blocking = isSet ? value : target.blocking + value;
                break;
        }
        // All four labels are rewritten whatever type was changed. The shown value is clamped at
        // 0, but the stored value may go negative, so undoing a change restores it exactly. For
        // example, dodge 5 with a 10 debuffer is stored as -5 and shown as 0, and undoing it
        // brings back 5.
        bool isPlayer = target == player;
        (isPlayer ? ability_player_hitRate : ability_enemy_hitRate).setTextContent(Mathf.Max(0, target.hitRate).ToString());
        (isPlayer ? ability_player_dodge : ability_enemy_dodge).setTextContent(Mathf.Max(0, target.dodge).ToString());
        (isPlayer ? ability_player_critical : ability_enemy_critical).setTextContent(Mathf.Max(0, target.critical).ToString());
        (isPlayer ? ability_player_block : ability_enemy_block).setTextContent(Mathf.Max(0, target.blocking).ToString());
    }

    /// <summary>
    /// The direct effect of a buffer: apply when it is added, revert (apply false) when it ends.
    /// Ability buffers change an ability by their probability, hindrances daze their owner, and
    /// the monster's hazard runes put their effect on the screen.
    /// </summary>
    public void check_DIR_Buffer(Buffer buf, Player owner, bool ownerIsPlayer, bool apply)
    {
        // Apply and revert pass the same amount with opposite signs, so an apply followed by a
        // revert cancels out.
        float sign = apply ? 1f : -1f;
        switch (buf.ID)
        {
            case Rune.RuneGameList.RUNE_BUFFER_DIR_SK_AIM:
            case Rune.RuneGameList.RUNE_BUFFER_DIR_GAZE:
                // With probability 10, applying adds 10 to hit rate and reverting subtracts 10.
                setAbilityValue(owner, playerAbility.ABILITY_HIT_RATE, sign * buf.probability);
                break;
            case Rune.RuneGameList.RUNE_BUFFER_DIR_SK_DEFEND:
            case Rune.RuneGameList.RUNE_BUFFER_DIR_SK_SHIELD:
                setAbilityValue(owner, playerAbility.ABILITY_BLOCK, sign * buf.probability);
                break;
            case Rune.RuneGameList.RUNE_BUFFER_DIR_SK_EVADE:
            case Rune.RuneGameList.RUNE_BUFFER_DIR_SK_HIDE:
                setAbilityValue(owner, playerAbility.ABILITY_DODGE, sign * buf.probability);
                break;
            case Rune.RuneGameList.RUNE_BUFFER_DIR_SK_CONCENTRATE:
            case Rune.RuneGameList.RUNE_BUFFER_DIR_ARMS_LORE:
                setAbilityValue(owner, playerAbility.ABILITY_CRITICAL, sign * buf.probability);
                break;
            // Debuffers use the opposite sign, so applying lowers the ability and reverting raises
            // it again.
            case Rune.RuneGameList.RUNE_DEBUFFER_DIR_DECEPTION:
                setAbilityValue(owner, playerAbility.ABILITY_HIT_RATE, -sign * buf.probability);
                break;
            case Rune.RuneGameList.RUNE_DEBUFFER_DIR_PARRY:
                setAbilityValue(owner, playerAbility.ABILITY_CRITICAL, -sign * buf.probability);
                break;
            case Rune.RuneGameList.RUNE_DEBUFFER_DIR_CONTAIN:
                setAbilityValue(owner, playerAbility.ABILITY_DODGE, -sign * buf.probability);
                break;
            case Rune.RuneGameList.RUNE_DEBUFFER_DIR_DEFENSE_BREAK:
                setAbilityValue(owner, playerAbility.ABILITY_BLOCK, -sign * buf.probability);
                break;
            case Rune.RuneGameList.RUNE_DEBUFFER_OTH_DAZE:
            case Rune.RuneGameList.RUNE_DEBUFFER_OTH_ANCIENT_FORCE:
            case Rune.RuneGameList.RUNE_MON_DEBUFFER_DIR_VINE:
            case Rune.RuneGameList.RUNE_MON_DEBUFFER_DUR_CYCLONE:
            case Rune.RuneGameList.RUNE_DEBUFFER_DUR_STATIC_SHOCK:
                // The daze flags are kept per side, so the owner chooses which setter runs.
                if (ownerIsPlayer)
                    setPlayerDazeFlag(buf.ID, apply);
                else
                    setEnemyDazeFlag(buf.ID, apply);
                break;
            case Rune.RuneGameList.RUNE_MON_DEBUFFER_DIR_FLARE:
            case Rune.RuneGameList.RUNE_PLAYER_DEBUFFER_DIR_FLARE:
                if (apply) addFlare(); else removeFlare();
                break;
            case Rune.RuneGameList.RUNE_MON_DEBUFFER_DIR_SPRINKLE_SAND:
                if (apply) addSand(); else removeSand();
                break;
            case Rune.RuneGameList.RUNE_MON_DEBUFFER_OTH_MAGIC_BOMB:
                if (apply) addMagicBomb(); else removeMagicBomb();
                break;
            case Rune.RuneGameList.RUNE_MON_BUFFER_BLOOD_EYE:
                if (apply) addBloodHowlEffect(); else removeBloodHowlEffect();
                break;
            case Rune.RuneGameList.RUNE_MON_BUFFER_GLUTTONY:
                // Gluttony acts only when applied; reverting it does nothing here.
                if (apply) addGluttonyRat(3, (int)buf.power);
                break;
            case Rune.RuneGameList.RUNE_MON_BUFFER_MUSHROOM_FOG:
                if (apply)
                {
                    // Each hazard warning is shown at most once while its flag field stays true.
                    if (!displayedMushroomFogWarning)
                    {
                        displayedMushroomFogWarning = true;
                        displayWarningMessage(Localization.Get("Combat_MessageMushroomFog"));
                    }
                    // The fog is added under gRoot and kept under its ID so the revert branch can
                    // destroy it.
                    hazardEffect[buf.ID] = NGUITools.AddChild(gRoot, (GameObject)Resources.Load("Screen_Combat/runeEffect/Particle_MushroomFog"));
                    hazardEffect[buf.ID].GetComponent<runeEffect_MushroomFog>();
                    mushroomFogSwitch(true);
                }
                else
                {
                    // The fog is switched off only while gFlag_MushroomFog is set.
                    if (gFlag_MushroomFog)
                        mushroomFogSwitch(false);
                    removeHazardEffect(buf.ID);
                }
                break;
            case Rune.RuneGameList.RUNE_MON_DEBUFFER_OTH_THORNS:
                if (apply)
                {
                    if (!displayedThornWarning)
                    {
                        displayedThornWarning = true;
                        displayWarningMessage(Localization.Get("Combat_MessageThorns"));
                    }
                    // The thorns panel takes its damage from the buffer's power, truncated to int.
                    addHazardEffect(buf.ID, "Panel_runeEffect_Thorns", "Thorns").GetComponent<runeEffect_Thorns>().damage = (int)buf.power;
                }
                else
                    removeHazardEffect(buf.ID);
                break;
            case Rune.RuneGameList.RUNE_MON_DEBUFFER_DIR_CAPTURE:
                if (apply)
                {
                    if (!displayedCaptureWarning)
                    {
                        displayedCaptureWarning = true;
                        displayWarningMessage(Localization.Get("Combat_MessageCapture"));
                    }
                    addHazardEffect(buf.ID, "Panel_runeEffect_Capture", "Capture").GetComponent<runeEffect_Capture>();
                    // Quick-time input stays disabled from the moment Capture is applied until it
                    // is reverted.
                    qteDisable = true;
                }
                else
                {
                    qteDisable = false;
                    removeHazardEffect(buf.ID);
                }
                break;
            case Rune.RuneGameList.RUNE_MON_DEBUFFER_OTH_WEB:
                if (apply)
                {
                    if (!displayedWebWarning)
                    {
                        displayedWebWarning = true;
                        displayWarningMessage(Localization.Get("Combat_MessageWeb"));
                    }
                    addHazardEffect(buf.ID, "Panel_runeEffect_Web", "Web").GetComponent<runeEffect_Web>();
                }
                else
                    removeHazardEffect(buf.ID);
                break;
        }
    }

    /// <summary>
    /// Hazard objects on screen, keyed by buffer ID, so the revert branch of check_DIR_Buffer can
    /// find and destroy the object for that rune.
    /// </summary>
    Dictionary<Rune.RuneGameList, GameObject> hazardEffect = new Dictionary<Rune.RuneGameList, GameObject>();

    /// <summary>
    /// A hazard panel from Screen_Combat/runeEffect under the root; returns the child that holds
    /// its script.
    /// </summary>
    private GameObject addHazardEffect(Rune.RuneGameList bufferID, string panel, string child)
    {
        // The panel path is "Screen_Combat/runeEffect/" followed by the panel name, and FindChild
        // returns the named child the caller reads a script from.
        hazardEffect[bufferID] = NGUITools.AddChild(gRoot, (GameObject)Resources.Load("Screen_Combat/runeEffect/" + panel));
        return hazardEffect[bufferID].transform.FindChild(child).gameObject;
    }

    private void removeHazardEffect(Rune.RuneGameList bufferID)
    {
        // Removing an ID that has no object does nothing.
        if (hazardEffect.ContainsKey(bufferID))
        {
            Destroy(hazardEffect[bufferID]);
            hazardEffect.Remove(bufferID);
        }
    }

    /// <summary>
    /// What a buffer does when its time ends: a goblin bomb (or an END debuffer) goes off on its
    /// owner with its power.
    /// </summary>
    public void check_END_Buffer(Buffer buf, Player owner)
    {
        // Besides the two goblin bombs, any rune whose enum name contains "_END_" goes off when
        // its time ends.
        if (buf.ID == Rune.RuneGameList.RUNE_MON_DEBUFFER_DIR_GOBLIN_BOMB
            || buf.ID == Rune.RuneGameList.RUNE_MON_DEBUFFER_DUR_GOBLIN_STICKY_BOMB
            || buf.ID.ToString().Contains("_END_"))
        {
            ShakeSmall();
            // The damage is the buffer's power cast to uint, dealt to the owner with the buffer
            // passed along.
            damageTarget(false, owner, (uint)buf.power, null, buf);
            audio_manager.playRuneSoundClip(audio_manager.RuneSoundList.effect_goblin_mine);
        }
    }

    /// <summary>
    /// A duel on either side limits every skill to one symbol.
    /// </summary>
    public bool check_RUNE_MON_BUFFER_DIR_DUEL()
    {
        // Both sides are checked, so a duel on either one counts.
        return Buffer.checkHasBuffer(enemy, Rune.RuneGameList.RUNE_MON_BUFFER_DIR_DUEL) || Buffer.checkHasBuffer(player, Rune.RuneGameList.RUNE_MON_BUFFER_DIR_DUEL);
    }

    /// <summary>
    /// The rune's name floats over the player's buffers after delay seconds.
    /// </summary>
    private void displaySpecialBufferMessage(Rune.RuneGameList runeID, float delay)
    {
        // The label is added under playerBufferContainer. It shows the base rune's keyName, and
        // the delay is handed to setupBufferMessage.
        GameObject label = NGUITools.AddChild(playerBufferContainer, (GameObject)Resources.Load("Prefabs/Label_BufferMessage"));
        label.GetComponent<bufferLabel>().setupBufferMessage(Rune.getBaseRune(runeID).keyName, delay);
    }

}
