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

	/// <summary>
	/// The panel's close: the owner's callback runs, then the panel is gone.
	/// </summary>
	public void exitPanel() {
		if (onDestoryPanel != null) {
			onDestoryPanel();
		}
		Destroy(gameObject);
	}
}
