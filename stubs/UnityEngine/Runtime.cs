// Stand-in for the Unity engine: run-time services (Time, Debug, Input, KeyCode, Application, PlayerPrefs, coroutine yields, script attributes).
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public class Time
	{
		public static float time { get { return (float)Engine.now; } }
		public static float deltaTime { get; internal set; } = 0.02f;
		public static float timeScale { get; set; } = 1f;
	}

	public sealed class Debug
	{
		/// <summary>
		/// Messages go to standard error, and warnings and errors differ only by a text prefix;
		/// Unity sends them to its console and log with a log type.
		/// </summary>
		public static void Log(object message) { System.Console.Error.WriteLine(message); }
		public static void LogWarning(object message) { System.Console.Error.WriteLine("Warning: " + message); }
		public static void LogError(object message) { System.Console.Error.WriteLine("Error: " + message); }
	}

	public enum KeyCode
	{
		/// <summary>
		/// Only Escape is defined here, with Unity's value 27.
		/// </summary>
		Escape = 27
	}

	// no pointer; keys come from Engine.PressKey for one frame
	public sealed class Input
	{
		internal static HashSet<KeyCode> down = new HashSet<KeyCode>();
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
		public static bool GetMouseButtonDown(int button) { return false; }
		public static Vector3 mousePosition { get { return Vector3.zero; } }
	}

	public sealed class Application
	{
		public static bool isPlaying { get { return true; } }
		// both take effect at the start of the next frame
		public static void LoadLevel(string name) { Engine.loads.Add(new KeyValuePair<string, bool>(name, false)); }
		public static void LoadLevelAdditive(string name) { Engine.loads.Add(new KeyValuePair<string, bool>(name, true)); }
		public static void Quit() { Engine.QuitRequested = true; }
		public static void OpenURL(string url)
		{
			// Nothing is opened here: the URL is printed and recorded, whereas Unity hands it to
			// the system.
			System.Console.WriteLine("OpenURL " + url);
			Engine.OpenedUrls.Add(url);
		}
	}

	// kept in memory; written to the file given by Engine.UsePrefsFile on every change
	public sealed class PlayerPrefs
	{
		static Dictionary<string, object> store = new Dictionary<string, object>();
		static string file;

		internal static void Reset() { store.Clear(); file = null; }
		internal static Dictionary<string, object> All() { return store; }
		internal static void UseFile(string path)
		{
			file = path;
			store.Clear();
			if (!File.Exists(path)) return;
			var saved = System.Text.Json.JsonSerializer.Deserialize<Dictionary<string, string[]>>(File.ReadAllText(path));
			foreach (KeyValuePair<string, string[]> p in saved)
				store[p.Key] = p.Value[0] == "i" ? int.Parse(p.Value[1]) : p.Value[0] == "f"
					? float.Parse(p.Value[1], System.Globalization.CultureInfo.InvariantCulture) : (object)p.Value[1];
		}

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { object v; return store.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
		public static float GetFloat(string key) { return GetFloat(key, 0f); }
		public static float GetFloat(string key, float defaultValue) { object v; return store.TryGetValue(key, out v) && v is float ? (float)v : defaultValue; }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { object v; return store.TryGetValue(key, out v) && v is string ? (string)v : defaultValue; }
		public static void SetInt(string key, int value) { store[key] = value; Save(); }
		public static void SetFloat(string key, float value) { store[key] = value; Save(); }
		public static void SetString(string key, string value) { store[key] = value; Save(); }
		public static void DeleteAll() { store.Clear(); Save(); }

		public static void Save()
		{
			if (file == null) return;
			var saved = new Dictionary<string, string[]>();
			foreach (KeyValuePair<string, object> p in store)
				saved[p.Key] = new[] { p.Value is int ? "i" : p.Value is float ? "f" : "s",
					p.Value is float ? ((float)p.Value).ToString("R", System.Globalization.CultureInfo.InvariantCulture) : p.Value.ToString() };
			File.WriteAllText(file, System.Text.Json.JsonSerializer.Serialize(saved));
		}
	}

	public class YieldInstruction { }
	public sealed class Coroutine : YieldInstruction { internal Coroutine() { } }
	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	[System.AttributeUsage(System.AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : System.Attribute { }
	[System.AttributeUsage(System.AttributeTargets.Field)]
	public sealed class HideInInspector : System.Attribute { }
	[System.AttributeUsage(System.AttributeTargets.Field)]
	public sealed class SerializeField : System.Attribute { }
	[System.AttributeUsage(System.AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : System.Attribute
	{
		public System.Type m_Type0, m_Type1, m_Type2;
		/// <summary>
		/// Only the one-type constructor exists here; Unity also has two- and three-type
		/// constructors that fill m_Type1 and m_Type2.
		/// </summary>
		public RequireComponent(System.Type requiredComponent) { m_Type0 = requiredComponent; }
	}
}
