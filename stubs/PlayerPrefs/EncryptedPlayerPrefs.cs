// Stands in for the third-party EncryptedPlayerPrefs script: values kept plainly in UnityEngine.PlayerPrefs, so DeleteAll wipes them.
using UnityEngine;

public static class EncryptedPlayerPrefs
{
	/// <summary>Encryption keys of the original script; unused here.</summary>
	public static string[] keys;

	/// <summary>0 when the key is missing.</summary>
	public static int GetInt(string key) { return PlayerPrefs.GetInt(key); }

	public static void SetInt(string key, int value) { PlayerPrefs.SetInt(key, value); }

	/// <summary>0 when the key is missing.</summary>
	public static float GetFloat(string key) { return PlayerPrefs.GetFloat(key); }

	public static void SetFloat(string key, float value) { PlayerPrefs.SetFloat(key, value); }
}
