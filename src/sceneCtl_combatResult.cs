using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Result screen of a run ("CombatResult"), reached after the boss, the mine, the forge or the
/// black market. It banks what the run carried, writes the stage's progress and, on a tap, goes
/// back to the stage select, which then shows what the run opened.
/// </summary>
public class sceneCtl_combatResult : MonoBehaviour {

	public combatScreen_lootLabel lootGold;
	public combatScreen_lootLabel lootShard;
	public combatScreen_lootLabel lootGem;
	public combatScreen_lootLabel lootEXP;
	// red, green, purple, white, yellow, blue
	public combatScreen_lootLabel[] lootCrystal;
	public UISubLabel label_rune;
	public tapToContinue tapLayer;

	void Start()
	{
		audio_manager.playBGM(audio_manager.BGMList.BGM_COMBAT_RESULT);
		GV v = GlobatData.gv();
		DungeonList d = DungeonList.getDungeon(v.selectedStage);

		// The result shows the run's totals; the developer's flag shows a fixed loot instead.
		v.combatLootGold = v.adventure_Gold;
		v.combatLootShard = v.adventure_Shard;
		v.combatLoot_Crystal_Red = v.adventure_Crystal_Red;
		v.combatLoot_Crystal_Green = v.adventure_Crystal_Green;
		v.combatLoot_Crystal_Purple = v.adventure_Crystal_Purple;
		v.combatLoot_Crystal_White = v.adventure_Crystal_White;
		v.combatLoot_Crystal_Yellow = v.adventure_Crystal_Yellow;
		v.combatLoot_Crystal_Blue = v.adventure_Crystal_Blue;
		if(v.TEST_FLAG_COMBAT_RESULT_LOOT)
		{
			v.combatLootGold = 1000;
			v.combatLootShard = 10;
			v.combatLoot_Crystal_Red = v.combatLoot_Crystal_Green = v.combatLoot_Crystal_Purple = 10;
			v.combatLoot_Crystal_White = v.combatLoot_Crystal_Yellow = v.combatLoot_Crystal_Blue = 10;
		}

		// The boss's rune, then the run's loot is saved.
		sceneCtl_dungeonExplore.lootRune();
		uint[] crystals = { v.combatLoot_Crystal_Red, v.combatLoot_Crystal_Green, v.combatLoot_Crystal_Purple,
			v.combatLoot_Crystal_White, v.combatLoot_Crystal_Yellow, v.combatLoot_Crystal_Blue };
		GlobatData.crystalType[] colours = { GlobatData.crystalType.CRYSTAL_RED, GlobatData.crystalType.CRYSTAL_GREEN, GlobatData.crystalType.CRYSTAL_PURPLE,
			GlobatData.crystalType.CRYSTAL_WHITE, GlobatData.crystalType.CRYSTAL_YELLOW, GlobatData.crystalType.CRYSTAL_BLUE };
		GlobatData.addGold((int)v.combatLootGold);
		GlobatData.addShard((int)v.combatLootShard);
		GlobatData.addGem((int)v.adventure_Diamon);
		uint crystalTotal = 0;
		for(int i = 0; i < crystals.Length; i++)
		{
			GlobatData.addCrystal(colours[i], (int)crystals[i]);
			crystalTotal += crystals[i];
		}
		List<string> runeNames = new List<string>();
		foreach(Rune.RuneGameList rune in v.adventure_Rune)
		{
			GlobatData.giveRune(rune);
			runeNames.Add(Rune.getBaseRune(rune).name);
		}
		if(runeNames.Count > 0)
		{
			audio_manager.playUISoundClip(audio_manager.SoundList.combatResult_gotRune);
		}

		// Each fight's EXP was saved by the fight; the stage's own EXP is added once here.
		GlobatData.addPlayerEXP((int)d.exp);
		sceneCtl_combat.levelUp();

		setStageProgress(d);

		// The rune guides, each the first time: equipping after the first rune, enhancing after
		// the first crystals.
		if(runeNames.Count > 0 && !GlobatData.ChkGameGuide02Bit(GlobatData.GameGuideList.OPTION_GUIDE_RUNE_EQUIP))
		{
			GlobatData.SetGameGuide02Bit(GlobatData.GameGuideList.OPTION_GUIDE_RUNE_EQUIP);
			v.gameGuide_RuneEquip = true;
		}
		else if(crystalTotal > 0 && !GlobatData.ChkGameGuide02Bit(GlobatData.GameGuideList.OPTION_GUIDE_RUNE_ENHANCE))
		{
			GlobatData.SetGameGuide02Bit(GlobatData.GameGuideList.OPTION_GUIDE_RUNE_ENHANCE);
			v.gameGuide_RuneEnhance = true;
		}

		// What was won, each shown when there is some.
		float delay = 0.5f;
		combatScreen_lootLabel[] labels = { lootGold, lootShard, lootGem, lootEXP };
		uint[] amounts = { v.combatLootGold, v.combatLootShard, v.adventure_Diamon, d.exp };
		for(int i = 0; i < labels.Length; i++)
		{
			labels[i].gameObject.SetActive(false);
			if(amounts[i] > 0)
			{
				labels[i].setLootLabel((int)amounts[i], delay);
				delay += 0.25f;
			}
		}
		for(int i = 0; i < lootCrystal.Length; i++)
		{
			lootCrystal[i].gameObject.SetActive(false);
			if(crystals[i] > 0)
			{
				lootCrystal[i].setCrystalSprite(i + 1);
				lootCrystal[i].setLootLabel((int)crystals[i], delay);
				delay += 0.25f;
			}
		}
		label_rune.setTextContent(string.Join(", ", runeNames));

		tapLayer.tapScreen = goStageSelect;
		tapLayer.enableTapAfter(delay + 1f);
	}

	/// <summary>
	/// A normal stage opens the next one the first time it is cleared, and the last stage of the
	/// newest area opens the next area; a hidden stage is marked explored; a bought map is used up.
	/// A map shard found on the way counts for its hidden stage.
	/// </summary>
	void setStageProgress(DungeonList d)
	{
		GV v = GlobatData.gv();
		int hex = (int)v.currentStageHexValue;
		if(d.dungeonType == DungeonList.stageType.STAGE_TYPE_NORMAL)
		{
			if(GlobatData.setStageProgress(d.keyName, hex << 1))
			{
				v.newStageAppear = (GlobatData.HexValue)(hex << 1);
				int p = GlobatData.getDungeonProgress();
				if(v.isFinalStage && d.dungeonProgressValue == p)
				{
					GlobatData.setDungeonProgress(p + 1);
					v.newDungeonAppear = p + 1;
					GlobatData.addPlayerData(GlobatData.playerData.eEXPLORE_PLAYER_RANK, 1);
				}
			}
		}
		else if(d.dungeonType == DungeonList.stageType.STAGE_TYPE_PURCHASE)
		{
			if(v.gRemovePurchaseMap)
			{
				int i = (int)v.selectedStage - 1001;
				DungeonList.purchaseDungeonID[] maps = GlobatData.getPurchaseMapArray();
				if(i < maps.Length && maps[i] == v.selectedPurchaseStage)
				{
					GlobatData.removePurchaseMap(i);
				}
				v.gRemovePurchaseMap = false;
			}
		}
		else
		{
			GlobatData.setHiddenStageExplored(d.keyName, hex);
		}

		if(v.mapShardValue != GlobatData.HiddenStageValue.NONE_FOUND)
		{
			GlobatData.addHiddenStageProgress(v.mapShardDungeonKey, v.mapShardValue);
			v.newHiddenStageAppear = v.mapShardValue;
			v.newHiddenStageAppearKey = v.mapShardDungeonKey;
		}
	}

	void goStageSelect()
	{
		GlobatData.setLevelTranslation(0, 0.5f, 1, GlobatData.getSceneName(GlobatData.sceneList.scene_StageSelect));
	}
}
