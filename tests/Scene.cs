// Small scene builders shared by the tests: each test plays the engine's part on an empty
// scene with empty PlayerPrefs.
using System;
using UnityEngine;
using UnityEngine.UI;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

public abstract class EngineTest
{
	protected EngineTest()
	{
		PlayerLoop.Reset();
		UnityEngine.Random.InitState(7);
	}
}

public static class Scene
{
	/// <summary>An object of the scene, active unless told otherwise.</summary>
	public static GameObject Object(string name, bool active = true, string tag = "Untagged")
	{
		var go = new GameObject(name) { tag = tag };
		go.SetActive(active);
		return go;
	}

	/// <summary>A new object holding the component, its fields set before Awake as a scene's are.</summary>
	public static T Make<T>(Action<T> set = null, string name = null) where T : Component
	{
		T c = null;
		PlayerLoop.LoadScene(() =>
		{
			c = new GameObject(name ?? typeof(T).Name).AddComponent<T>();
			set?.Invoke(c);
		});
		return c;
	}

	public static Text Text(string name = "Text")
	{
		return new GameObject(name).AddComponent<Text>();
	}
}
