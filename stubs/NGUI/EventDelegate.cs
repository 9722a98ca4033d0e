// Stands in for NGUI's EventDelegate: a callback, or a scene-set target + method name invoked by reflection.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public class EventDelegate
{
	public delegate void Callback();

	MonoBehaviour mTarget;
	string mMethodName;
	Callback mCallback;

	/// <summary>Removed from its list after it has run once.</summary>
	public bool oneShot = false;

	public MonoBehaviour target { get { return mTarget; } }
	public string methodName { get { return mMethodName; } }

	public EventDelegate(Callback call) { mCallback = call; }
	public EventDelegate(MonoBehaviour target, string methodName) { mTarget = target; mMethodName = methodName; }

	/// <summary>Calls the callback, or the named parameterless method on the target.</summary>
	public bool Execute()
	{
		if (mCallback != null) { mCallback(); return true; }
		if (mTarget == null || string.IsNullOrEmpty(mMethodName)) return false;
		for (System.Type t = mTarget.GetType(); t != null; t = t.BaseType)
		{
			MethodInfo m = t.GetMethod(mMethodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, System.Type.EmptyTypes, null);
			if (m != null) { m.Invoke(mTarget, null); return true; }
		}
		return false;
	}

	bool Same(EventDelegate other)
	{
		if (mCallback != null) return mCallback == other.mCallback;
		return other.mCallback == null && ReferenceEquals(mTarget, other.mTarget) && mMethodName == other.mMethodName;
	}

	/// <summary>Runs every delegate of the list; one-shot ones are removed afterwards.</summary>
	public static void Execute(List<EventDelegate> list)
	{
		if (list == null) return;
		for (int i = 0; i < list.Count; )
		{
			EventDelegate del = list[i];
			if (del != null)
			{
				del.Execute();
				if (i >= list.Count) break;
				if (list[i] != del) continue;
				if (del.oneShot) { list.RemoveAt(i); continue; }
			}
			++i;
		}
	}

	public static EventDelegate Add(List<EventDelegate> list, Callback callback)
	{
		EventDelegate ed = new EventDelegate(callback);
		foreach (EventDelegate d in list) if (d != null && d.Same(ed)) return d;
		list.Add(ed);
		return ed;
	}

	public static void Add(List<EventDelegate> list, EventDelegate ev) { Add(list, ev, ev.oneShot); }

	/// <summary>Adds a copy of ev with the given one-shot flag, unless the list already holds it.</summary>
	public static void Add(List<EventDelegate> list, EventDelegate ev, bool oneShot)
	{
		foreach (EventDelegate d in list) if (d != null && d.Same(ev)) return;
		EventDelegate copy = new EventDelegate(ev.mTarget, ev.mMethodName);
		copy.mCallback = ev.mCallback;
		copy.oneShot = oneShot;
		list.Add(copy);
	}

	public static EventDelegate Set(List<EventDelegate> list, Callback callback)
	{
		list.Clear();
		return Add(list, callback);
	}

	public static void Set(List<EventDelegate> list, EventDelegate del)
	{
		list.Clear();
		list.Add(del);
	}
}
