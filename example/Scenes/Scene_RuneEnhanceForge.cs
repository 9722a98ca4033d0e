// Scene_RuneEnhanceForge: the forge controller and a button for each of the six skill slots.
using UnityEngine;

public static partial class SceneTable
{
	static partial void Scene_RuneEnhanceForge(GameObject camera, GameObject root)
	{
		sceneCtl_runeForge forge = camera.AddComponent<sceneCtl_runeForge>();
		forge.skillButtons = new GameObject[6];
		for (int i = 0; i < 6; i++)
			forge.skillButtons[i] = Button<pressForgeSkillBtn>(root, "Btn_ForgeSkill" + (i + 1)).gameObject;
	}
}
