// SubScene_UserManual: the manual's entries; each entry's name is its title key, "<name>_C" its text key;
// its back button returns to the scene below.
using UnityEngine;

public static partial class SceneTable
{
	static partial void SubScene_UserManual(GameObject camera, GameObject root)
	{
		foreach (string entry in new[] { "UserManual_Adventure", "UserManual_Combat", "UserManual_Rune" })
			Button<userManual_titleBtn>(root, entry);
		levelTranslationBtn back = Button<levelTranslationBtn>(root, "btn_back");
		back.levelToTransfer = GlobatData.sceneList.scene_Setting;
		back.mySubRoot = root;
	}
}
