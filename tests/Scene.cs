using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's world is global: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the scene's part for the tests: builds objects as a scene would and clears the world.</summary>
public abstract class Scene
{
	protected Scene()
	{
		EngineHost.Reset();
		EngineHost.frameTime = 0.02f;
		PlayerPrefs.DeleteAll();
	}

	/// <summary>An inactive object (so fields can be set before Awake), optionally under a parent.</summary>
	protected static GameObject Obj(string name, Transform parent = null)
	{
		var g = new GameObject(name);
		g.SetActive(false);
		g.transform.parent = parent;
		return g;
	}

	/// <summary>An inactive object holding a component of type T.</summary>
	protected static T Add<T>(string name = null, Transform parent = null) where T : Component
	{
		return Obj(name ?? typeof(T).Name, parent).AddComponent<T>();
	}

	/// <summary>An active object, as a scene object that only needs to exist.</summary>
	protected static GameObject On(string name, Transform parent = null)
	{
		var g = Obj(name, parent);
		g.SetActive(true);
		return g;
	}

	protected static AudioSource Sound(string name, float seconds = 0.5f)
	{
		var a = On(name).AddComponent<AudioSource>();
		a.clip = AudioClip.Create(name, (int)(seconds * 1000), 1, 1000, false);
		return a;
	}

	/// <summary>What the scripts print (Debug.Log) while the action runs.</summary>
	protected static string Printed(Action action)
	{
		TextWriter old = Console.Out;
		var w = new StringWriter();
		Console.SetOut(w);
		try { action(); } finally { Console.SetOut(old); }
		return w.ToString();
	}
}
