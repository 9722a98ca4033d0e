using UnityEngine;

/// <summary>
/// Mining mini-game panel of the combat screen, opened from "Prefabs/Panel_CrystalMine".
/// </summary>
public class combatScreen_crystalMine : MonoBehaviour {

	/// <summary>
	/// The crystal mines keep the red, green, purple, white, yellow, blue order of the loot
	/// icons; SHARD is the shard mine.
	/// </summary>
	public enum mineType {
		MINE_CRYSTAL_RED = 0,
		MINE_CRYSTAL_GREEN,
		MINE_CRYSTAL_PURPLE,
		MINE_CRYSTAL_WHITE,
		MINE_CRYSTAL_YELLOW,
		MINE_CRYSTAL_BLUE,
		SHARD,
	}

	/// <summary>
	/// MINE_LV1 is the default (0) that GV starts with.
	/// </summary>
	public enum mineLV {
		MINE_LV1 = 0,
		MINE_LV2,
		MINE_LV3,
	}
}
