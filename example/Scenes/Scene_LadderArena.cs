// The ladder preview: five opponents (rounds 0-4, the last one the final), the challenge label, GO and Exit.
using UnityEngine;

public static partial class SceneTable
{
	static partial void Scene_LadderArena(GameObject camera, GameObject root)
	{
		sceneCtl_LadderPreview ladder = camera.AddComponent<sceneCtl_LadderPreview>();
		Engine.SetArray(ladder, "monsterImage", 5);
	}
}
