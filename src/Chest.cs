/*
 * Describes a treasure chest and rolls its content at creation. getChestByID picks a fixed tuning
 * string for the chest kind and hands it to setChestByString. That method parses 13 '@'-separated
 * integers into probabilities, value ranges and mimic weights, then draws the result into
 * treasure_type and treasure_value, and into monType for monster results. Unknown chest IDs log an
 * error and give null.
 */
using UnityEngine;

public class Chest {
  public enum chestType {
    chestType_LuckyChest = 0,

    chestType_Chest01,
    chestType_Chest02,
    chestType_Chest03,
    chestType_Chest04,

    // The plain chest of a chest panel that is not a lucky chest.
    CHEST_NORMAL = chestType_Chest01,
  }

  /// <summary>
  /// Crystal_Red through Crystal_Blue must stay contiguous, because the crystal roll picks a random
  /// integer between those two values and casts it back.
  /// </summary>
  public enum treasureType {
    treasureType_Gold = 0,
    treasureType_Shard,
    treasureType_Crystal_Red,
    treasureType_Crystal_Green,
    treasureType_Crystal_Purple,
    treasureType_Crystal_White,
    treasureType_Crystal_Yellow,
    treasureType_Crystal_Blue,
    treasureType_Mon,
    treasureType_Diamon,
  }

  public chestType ID;

  /// <summary>
  /// Percent weights for gold, shard, crystal and monster results; setChestByString expects them to
  /// sum to exactly 100.
  /// </summary>
  public int goldProb;
  public int shardProb;
  public int crystalProb;
  public int monsterProb;

  public int goldValue_Min;
  public int goldValue_Max;
  public int shardValue_Min;
  public int shardValue_Max;
  public int crystalValue_Min;
  public int crystalValue_Max;

  /// <summary>
  /// Weights for the three mimic kinds, compared against a separate roll from 1 to 100.
  /// </summary>
  public int monLow;
  public int monMed;
  public int monHigh;

  public treasureType treasure_type;
  public Monster.MonsterList monType;
  public int treasure_value;// value dependent on treasure_type

  static public Chest getChestByID(chestType chestID) {
    Chest chostInstance = new Chest();

    // Field order in each string is four probabilities, then gold min and max, shard min and max,
    // crystal min and max, and finally the low, medium and high mimic weights.
    switch (chestID) {
    case chestType.chestType_LuckyChest:
      chostInstance.setChestByString(chestID,
                                     "50@20@20@10@50@900@1@2@2@4@100@0@0");
      break;
    case chestType.chestType_Chest01:
      chostInstance.setChestByString(chestID,
                                     "50@20@20@10@50@300@1@2@2@4@100@0@0");
      break;
    case chestType.chestType_Chest02:
      chostInstance.setChestByString(chestID,
                                     "50@25@25@0@500@1500@3@8@5@15@100@0@0");
      break;
    case chestType.chestType_Chest03:
      chostInstance.setChestByString(chestID,
                                     "45@20@20@15@100@500@2@4@5@8@50@50@0");
      break;
    case chestType.chestType_Chest04:
      chostInstance.setChestByString(chestID,
                                     "45@15@20@20@300@900@3@5@7@10@30@30@40");
      break;
    default:
      Debug.LogError("Invalid chest type " + chestID);
      return null;
    }

    return chostInstance;
  }

  void setChestByString(chestType ID, string excelString) {
    // Each string must hold at least 13 numeric fields; fewer fields throw on indexing, and a
    // non-number throws in int.Parse.
    var commaItems = excelString.Split('@');
    var readingIndex = 0;

    this.ID = ID;

    goldProb = int.Parse(commaItems[readingIndex]); readingIndex++;
    shardProb = int.Parse(commaItems[readingIndex]); readingIndex++;
    crystalProb = int.Parse(commaItems[readingIndex]); readingIndex++;
    monsterProb = int.Parse(commaItems[readingIndex]); readingIndex++;

    goldValue_Min = int.Parse(commaItems[readingIndex]); readingIndex++;
    goldValue_Max = int.Parse(commaItems[readingIndex]); readingIndex++;
    shardValue_Min = int.Parse(commaItems[readingIndex]); readingIndex++;
    shardValue_Max = int.Parse(commaItems[readingIndex]); readingIndex++;
    crystalValue_Min = int.Parse(commaItems[readingIndex]); readingIndex++;
    crystalValue_Max = int.Parse(commaItems[readingIndex]); readingIndex++;

    monLow = int.Parse(commaItems[readingIndex]); readingIndex++;
    monMed = int.Parse(commaItems[readingIndex]); readingIndex++;
    monHigh = int.Parse(commaItems[readingIndex]); readingIndex++;

    // A probability set that does not total 100 skips all rolling and yields a fixed 250 gold.
    if (goldProb + shardProb + crystalProb + monsterProb != 100) {
      Debug.LogError("Incorrect treasure prob: " + ID);
      treasure_type = treasureType.treasureType_Gold;
      treasure_value = 250;
    }
    else {
      var randChestType = GlobatData.rndValue(1, 100);

      // The test flag forces a mimic result regardless of the chest roll, using the same mimic
      // weight split as the normal monster branch.
      if (GlobatData.gv().TEST_FLAG_CHEST_MIMIC_FIGHT) {
        treasure_type = treasureType.treasureType_Mon;
        treasure_value = 0;
        var prob = GlobatData.rndValue(1, 100);

        // Strict comparisons split the mimic roll. With the Chest04 weights of 30, 30 and 40,
        // rolls below 30 give a mimic, rolls below 60 give a large mimic, and the rest give a
        // crazy mimic.
        if (monLow > prob) {
          monType = Monster.MonsterList.MON0999_MIMIC;
        }
        else if (monLow + monMed > prob) {
          monType = Monster.MonsterList.MON0999_LARGE_MIMIC;
        }
        else {
          monType = Monster.MonsterList.MON0999_CRAZY_MIMIC;
        }
        return;
      }

      // Cumulative thresholds are checked against one roll. For Chest01 (50, 20, 20, 10), rolls up
      // to 50 give gold, up to 70 shards, up to 90 crystals and up to 100 a monster.
      if (goldProb >= randChestType) {
        treasure_type = treasureType.treasureType_Gold;
        treasure_value = GlobatData.rndValue(goldValue_Min,
                                             goldValue_Max);
      }
      else if (goldProb + shardProb >= randChestType) {
        treasure_type = treasureType.treasureType_Shard;
        treasure_value = GlobatData.rndValue(shardValue_Min,
                                             shardValue_Max);
      }
      else if (goldProb + shardProb + crystalProb >= randChestType) {
        // Without a player god, where getPlayerGod returns -1, a crystal result falls back to gold
        // within the chest's gold range.
        if (GlobatData.getPlayerGod() != -1) {
          var rndCrystalType = GlobatData.rndValue((int)treasureType.treasureType_Crystal_Red,
                                                   (int)treasureType.treasureType_Crystal_Blue);

          treasure_type = (treasureType)rndCrystalType;
          treasure_value = GlobatData.rndValue(crystalValue_Min,
                                               crystalValue_Max);
        }
        else {
          treasure_type = treasureType.treasureType_Gold;
          treasure_value = GlobatData.rndValue(goldValue_Min,
                                               goldValue_Max);
        }
      }
      else if (goldProb + shardProb + crystalProb + monsterProb >= randChestType) {
        // Monster results also require a player god; otherwise the chest pays gold instead.
        if (GlobatData.getPlayerGod() != -1) {
          treasure_type = treasureType.treasureType_Mon;
          treasure_value = 0;
          var prob = GlobatData.rndValue(1, 100);

          if (monLow > prob) {
            monType = Monster.MonsterList.MON0999_MIMIC;
          }
          else if (monLow + monMed > prob) {
            monType = Monster.MonsterList.MON0999_LARGE_MIMIC;
          }
          else {
            monType = Monster.MonsterList.MON0999_CRAZY_MIMIC;
          }
        }
        else {
          treasure_type = treasureType.treasureType_Gold;
          treasure_value = GlobatData.rndValue(goldValue_Min,
                                               goldValue_Max);
        }
      }
      else {
        // Fallback for a roll above the summed probabilities, paying gold within the chest's gold
        // range.
        Debug.LogError("Incorrect treasure prob sum: " + ID);
        treasure_type = treasureType.treasureType_Gold;
        treasure_value = GlobatData.rndValue(goldValue_Min,
                                             goldValue_Max);
      }
    }
  }
}
