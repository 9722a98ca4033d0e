// SubScene_IAP: the in-app purchase page, whose controller and purchase plugin the game doesn't hold; nothing can be
// bought. Only its close button, back to the scene below, is here.
using UnityEngine;

public static partial class SceneTable
{
	static partial void SubScene_IAP(GameObject camera, GameObject root)
	{
		levelTranslationBtn close = Button<levelTranslationBtn>(root, "btn_close");
		close.levelToTransfer = GlobatData.sceneList.scene_MainMenu;
		close.mySubRoot = root;
	}
}
