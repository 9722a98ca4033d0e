// The bar: its controller, the event window (missions, and the gamble game's restart prompt) and the gamble panel;
// the back button (over a menu) and the main-screen button (the bar as a whole scene), of which Start shows one; the
// first-visit hint.
using UnityEngine;

public static partial class SceneTable
{
	static partial void SubScene_Bar(GameObject camera, GameObject root)
	{
		Engine.Placeholder("eventWindow", root.transform).AddComponent<eventOptionPanel>();
		sceneCtl_Bar ctl = camera.AddComponent<sceneCtl_Bar>();
		Engine.Placeholder("gamblePanel", root.transform).AddComponent<gamblePanel>();
		ReturnButtons(root, ctl.backBtn, ctl.mainScreenBtn);
		AskIAPPrefab();
		FirstVisitHint(root, "Panel_BarHint", GlobatData.GameGuideList.OPTION_GUIDE_BAR, 1);
	}

	// a sub-scene's way out: back to the scene below it, or to the main menu when it was loaded as a whole scene
	static void ReturnButtons(GameObject root, GameObject back, GameObject mainScreen)
	{
		levelTranslationBtn btn = back.AddComponent<levelTranslationBtn>();
		btn.levelToTransfer = GlobatData.sceneList.scene_MainMenu;
		btn.mySubRoot = root;
		btn = mainScreen.AddComponent<levelTranslationBtn>();
		btn.levelToTransfer = GlobatData.sceneList.scene_MainMenu;
		btn.mySubRoot = null;
	}
}
