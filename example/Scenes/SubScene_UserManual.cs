// SubScene_UserManual: the manual's entries (J61); each entry's name is its title key, "<name>_C" its text key.
using UnityEngine;

public static partial class SceneTable
{
	static partial void SubScene_UserManual(GameObject camera, GameObject root)
	{
		foreach (string entry in new[] { "UserManual_Adventure", "UserManual_Combat", "UserManual_Rune" })
			Button<userManual_titleBtn>(root, entry);
	}
}
