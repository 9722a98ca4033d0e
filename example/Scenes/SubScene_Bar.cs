// The bar: its controller, the event window (missions, and the gamble game's restart prompt) and the gamble panel.
using UnityEngine;

public static partial class SceneTable
{
	static partial void SubScene_Bar(GameObject camera, GameObject root)
	{
		Engine.Placeholder("eventWindow", root.transform).AddComponent<eventOptionPanel>();
		camera.AddComponent<sceneCtl_Bar>();
		Engine.Placeholder("gamblePanel", root.transform).AddComponent<gamblePanel>();
	}
}
