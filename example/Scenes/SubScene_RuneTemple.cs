// SubScene_RuneTemple: the temple controller and its god buttons.
using UnityEngine;

public static partial class SceneTable
{
	/// <summary>
	/// Six temple god buttons, Btn_God1..Btn_God6; myBtnNumber is the 0-based slot in godButtons,
	/// one less than the digit in the name.
	/// </summary>
	static partial void SubScene_RuneTemple(GameObject camera, GameObject root)
	{
		sceneCtl_runeTemple temple = camera.AddComponent<sceneCtl_runeTemple>();
		temple.godButtons = new btn_runeTemple[6];
		for (int i = 0; i < temple.godButtons.Length; i++) {
			temple.godButtons[i] = Button<btn_runeTemple>(root, "Btn_God" + (i + 1));
			temple.godButtons[i].myBtnNumber = i;
		}
	}
}
