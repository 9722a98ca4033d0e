// CombatResult: the run's result (sceneCtl_combatResult): a loot label each for gold, shards, gems, EXP and the six
// crystals, the runes won, and the tap layer that leaves for StageSelect.
using UnityEngine;

public static partial class SceneTable
{
	static partial void CombatResult(GameObject camera, GameObject root)
	{
		sceneCtl_combatResult ctl = camera.AddComponent<sceneCtl_combatResult>();
		ctl.lootGold = LootLabel(root, "Gold");
		ctl.lootShard = LootLabel(root, "Shard");
		ctl.lootGem = LootLabel(root, "Gem");
		ctl.lootEXP = LootLabel(root, "EXP");
		string[] crystals = { "Red", "Green", "Purple", "White", "Yellow", "Blue" };
		ctl.lootCrystal = new combatScreen_lootLabel[crystals.Length];
		for (int i = 0; i < crystals.Length; i++) ctl.lootCrystal[i] = LootLabel(root, "Crystal" + crystals[i]);
		ctl.tapLayer = Button<tapToContinue>(root, "tapLayer");
		ctl.tapLayer.gameObject.SetActive(false);
	}

	// a loot icon whose amount label is named after its loot, so that a player's `show` tells them apart
	static combatScreen_lootLabel LootLabel(GameObject root, string loot)
	{
		combatScreen_lootLabel label = Button<combatScreen_lootLabel>(root, "loot" + loot);
		label.label_amount.name = "label_" + loot;
		return label;
	}
}
