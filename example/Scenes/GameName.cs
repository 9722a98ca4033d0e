// GameName: the title art in the chosen language; a tap or a wait leads to the story.
using UnityEngine;

public static partial class SceneTable
{
	static partial void GameName(GameObject camera, GameObject root)
	{
		Engine.Placeholder("Texture_Title", root.transform).AddComponent<loadLocalizeTexture>();

		levelTransferAutomatically next = camera.AddComponent<levelTransferAutomatically>();
		next.transferDelay = 8f;
		next.levelToTransfer = GlobatData.sceneList.scene_StoryScreen;
		next.stopBGM = false;

		Button<title_tapSkipLayer>(root, "TapSkipLayer").levelToTransfer = GlobatData.sceneList.scene_StoryScreen;
	}
}
