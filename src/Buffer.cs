/*
 * Builds runtime buffer and debuffer records from rune configuration, scales them by the casting
 * skill's elemental abilities, and answers queries over a player's buf and debuf lists.
 * setBufferParameter copies the level-enhanced rune stats and, when a skill is given, passes the
 * new record to applyElementEffectToBuffer. That method multiplies the opted-in stats by the
 * factor from getElementEffectValue. setStillBufferParameter builds the same record without
 * element scaling and starts it with its duration already full. The check and get methods scan
 * target.buf before target.debuf, and the two static arrays feed the random pickers.
 */
using UnityEngine;

public class Buffer {
  /// <summary>
  /// Pool for getRandomBuffer with 16 entries: the 13 general in-battle buffers followed by 3
  /// monster buffers. Each entry is one index in the range getRandomBuffer draws from.
  /// </summary>
  static public Rune.RuneGameList[] randomBufferArray = new Rune.RuneGameList[] {
    //===In-Battle Buffer
    Rune.RuneGameList.RUNE_BUFFER_DCN_AM_CHAIN_ARMOR,
    Rune.RuneGameList.RUNE_BUFFER_DCN_MAM_RUNEFIELD,
    Rune.RuneGameList.RUNE_BUFFER_DIR_GAZE,
    Rune.RuneGameList.RUNE_BUFFER_DIR_SK_SHIELD,
    Rune.RuneGameList.RUNE_BUFFER_DIR_SK_HIDE,
    Rune.RuneGameList.RUNE_BUFFER_DIR_ARMS_LORE,
    Rune.RuneGameList.RUNE_BUFFER_DCN_ENPOWER_SPELL,
    Rune.RuneGameList.RUNE_BUFFER_OTH_GUARDING,
    Rune.RuneGameList.RUNE_BUFFER_DCN_EXCITEMENT,
    Rune.RuneGameList.RUNE_BUFFER_DAP_REGENERATE,
    Rune.RuneGameList.RUNE_BUFFER_DAP_HASTE,
    Rune.RuneGameList.RUNE_BUFFER_DAP_ATTACK_ABSORPTION,
    Rune.RuneGameList.RUNE_BUFFER_DAP_MAGIC_ABSORPTION,

    //===In-Battle Buffer(Monster need)
    Rune.RuneGameList.RUNE_MON_BUFFER_DCN_ENERGY_FIELD,
    Rune.RuneGameList.RUNE_MON_BUFFER_DCN_SHIELD_FIELD,
    Rune.RuneGameList.RUNE_MON_BUFFER_AAP_SNATCH_WEAPON,
  };
  /// <summary>
  /// Pool for getRandomDeBuffer with 19 entries: 11 general debuffers followed by 8 monster
  /// debuffers.
  /// </summary>
  static public Rune.RuneGameList[] randomDeBufferArray = new Rune.RuneGameList[] {
    //===In-Battle DeBuffer
    Rune.RuneGameList.RUNE_DEBUFFER_DIR_DECEPTION,
    Rune.RuneGameList.RUNE_DEBUFFER_DIR_PARRY,
    Rune.RuneGameList.RUNE_DEBUFFER_DIR_CONTAIN,
    Rune.RuneGameList.RUNE_DEBUFFER_DIR_DEFENSE_BREAK,
    Rune.RuneGameList.RUNE_DEBUFFER_OTH_SLOW,
    Rune.RuneGameList.RUNE_DEBUFFER_DUR_CORRUPTION,
    Rune.RuneGameList.RUNE_DEBUFFER_BUF_RETRIBUTION,
    Rune.RuneGameList.RUNE_DEBUFFER_BUF_ENERGY_INVERT,
    Rune.RuneGameList.RUNE_DEBUFFER_DUR_DRAIN_LIFE,
    Rune.RuneGameList.RUNE_DEBUFFER_DUR_BLADE_TRAP,
    Rune.RuneGameList.RUNE_DEBUFFER_DIR_BLASPHEMY,

    //===In-Battle DeBuffer For Monster
    Rune.RuneGameList.RUNE_MON_DEBUFFER_DIR_SPRINKLE_SAND,
    Rune.RuneGameList.RUNE_MON_DEBUFFER_DIR_FLARE,
    Rune.RuneGameList.RUNE_MON_DEBUFFER_OTH_DISTURB,
    Rune.RuneGameList.RUNE_MON_DEBUFFER_OTH_ENERGY_FEEDBACK,
    Rune.RuneGameList.RUNE_MON_DEBUFFER_OTH_RUNE_CURSE,
    Rune.RuneGameList.RUNE_MON_DEBUFFER_OTH_FRENZY_CURSE,
    Rune.RuneGameList.RUNE_MON_DEBUFFER_OTH_MAGIC_BOMB,
    Rune.RuneGameList.RUNE_MON_DEBUFFER_OTH_THORNS,
  };

  public Rune.RuneTypeList Type;
  public Rune.RuneGameList ID;
  public string keyName;
  public string name;
  public string Description;
  public float power;
  public float probability;
  /// <summary>
  /// Full length copied from the rune's time value; element scaling may multiply it and round it
  /// up.
  /// </summary>
  public float TotalDuration;
  /// <summary>
  /// Starts at 0 for buffers from setBufferParameter but equals TotalDuration for still buffers
  /// from setStillBufferParameter.
  /// </summary>
  public float CurrentDuration;
  public uint ExistTime;
  public uint timeInterval;
  public uint addTime;
  public bool isStillBuffer;
  public int LV;

  /// <summary>
  /// Creates a buffer from the rune's enhanced config at runeLV, with the description built for the
  /// isStillBuffer mode. Element scaling runs last so it multiplies the power, probability and
  /// duration already loaded from the config. A null bufSkill leaves the config values unchanged.
  /// </summary>
  static public Buffer setBufferParameter(Rune.RuneGameList runeID, int runeLV, bool isStillBuffer, Skill bufSkill, GlobatData.crystalType targetCrystalType) {
    var buf = new Buffer();
    var runeConfig = Rune.getEnhancedRune(runeID, runeLV);

    buf.ID = runeConfig.ID;
    buf.LV = runeLV;
    buf.isStillBuffer = isStillBuffer;
    buf.Type = runeConfig.Type;
    buf.keyName = runeConfig.keyName;
    buf.name = runeConfig.name;
    buf.Description = Rune.runeDescription(runeID, runeLV, isStillBuffer);
    buf.power = runeConfig.power;
    buf.probability = runeConfig.probability;
    buf.TotalDuration = runeConfig.time;
    buf.CurrentDuration = 0;
    buf.timeInterval = runeConfig.timeInterval;
    buf.ExistTime = 0;

    if (bufSkill != null) {
      applyElementEffectToBuffer(buf,
                                 bufSkill,
                                 targetCrystalType);
    }

    return buf;
  }

  static public void applyElementEffectToBuffer(Buffer bufferToAdjust,
                                                Skill bufSkill,
                                                GlobatData.crystalType targetCrystalType) {
    // The base rune of the skill's first rune decides which stats are scaled; each nonzero Enhance
    // flag opts that stat in.
    var baseRune = Rune.getBaseRune(bufSkill.r1);

    if (baseRune.EnhancePower != 0) {
      // The stat is scaled and then rounded up to a whole number. For example, power 30 with
      // factor 1.25 gives 37.5, which is stored as 38.
      bufferToAdjust.power = bufferToAdjust.power * Buffer.getElementEffectValue(bufSkill, targetCrystalType);
      bufferToAdjust.power = Mathf.CeilToInt(bufferToAdjust.power);
    }

    if (baseRune.EnhanceProbability != 0) {
      bufferToAdjust.probability = bufferToAdjust.probability * Buffer.getElementEffectValue(bufSkill, targetCrystalType);
      bufferToAdjust.probability = Mathf.CeilToInt(bufferToAdjust.probability);
    }

    if (baseRune.EnhanceTime != 0) {
      bufferToAdjust.TotalDuration = bufferToAdjust.TotalDuration * Buffer.getElementEffectValue(bufSkill, targetCrystalType);
      bufferToAdjust.TotalDuration = Mathf.CeilToInt(bufferToAdjust.TotalDuration);
    }
  }

  //get element augment percentage. Note: ignore real element relation
  static public float getElementEffectValue(Skill bufSkill, GlobatData.crystalType targetCrystalType) {
    // Returns 1 plus the chosen ability percent over 100, so an ability of 20 gives 1.2. A rune
    // outside the four checked groups leaves effValue at 0 and yields 1.
    float effValue = 0;
    float calValue = 0;

    // A crystal type of -1 means the target has no god, so the factor stays neutral at 1 and the
    // buffer is unchanged.
    if (targetCrystalType == (GlobatData.crystalType)(-1)) {
      Debug.Log("No god");
      return 1;
    }

    // Attack and debuffer runes read the ability of a paired color rather than the target's own:
    // blue and red swap, as do yellow and green, and white and purple. A rune that is in both an
    // attack or debuffer group and a buffer or heal group takes this branch because it is checked
    // first.
    if (Rune.runeIsAttackGroup(bufSkill.r1)
        || Rune.runeIsDeBufferGroup(bufSkill.r1)
        ) {
      switch (targetCrystalType) {
      case GlobatData.crystalType.CRYSTAL_BLUE:
        effValue = bufSkill.ability_red;
        break;
      case GlobatData.crystalType.CRYSTAL_YELLOW:
        effValue = bufSkill.ability_green;
        break;
      case GlobatData.crystalType.CRYSTAL_WHITE:
        effValue = bufSkill.ability_purple;
        break;
      case GlobatData.crystalType.CRYSTAL_PURPLE:
        effValue = bufSkill.ability_white;
        break;
      case GlobatData.crystalType.CRYSTAL_GREEN:
        effValue = bufSkill.ability_yellow;
        break;
      case GlobatData.crystalType.CRYSTAL_RED:
        effValue = bufSkill.ability_blue;
        break;
      }

      // Flaming Arrow at level 20 or more scales the ability by its player rune probability
      // percent. For example, ability 20 with probability 50 becomes 10, which gives a factor of
      // 1.1.
      if ((bufSkill.r1Lv >= 20)
          && (bufSkill.r1 == Rune.RuneGameList.RUNE_ATTACK_DMG_MG_FLAMING_ARROW)) {
        effValue = effValue * Rune.getPlayerRune(bufSkill.r1).probability / 100;
      }
    }
    else if (Rune.runeIsBufferGroup(bufSkill.r1)
             || Rune.runeIsHealGroup(bufSkill.r1)
             ) {
      // Buffer and heal runes read the ability that matches the target crystal's own color.
      switch (targetCrystalType) {
      case GlobatData.crystalType.CRYSTAL_RED:
        effValue = bufSkill.ability_red;
        break;
      case GlobatData.crystalType.CRYSTAL_GREEN:
        effValue = bufSkill.ability_green;
        break;
      case GlobatData.crystalType.CRYSTAL_PURPLE:
        effValue = bufSkill.ability_purple;
        break;
      case GlobatData.crystalType.CRYSTAL_WHITE:
        effValue = bufSkill.ability_white;
        break;
      case GlobatData.crystalType.CRYSTAL_YELLOW:
        effValue = bufSkill.ability_yellow;
        break;
      case GlobatData.crystalType.CRYSTAL_BLUE:
        effValue = bufSkill.ability_blue;
        break;
      }
    }

    calValue = effValue / 100;
    var elementEffectPercentage = 1 + calValue;

    return elementEffectPercentage;
  }

  /// <summary>
  /// Builds a still buffer. It does the same config copy as setBufferParameter, but forces
  /// isStillBuffer to true, applies no skill scaling and starts CurrentDuration at the full
  /// TotalDuration.
  /// </summary>
  static public Buffer setStillBufferParameter(Rune.RuneGameList runeID, int lv) {
    var buf = new Buffer();
    var runeConfig = Rune.getEnhancedRune(runeID, lv);
    buf.ID = runeConfig.ID;
    buf.LV = lv;
    buf.Type = runeConfig.Type;
    buf.keyName = runeConfig.keyName;
    buf.name = runeConfig.name;
    buf.Description = Rune.runeDescription(runeID, lv, true);
    buf.power = runeConfig.power;
    buf.probability = runeConfig.probability;
    buf.TotalDuration = runeConfig.time;
    buf.CurrentDuration = buf.TotalDuration;
    buf.timeInterval = runeConfig.timeInterval;
    buf.ExistTime = 0;
    buf.isStillBuffer = true;

    return buf;
  }

  /// <summary>
  /// Any entry in target.buf whose type sorts before RUNE_TYPE_POISON_START counts; an empty list
  /// returns false.
  /// </summary>
  static public bool checkHasAnyBuffer(Player target) {
    foreach (Buffer buf in target.buf) {
      if (buf.Type < Rune.RuneTypeList.RUNE_TYPE_POISON_START) {
        return true;
      }
    }

    return false;
  }


  /// <summary>
  /// Applies the same threshold to target.debuf, so entries typed at or past POISON_START are not
  /// counted here. checkHasAnyPoison and checkHasAnyDisease cover their own ranges.
  /// </summary>
  static public bool checkHasAnyDeBuffer(Player target) {
    foreach (Buffer buf in target.debuf) {
      if (buf.Type < Rune.RuneTypeList.RUNE_TYPE_POISON_START) {
        return true;
      }
    }

    return false;
  }

  static public bool checkHasAnyPoison(Player target) {
    foreach (Buffer buf in target.debuf) {
      // Both bounds are exclusive, so an entry typed exactly as a START or END marker never
      // matches.
      if ((buf.Type > Rune.RuneTypeList.RUNE_TYPE_POISON_START) && (buf.Type < Rune.RuneTypeList.RUNE_TYPE_POISON_END)) {
        return true;
      }
    }

    return false;
  }

  static public bool checkHasAnyDisease(Player target) {
    foreach (Buffer buf in target.debuf) {
      if ((buf.Type > Rune.RuneTypeList.RUNE_TYPE_DISEASE_START) && (buf.Type < Rune.RuneTypeList.RUNE_TYPE_DISEASE_END)) {
        return true;
      }
    }

    return false;
  }

  /// <summary>
  /// Searches buffs first and then debuffs, matching the exact rune ID.
  /// </summary>
  static public bool checkHasBuffer(Player target, Rune.RuneGameList ID) {
    foreach (Buffer buf in target.buf) {
      if (buf.ID == ID) {
        return true;
      }
    }

    foreach (Buffer buf in target.debuf) {
      if (buf.ID == ID) {
        return true;
      }
    }

    return false;
  }

  /// <summary>
  /// Returns the first match, preferring target.buf over target.debuf, or null when the ID is in
  /// neither list, so callers must handle null.
  /// </summary>
  static public Buffer getBuffer(Player target, Rune.RuneGameList ID) {
    foreach (Buffer buf in target.buf) {
      if (buf.ID == ID) {
        return buf;
      }
    }

    foreach (Buffer buf in target.debuf) {
      if (buf.ID == ID) {
        return buf;
      }
    }

    return null;
  }

  static public Rune.RuneTypeList bufferTypeID(Buffer buffer) {
    return buffer.Type;
  }

  static public Rune.RuneGameList getRandomBuffer() {
    // Passes the last valid index as the upper bound of rndValue.
    return randomBufferArray[GlobatData.rndValue(0, randomBufferArray.Length - 1)];
  }

  static public Rune.RuneGameList getRandomDeBuffer() {
    return randomDeBufferArray[GlobatData.rndValue(0, randomDeBufferArray.Length - 1)];
  }
}
