using UnityEngine;

/// <summary>
/// Controller of the gold-ability scene. Only the ability value is written here.
/// </summary>
public class sceneCtl_goldAbility : MonoBehaviour {

	// Effect points per ability level, so level 10 gives 50.
	const float ABILITY_VALUE_PER_LV = 5.0f;

	/// <summary>
	/// The current effect of a gold ability from its saved level 0..10. For GA_PURPLE every full
	/// 10 points adds up to one more crystal per monster.
	/// </summary>
	public static float getCurrentAbilityValue(GlobatData.goldAbilityType type) {
		return GlobatData.getGoldAbility(type) * ABILITY_VALUE_PER_LV;
	}
}
