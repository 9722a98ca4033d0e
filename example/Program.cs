// The host: plays the engine's part. Loads the first scene, runs frames and reads a player's commands, one a line.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Main wires the scene table in as the engine's scene builder and takes the prefs file from
	/// GAME_PREFS, or "game.prefs" when that variable is unset. It loads the scene named by the
	/// first argument, or "Logo", and advances 0.1 before reading any command. It then runs one
	/// command per input line until input ends or the engine requests quit, and always returns 0.
	/// </summary>
	public static int Main(string[] args)
	{
		Engine.SceneBuilder = SceneTable.Build;
		Engine.UsePrefsFile(Environment.GetEnvironmentVariable("GAME_PREFS") ?? "game.prefs");
		Engine.LoadScene(args.Length > 0 ? args[0] : "Logo");
		Engine.Advance(0.1f);
		string line;
		while (!Engine.QuitRequested && (line = Console.ReadLine()) != null) {
			string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
			// Blank lines and lines starting with '#' are skipped, so a command file can carry
			// comments.
			if (words.Length == 0 || words[0].StartsWith("#")) continue;
			try {
				if (!Run(words)) break;
			} catch (Exception e) {
				// MethodInfo.Invoke wraps a thrown exception in TargetInvocationException, so the
				// inner message is printed. A bad command, such as a missing word or an unparsable
				// number, prints its error and the loop goes on.
				Console.WriteLine("error: " + (e.InnerException ?? e).Message);
			}
		}
		if (Engine.QuitRequested) Console.WriteLine("quit");
		return 0;
	}

	/// <summary>
	/// Returns false to stop Main's loop, either on "quit" or when the command left
	/// Engine.QuitRequested set. Click, call, key and load each run one Engine.Frame after acting.
	/// </summary>
	static bool Run(string[] w)
	{
		switch (w[0]) {
		case "wait":
			// Invariant culture makes "wait 0.5" parse the same under any locale; a bare "wait"
			// advances 1.
			Engine.Advance(w.Length > 1 ? float.Parse(w[1], System.Globalization.CultureInfo.InvariantCulture) : 1f);
			break;
		case "click": {
			// When no object has that name, the word is tried as a script type name. The
			// field=value pairs are set while a newly placed object is still inactive, before it
			// is switched on and clicked.
			GameObject go = Engine.FindAny(w[1]) ?? PlaceButton(w[1]);
			if (go == null) { Console.WriteLine("no object or script " + w[1]); break; }
			foreach (string pair in w.Skip(2)) SetField(go, pair);
			if (!go.activeSelf) go.SetActive(true);
			Engine.Click(go);
			Engine.Frame();
			break;
		}
		case "call": {
			GameObject go = Engine.FindAny(w[1]);
			// GetComponent(string) matches by type name, so the word must name both an object
			// FindAny finds and a script on it.
			Component script = go == null ? null : go.GetComponent(w[1]);
			if (script == null) { Console.WriteLine("no script " + w[1]); break; }
			// Takes the first method with that name whose parameter count equals the words left.
			// For example, "call X f 3" needs a one-parameter f and converts "3" to its type. If
			// none matches, First throws and Main prints the error.
			MethodInfo m = script.GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static)
				.First(x => x.Name == w[2] && x.GetParameters().Length == w.Length - 3);
			object[] a = m.GetParameters().Select((p, i) => Convert(w[3 + i], p.ParameterType)).ToArray();
			object r = m.Invoke(m.IsStatic ? null : script, a);
			if (r != null) Console.WriteLine(r);
			Engine.Frame();
			break;
		}
		case "key":
			// The key is parsed by enum name, so "key Escape" gives KeyCode.Escape.
			Engine.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), w[1]));
			Engine.Frame();
			break;
		case "load":
			Engine.LoadScene(w[1]);
			Engine.Frame();
			break;
		case "show":
			Console.WriteLine("scene: " + Engine.LoadedLevel);
			// Labels are listed only if active and not under a faded-out tween, with line breaks
			// shown as " / ". Sprites skip the fade check.
			foreach (UILabel l in Engine.Objects.Where(o => o != null && o.activeInHierarchy && !FadedOut(o)).SelectMany(o => o.GetComponents<UILabel>()))
				if (l.enabled && !string.IsNullOrEmpty(l.text)) Console.WriteLine("  " + l.name + ": " + l.text.Replace("\n", " / "));
			foreach (UISprite sp in Engine.Objects.Where(o => o != null && o.activeInHierarchy).SelectMany(o => o.GetComponents<UISprite>()))
				if (!string.IsNullOrEmpty(sp.spriteName)) Console.WriteLine("  " + sp.name + " (sprite): " + sp.spriteName);
			break;
		case "prefs":
			foreach (var kv in Engine.Prefs) Console.WriteLine("  " + kv.Key + " = " + kv.Value);
			break;
		case "quit":
			return false;
		default:
			Console.WriteLine("commands: wait <s> | click <object|script> [field=value ...] | call <script> <method> [args] | key <KeyCode> | load <scene> | show | prefs | quit");
			break;
		}
		return !Engine.QuitRequested;
	}

	// Under a panel whose alpha tween stands at 0 (such as a closed event window): not visible.
	static bool FadedOut(GameObject go)
	{
		// Walks from the object up through every ancestor; one TweenAlpha at 0 or below anywhere
		// on the way hides it.
		for (Transform t = go.transform; t != null; t = t.parent)
			foreach (TweenAlpha a in t.GetComponents<TweenAlpha>())
				if (a.value <= 0f) return true;
		return false;
	}

	// A button script that no scene object holds: placed under the scene's root, as the scene would hold it.
	static GameObject PlaceButton(string typeName)
	{
		// The type is looked up by full name in the assembly holding GlobatData, and only
		// Component types are placed.
		Type t = typeof(GlobatData).Assembly.GetType(typeName);
		if (t == null || !typeof(Component).IsAssignableFrom(t)) return null;
		// "UI Root Sub" is preferred, so a loaded sub-scene takes the button over the main scene's
		// root.
		GameObject root = GameObject.Find("UI Root Sub") ?? GameObject.Find("UI Root");
		GameObject go = Engine.Placeholder(typeName, root == null ? null : root.transform);
		go.SetActive(false);
		go.AddComponent(t);
		return go;
	}

	static void SetField(GameObject go, string pair)
	{
		// Splitting at the first '=' only keeps any later '=' inside the value. The field is set
		// on every component that declares an instance field of that name.
		string[] kv = pair.Split('=', 2);
		foreach (Component c in go.GetComponents<Component>()) {
			FieldInfo f = c.GetType().GetField(kv[0], BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (f != null) f.SetValue(c, Convert(kv[1], f.FieldType));
		}
	}

	/// <summary>
	/// Enums parse by name and strings pass through unchanged. Anything else goes through
	/// ChangeType under invariant culture, so "1.5" becomes 1.5f for a float field.
	/// </summary>
	static object Convert(string s, Type t)
	{
		if (t.IsEnum) return Enum.Parse(t, s);
		if (t == typeof(string)) return s;
		return System.Convert.ChangeType(s, t, System.Globalization.CultureInfo.InvariantCulture);
	}
}
