// Base of the game tests: a fresh engine, the host's scene table and a fixed random seed for each test.
using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest : IDisposable
{
	protected GameTest()
	{
		Engine.Reset();
		Engine.SceneBuilder = SceneTable.Build;
		Engine.Seed(1);
		Localization.language = "繁中";
	}

	public void Dispose()
	{
		string[] thrown = Engine.Exceptions.ToArray();
		Engine.Reset();
		Assert.True(thrown.Length == 0, "the game threw: " + string.Join("; ", thrown));
	}

	// Loads a scene as LoadLevel does and lets its Awake, Start and first frames run.
	protected static void Load(string scene)
	{
		Engine.LoadScene(scene);
		Engine.Advance(0.1f);
	}

	protected static void Advance(float seconds)
	{
		Engine.Advance(seconds);
	}

	// Presses the object with that name, or the one holding a script of that type.
	protected static void Click(string nameOrType)
	{
		GameObject go = Engine.FindAny(nameOrType);
		Assert.True(go != null, "nothing to click: " + nameOrType);
		Engine.Click(go);
		Engine.Frame();
	}

	// The symbols the fight (or the mine) shows, in the order it asks for them.
	protected static string Symbols(sceneCtl_combat c)
	{
		return (string)typeof(sceneCtl_combat).GetField("symbolString", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(c) ?? "";
	}

	protected static T Find<T>() where T : Component
	{
		GameObject go = Engine.FindAny(typeof(T).Name);
		return go == null ? null : go.GetComponent<T>();
	}
}
