// sceneCtl_Debug: the developer panel. Its buttons are onClick wiring of the panel's public methods
// (host: call sceneCtl_Debug <method>).
using UnityEngine;

public static partial class SceneTable
{
	static partial void sceneCtl_Debug(GameObject camera, GameObject root)
	{
		camera.AddComponent<sceneCtl_Debug>();
	}
}
