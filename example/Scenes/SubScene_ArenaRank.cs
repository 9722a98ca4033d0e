// The arena rank: records, emblem, title and prizes; after an arena fight the result dialog, shown until a tap.
using UnityEngine;

public static partial class SceneTable
{
	static partial void SubScene_ArenaRank(GameObject camera, GameObject root)
	{
		GameObject tapLayer = Engine.Placeholder("tapLayer", root.transform);
		tapLayer.AddComponent<tapToContinue>();
		tapLayer.SetActive(false);
		sceneCtl_Rank rank = camera.AddComponent<sceneCtl_Rank>();
		rank.combatResultDialog.SetActive(false);
		rank.ladderNewRecordLabel.SetActive(false);
		rank.dmNewRecordLabel.SetActive(false);
	}
}
