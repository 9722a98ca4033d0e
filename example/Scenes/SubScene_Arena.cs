// The arena: the controller with its mode buttons' handlers and the confirm panel (title, description, Start).
using UnityEngine;

public static partial class SceneTable
{
	static partial void SubScene_Arena(GameObject camera, GameObject root)
	{
		camera.AddComponent<sceneCtl_Arena>();
	}
}
