// Stand-in for the Unity engine: the runner that plays the engine's part (frame loop, scene loading, placeholders) for the host and the tests.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static System.Func<string, bool> SceneBuilder;
		public static bool QuitRequested;
		public static string LoadedLevel;
		public static List<string> OpenedUrls = new List<string>();
		public static List<string> Exceptions = new List<string>(); // thrown by game scripts, as Unity logs and goes on
		public static SortedDictionary<string, object> Prefs { get { return new SortedDictionary<string, object>(PlayerPrefs.All()); } }
		public static List<GameObject> Objects { get { return objects.FindAll(o => !o.destroyed); } }

		internal class Timer { public MonoBehaviour owner; public string method; public double due; public float repeat; }
		internal class Routine { public MonoBehaviour owner; public IEnumerator it; public Coroutine handle; public double wake; public int frame; }

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static List<Timer> timers = new List<Timer>();
		internal static List<Routine> routines = new List<Routine>();
		internal static List<KeyValuePair<string, bool>> loads = new List<KeyValuePair<string, bool>>();
		static List<KeyValuePair<Object, double>> destroys = new List<KeyValuePair<Object, double>>();
		static List<KeyValuePair<Component, FieldInfo>> links = new List<KeyValuePair<Component, FieldInfo>>();
		static HashSet<KeyCode> keysPending = new HashSet<KeyCode>();
		static HashSet<string> reported = new HashSet<string>();
		internal static double now, unscaled;
		internal static int frameCount;
		static bool building, cloning;
		static int sceneFirst; // the first behaviour of the scene being built: a scene links only to its own scripts
		const float Step = 0.02f;

		public static void Reset()
		{
			foreach (GameObject go in objects)
			{
				go.destroyed = true;
				foreach (Component c in go.components) c.destroyed = true;
			}
			objects.Clear(); behaviours.Clear(); timers.Clear(); routines.Clear(); loads.Clear(); destroys.Clear(); links.Clear();
			keysPending.Clear(); Input.down.Clear(); Resources.cache.Clear(); OpenedUrls.Clear(); Exceptions.Clear(); reported.Clear();
			building = cloning = false;
			now = unscaled = 0; frameCount = 0;
			Time.timeScale = 1f; Time.deltaTime = Step;
			PlayerPrefs.Reset();
			Random.rng = new System.Random(0);
			QuitRequested = false;
			LoadedLevel = null;
		}

		public static void UsePrefsFile(string path) { PlayerPrefs.UseFile(path); }
		public static void Seed(int seed) { Random.rng = new System.Random(seed); }
		public static void PressKey(KeyCode key) { keysPending.Add(key); }

		// Application.LoadLevel at once
		public static void LoadScene(string name) { Load(name, false); }

		static void Load(string name, bool additive)
		{
			if (!additive)
			{
				LoadedLevel = name;
				foreach (GameObject go in objects.ToArray())
					if (go.transform.parent == null && !go.keep) DestroyNow(go, true);
			}
			// Awake waits until the whole scene is built, as Unity deserializes a scene before Awake
			building = true;
			sceneFirst = behaviours.Count;
			bool ok = false;
			try { ok = SceneBuilder != null && SceneBuilder(name); }
			finally
			{
				for (int i = 0; i < links.Count; i++) Link(links[i].Key, links[i].Value); // Link keeps a field the scene table set
				links.Clear();
				building = false;
				sceneFirst = 0;
			}
			if (!ok) Debug.LogError("Level '" + name + "' couldn't be loaded: no scene table entry");
			foreach (GameObject go in objects.ToArray())
				if (go.transform.parent == null) AwakeTree(go);
		}

		// one frame of 0.02 s
		public static void Frame()
		{
			Input.down = keysPending;
			keysPending = new HashSet<KeyCode>();
			frameCount++;
			unscaled += Step;
			Time.deltaTime = Step * Time.timeScale;
			now += Time.deltaTime;
			while (loads.Count > 0)
			{
				KeyValuePair<string, bool> l = loads[0];
				loads.RemoveAt(0);
				Load(l.Key, l.Value);
			}
			StartPending();
			// FixedUpdate runs exactly once per frame while timeScale is above 0. Unity runs it as
			// many times as fixed steps have passed, which can be none or several. Here its
			// deltaTime is the unscaled step, so FixedUpdate work ignores a timeScale between 0
			// and 1.
			if (Time.timeScale > 0)
			{
				Time.deltaTime = Step;
				Each("FixedUpdate");
				Time.deltaTime = Step * Time.timeScale;
			}
			Each("Update");
			RunTimers();
			RunRoutines();
			Each("LateUpdate");
			foreach (KeyValuePair<Object, double> d in destroys.ToArray())
				if (d.Value <= now + 1e-6) { destroys.RemoveAll(x => ReferenceEquals(x.Key, d.Key) && x.Value == d.Value); DestroyNow(d.Key, true); }
			Input.down.Clear();
		}

		// frames for that many seconds (game time while timeScale is 1)
		public static void Advance(float seconds)
		{
			int n = (int)System.Math.Ceiling(seconds / Step - 1e-4);
			for (int i = 0; i < n; i++) Frame();
		}

		static void StartPending()
		{
			for (int i = 0; i < behaviours.Count; i++)
			{
				MonoBehaviour mb = behaviours[i];
				if (!mb.started && mb.awoken && Runs(mb, false)) { mb.started = true; Send(mb, "Start"); }
			}
		}

		// a tap reaches the game in the next frame's Update, after the Start of objects made in the last frame
		public static void Click(GameObject go)
		{
			StartPending();
			if (go == null) { Debug.LogError("Click: no object"); return; }
			if (!go.activeInHierarchy) { Debug.LogWarning("Click: " + go.name + " is inactive"); return; }
			Component button = go.components.Find(c => IsNamed(c.GetType(), "UIButton"));
			if (button != null)
			{
				PropertyInfo p = button.GetType().GetProperty("isEnabled");
				object v = p != null ? p.GetValue(button) : button.GetType().GetField("isEnabled")?.GetValue(button);
				if (v is bool && !(bool)v) return;
			}
			MonoBehaviour[] scripts = go.components.OfType<MonoBehaviour>().Where(m => m.enabled).ToArray();
			// A whole tap happens in this one call. NGUI sends OnPress(true) when the touch
			// begins, and OnPress(false) and OnClick only when it is released.
			foreach (MonoBehaviour s in scripts) Send(s, "OnPress", true);
			foreach (MonoBehaviour s in scripts) Send(s, "OnPress", false);
			foreach (MonoBehaviour s in scripts) Send(s, "OnClick");
		}

		static bool IsNamed(System.Type t, string name)
		{
			for (; t != null; t = t.BaseType) if (t.Name == name) return true;
			return false;
		}

		// active object by name, else the object holding a script of that type name
		public static GameObject FindAny(string nameOrScriptType)
		{
			GameObject go = GameObject.Find(nameOrScriptType);
			if (go != null) return go;
			List<GameObject> holders = objects.FindAll(o => !o.destroyed && o.components.Exists(c => c.GetType().Name == nameOrScriptType));
			return holders.Find(o => o.activeInHierarchy) ?? holders.FirstOrDefault();
		}

		// ---- placeholders ----

		public static GameObject Placeholder(string name, Transform parent = null)
		{
			GameObject go = new GameObject(name, parent != null && parent.gameObject.asset);
			go.placeholder = true;
			if (parent != null) go.transform.SetParent(parent, false);
			return go;
		}

		internal static GameObject AutoChild(string name, Transform parent)
		{
			GameObject go = Placeholder(name, parent);
			go.auto = true;
			return go;
		}

		public static void SetArray(Component script, string field, int count)
		{
			FieldInfo f = Fields(script.GetType()).First(x => x.Name == field);
			System.Type ft = f.FieldType, et = ft.IsArray ? ft.GetElementType() : ft.GetGenericArguments()[0];
			IList list = ft.IsArray ? System.Array.CreateInstance(et, count) : (IList)System.Activator.CreateInstance(ft);
			for (int i = 0; i < count; i++)
			{
				object v = Make(et, field + i, script.transform);
				if (v == null && et == typeof(string)) v = "";
				else if (v == null && et.IsValueType) v = System.Activator.CreateInstance(et);
				if (ft.IsArray) list[i] = v; else list.Add(v);
			}
			f.SetValue(script, list);
		}

		static IEnumerable<FieldInfo> Fields(System.Type t)
		{
			for (; t != null && t != typeof(MonoBehaviour) && t != typeof(Component) && t != typeof(Object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					yield return f;
		}

		static bool IsScript(System.Type t) { return typeof(MonoBehaviour).IsAssignableFrom(t) && t.Assembly != typeof(Engine).Assembly; }

		// a blank value for a scene-held field: a placeholder child holding the component, or a blank asset
		static object Make(System.Type ft, string name, Transform parent)
		{
			if (ft == typeof(GameObject)) return AutoChild(name, parent);
			if (ft == typeof(Transform)) return AutoChild(name, parent).transform;
			if (typeof(Component).IsAssignableFrom(ft)) return AutoChild(name, parent).GetComponent(ft);
			if (typeof(Object).IsAssignableFrom(ft) && ft != typeof(Object) && !ft.IsAbstract)
			{
				Object o = (Object)System.Activator.CreateInstance(ft == typeof(Texture) ? typeof(Texture2D) : ft, true);
				o.name = name;
				return o;
			}
			return null;
		}

		// a game script attached to a placeholder gets the scene's content in its null inspector fields
		static void Fill(Component c)
		{
			if (c.GetType().Assembly == typeof(Engine).Assembly) return;
			foreach (FieldInfo f in Fields(c.GetType()))
			{
				if (f.IsStatic || f.IsInitOnly || f.IsNotSerialized || f.GetValue(c) != null) continue;
				if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
				System.Type ft = f.FieldType;
				bool hidden = f.GetCustomAttribute<HideInInspector>() != null; // not set in the scene: object references stay null
				if (ft == typeof(string)) f.SetValue(c, "");
				else if (ft.IsArray) f.SetValue(c, System.Array.CreateInstance(ft.GetElementType(), 0));
				else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(c, System.Activator.CreateInstance(ft));
				else if (hidden) continue;
				else if (IsScript(ft)) { if (building) links.Add(new KeyValuePair<Component, FieldInfo>(c, f)); else Link(c, f); }
				else { object v = Make(ft, f.Name, c.transform); if (v != null) f.SetValue(c, v); }
			}
		}

		// a script-typed field: the one on an ancestor, else the one the scene holds, else a placeholder child holding one
		static void Link(Component c, FieldInfo f)
		{
			if (f.GetValue(c) != null) return; // set by the scene table meanwhile
			System.Type ft = f.FieldType;
			Component found = null;
			for (Transform t = c.transform; t != null && found == null; t = t.parent) found = t.gameObject.Find(ft);
			if (found == null && !c.gameObject.asset)
				found = behaviours.Skip(sceneFirst).FirstOrDefault(b => ft.IsInstanceOfType(b) && !b.destroyed && !b.gameObject.auto);
			if (found == null) found = AutoChild(f.Name, c.transform).GetComponent(ft);
			f.SetValue(c, found);
		}

		// ---- lifecycle ----

		internal static void Attached(Component c)
		{
			GameObject go = c.gameObject;
			if (go.placeholder) Fill(c);
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb == null || go.asset) return;
			behaviours.Add(mb);
			if (go.activeInHierarchy) Awake(mb);
		}

		static void Awake(MonoBehaviour mb)
		{
			if (building || cloning || mb.awoken || mb.destroyed) return;
			mb.awoken = true;
			Send(mb, "Awake");
		}

		internal static void AwakeTree(GameObject go)
		{
			if (building || cloning || go.asset || !go.activeInHierarchy) return;
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour && go.activeInHierarchy) Awake((MonoBehaviour)c);
			foreach (Transform child in go.transform) AwakeTree(child.gameObject);
		}

		static bool Runs(MonoBehaviour mb, bool started)
		{
			return !mb.destroyed && mb.enabled && (!started || mb.started) && mb.gameObject.activeInHierarchy;
		}

		static void Each(string message)
		{
			foreach (MonoBehaviour mb in behaviours.ToArray())
				if (Runs(mb, true)) Send(mb, message);
		}

		static Dictionary<(System.Type, string, int), MethodInfo> methods = new Dictionary<(System.Type, string, int), MethodInfo>();

		// message methods by name, private ones included, walking base classes
		internal static bool Send(Component target, string name, params object[] args)
		{
			System.Type type = target.GetType();
			var key = (type, name, args.Length);
			MethodInfo m;
			if (!methods.TryGetValue(key, out m))
			{
				for (System.Type t = type; t != null && m == null; t = t.BaseType)
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length);
				methods[key] = m;
			}
			if (m == null) return false;
			try
			{
				// Any message method that returns IEnumerator is started as a coroutine here,
				// Awake and the update messages included. Unity does not run Awake, Update,
				// LateUpdate or FixedUpdate as coroutines.
				IEnumerator routine = m.Invoke(target, args) as IEnumerator;
				if (routine != null) StartRoutine((MonoBehaviour)target, routine);
			}
			catch (TargetInvocationException e) { Report(type.Name + "." + name, e.InnerException); }
			return true;
		}

		// Unity logs a script's exception and goes on; each distinct one is printed once
		static void Report(string where, System.Exception e)
		{
			if (reported.Add(where + e.GetType() + e.Message)) Debug.LogError("Exception in " + where + ": " + e);
			Exceptions.Add(where + ": " + e.GetType().Name + " " + e.Message);
		}

		internal static void AddTimer(MonoBehaviour mb, string method, float delay, float repeat)
		{
			timers.Add(new Timer { owner = mb, method = method, due = now + delay, repeat = repeat });
		}

		static void RunTimers()
		{
			foreach (Timer t in timers.OrderBy(x => x.due).ToArray())
			{
				if (!timers.Contains(t) || t.due > now + 1e-6) continue;
				if (t.repeat > 0) t.due += t.repeat; else timers.Remove(t);
				if (t.owner.destroyed) { timers.Remove(t); continue; }
				if (!Send(t.owner, t.method)) Debug.LogError("Trying to Invoke method: " + t.owner.GetType().Name + "." + t.method + " couldn't be called.");
			}
		}

		internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator it)
		{
			Routine r = new Routine { owner = owner, it = it, handle = new Coroutine() };
			if (Resume(r)) routines.Add(r);
			return r.handle;
		}

		static bool Resume(Routine r)
		{
			try { if (!r.it.MoveNext()) return false; }
			catch (System.Exception e) { Report(r.owner.GetType().Name + " coroutine", e); return false; }
			// Only WaitForSeconds delays a coroutine here. Any other yielded value, including a
			// nested Coroutine or WaitForEndOfFrame, resumes it in the next frame's coroutine
			// pass, whereas Unity waits for a yielded Coroutine to finish.
			WaitForSeconds w = r.it.Current as WaitForSeconds;
			r.wake = now + (w != null ? w.seconds : 0);
			r.frame = frameCount;
			return true;
		}

		// coroutines stop when their object is destroyed or deactivated
		static void RunRoutines()
		{
			foreach (Routine r in routines.ToArray())
			{
				if (!routines.Contains(r)) continue;
				if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy) routines.Remove(r);
				else if (r.frame < frameCount && r.wake <= now + 1e-6 && !Resume(r)) routines.Remove(r);
			}
		}

		// ---- destroy and clone ----

		internal static void QueueDestroy(Object obj, float delay)
		{
			destroys.Add(new KeyValuePair<Object, double>(obj, now + delay));
		}

		internal static void DestroyNow(Object obj, bool callOnDestroy)
		{
			if (obj.destroyed) return;
			GameObject go = obj as GameObject;
			if (go != null)
			{
				foreach (Component c in go.components.ToArray()) DestroyComponent(c, callOnDestroy);
				foreach (Transform child in go.transform) DestroyNow(child.gameObject, callOnDestroy);
				go.destroyed = true;
				// by reference: destroyed objects compare equal to each other
				if (go.transform.parent != null) go.transform.parent.children.RemoveAll(t => ReferenceEquals(t, go.transform));
				objects.RemoveAll(o => ReferenceEquals(o, go));
			}
			else if (obj is Transform) Debug.LogError("Destroying the transform component is not allowed.");
			else if (obj is Component)
			{
				DestroyComponent((Component)obj, callOnDestroy);
				((Component)obj).gameObject.components.RemoveAll(c => ReferenceEquals(c, obj));
			}
			else obj.destroyed = true;
		}

		static void DestroyComponent(Component c, bool callOnDestroy)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb != null)
			{
				if (mb.awoken && callOnDestroy) Send(mb, "OnDestroy");
				behaviours.Remove(mb);
				timers.RemoveAll(t => t.owner == mb);
				routines.RemoveAll(r => r.owner == mb);
			}
			c.destroyed = true;
		}

		// a copy of the object's hierarchy with new components; fields copied shallowly, references into the copied hierarchy remapped
		internal static Object Clone(Object original, Transform parent)
		{
			if (original == null) throw new System.ArgumentException("The Object you want to instantiate is null.");
			GameObject src = original as GameObject ?? (original is Component ? ((Component)original).gameObject : null);
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			if (src == null)
			{
				Object copy = (Object)System.Activator.CreateInstance(original.GetType(), true);
				map[original] = copy;
				Copy(original, copy, map);
				copy.name = original.name + "(Clone)";
				return copy;
			}
			cloning = true;
			GameObject root;
			try
			{
				root = CloneTree(src, parent, map);
				foreach (KeyValuePair<Object, Object> p in map.ToArray())
					if (p.Key is Component && !(p.Key is Transform)) Copy(p.Key, p.Value, map);
			}
			finally { cloning = false; }
			root.name = src.name + "(Clone)";
			AwakeTree(root);
			return map[original];
		}

		static GameObject CloneTree(GameObject s, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject g = new GameObject(s.name) { placeholder = s.placeholder, auto = s.auto, tag = s.tag, active = s.activeSelf };
			map[s] = g;
			map[s.transform] = g.transform;
			if (parent != null) g.transform.SetParent(parent, false);
			g.transform.localPosition = s.transform.localPosition;
			g.transform.localRotation = s.transform.localRotation;
			g.transform.localScale = s.transform.localScale;
			foreach (Component c in s.components)
			{
				if (c is Transform || c.destroyed) continue;
				Component n = (Component)System.Activator.CreateInstance(c.GetType(), true);
				n.gameObject = g;
				g.components.Add(n);
				map[c] = n;
				if (n is MonoBehaviour) behaviours.Add((MonoBehaviour)n);
			}
			foreach (Transform child in s.transform) CloneTree(child.gameObject, g.transform, map);
			return g;
		}

		static void Copy(Object from, Object to, Dictionary<Object, Object> map)
		{
			foreach (FieldInfo f in Fields(from.GetType()))
				if (!f.IsStatic && !f.IsInitOnly) f.SetValue(to, Remap(f.GetValue(from), map));
			if (to is ParticleSystem) ((ParticleSystem)to).startTime = now;
		}

		static object Remap(object v, Dictionary<Object, Object> map)
		{
			Object o = v as Object;
			if ((object)o != null) { Object m; return map.TryGetValue(o, out m) ? m : v; }
			// a prefab's tween callbacks point at the copy's scripts
			List<EventDelegate> dels = v as List<EventDelegate>;
			if (dels != null) return dels.ConvertAll(d => d == null || d.target == null ? d : new EventDelegate((MonoBehaviour)Remap(d.target, map), d.methodName));
			System.Type t = v?.GetType();
			bool list = t != null && t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>);
			System.Type et = t == null ? null : t.IsArray ? t.GetElementType() : list ? t.GetGenericArguments()[0] : null;
			if (et == null || !typeof(Object).IsAssignableFrom(et)) return v;
			IList from = (IList)v, to = t.IsArray ? System.Array.CreateInstance(et, from.Count) : (IList)System.Activator.CreateInstance(t);
			for (int i = 0; i < from.Count; i++) { object e = Remap(from[i], map); if (t.IsArray) to[i] = e; else to.Add(e); }
			return to;
		}

		static Dictionary<string, System.Type> types = new Dictionary<string, System.Type>();

		// a component type by class name (AddComponent("TweenAlpha"), GetComponent("TweenPosition"))
		internal static System.Type FindType(string name)
		{
			System.Type t;
			if (!types.TryGetValue(name, out t))
			{
				t = System.AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(x => x != null).ToArray(); } })
					.FirstOrDefault(x => x.Name == name && typeof(Component).IsAssignableFrom(x));
				if (t != null) types[name] = t;
			}
			return t;
		}
	}
}
