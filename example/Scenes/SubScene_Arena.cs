// The arena: the controller with its mode buttons' handlers and the confirm panel (title, description, Start); its
// close button goes back to the scene below, its exit button to the main menu; the first-visit hint.
using UnityEngine;

public static partial class SceneTable
{
	static partial void SubScene_Arena(GameObject camera, GameObject root)
	{
		sceneCtl_Arena ctl = camera.AddComponent<sceneCtl_Arena>();
		ReturnButtons(root, ctl.closeBtn, ctl.exitBtn);
		AskIAPPrefab();
		FirstVisitHint(root, "Panel_ArenaHint", GlobatData.GameGuideList.OPTION_GUIDE_ARENA, 1);
	}
}
