using UnityEngine;

/// <summary>
/// Panel of "Prefabs/Panel_MapShard", shown when a map shard of a hidden stage is found.
/// </summary>
public class mapShardPanel : MonoBehaviour {

	public delegate void onDestoryDelegate();
	public onDestoryDelegate onDestoryPanel = null;

	public UILabel messageLabel;
	public UILabel shardLabel;

	/// <summary>
	/// The hidden stage's type is its shard total, so 2 shards of a STAGE_TYPE_HIDDEN_3_MAP_SHARD
	/// map read "2/3".
	/// </summary>
	public void setupPanel(string message, int shardNumber, onDestoryDelegate cb, DungeonList.stageType type) {
		messageLabel.text = message;
		shardLabel.text = shardNumber.ToString() + "/" + ((int)type).ToString();
		onDestoryPanel = cb;
	}

	public void exitPanel() {
		// The owner decides what closing means, as with chestPanel.
		if (onDestoryPanel != null) {
			onDestoryPanel();
		}
	}
}
