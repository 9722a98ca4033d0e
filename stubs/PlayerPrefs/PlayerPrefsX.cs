// Stands in for the third-party PlayerPrefsX script: int arrays kept in UnityEngine.PlayerPrefs as comma-joined strings.
using System;
using UnityEngine;

public static class PlayerPrefsX
{
	public static bool SetIntArray(string key, int[] intArray)
	{
		PlayerPrefs.SetString(key, string.Join(",", intArray));
		return true;
	}

	/// <summary>An empty array (never null) when the key is missing.</summary>
	public static int[] GetIntArray(string key)
	{
		string s = PlayerPrefs.GetString(key);
		if (string.IsNullOrEmpty(s)) return new int[0];
		return Array.ConvertAll(s.Split(','), int.Parse);
	}
}
