using UnityEngine;

/// <summary>
/// One loot icon with its count on the combat result table.
/// </summary>
public class combatScreen_lootLabel : MonoBehaviour {

	public UILabel label_amount;
	public UISprite sprite_icon;

	/// <summary>
	/// Shows "x" and the amount, faded in after delay seconds.
	/// </summary>
	public void setLootLabel(int amount, float delay){
		label_amount.text = "x" + amount;
		TweenAlpha alpha = transform.GetComponent<TweenAlpha>();
		alpha.delay = delay;
		alpha.PlayForward();
		transform.gameObject.SetActive(true);
	}

	/// <summary>
	/// idx 1..6 = red, green, purple, white, yellow, blue.
	/// </summary>
	public void setCrystalSprite(int idx){
		GlobatData.crystalType[] order = {
			GlobatData.crystalType.CRYSTAL_RED, GlobatData.crystalType.CRYSTAL_GREEN, GlobatData.crystalType.CRYSTAL_PURPLE,
			GlobatData.crystalType.CRYSTAL_WHITE, GlobatData.crystalType.CRYSTAL_YELLOW, GlobatData.crystalType.CRYSTAL_BLUE };
		sprite_icon.spriteName = Monster.getMonsterCrystalString(order[idx-1]);
	}
}
