// StoryScreen: the story intro; a tap skips it once. On first play it leads to the game guide, later to the main menu.
using UnityEngine;

public static partial class SceneTable
{
	static partial void StoryScreen(GameObject camera, GameObject root)
	{
		levelTransferAutomatically next = Button<levelTransferAutomatically>(root, "StoryTapSkip");
		next.transferDelay = 15f;
		next.levelToTransfer = GlobatData.sceneList.scene_MainMenu;
		next.isStartStoryScreen = true;
	}
}
