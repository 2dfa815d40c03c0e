// Small scene builders shared by the tests: each test plays the engine's part on an empty
// scene with empty PlayerPrefs.
using System;
using System.Linq;
using System.Reflection;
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

	public static void MainCamera()
	{
		Object("Main Camera", true, "MainCamera").AddComponent<Camera>();
	}

	/// <summary>
	/// Gives every unset public Text, Image and Material field of the script a blank one, and every
	/// unset GameObject field a hidden panel.
	/// </summary>
	public static T Fill<T>(T c) where T : Component
	{
		foreach (FieldInfo f in c.GetType().GetFields())
		{
			if (f.GetValue(c) != null && !f.GetValue(c).Equals(null))
				continue;
			if (f.FieldType == typeof(Text))
				f.SetValue(c, Text(f.Name));
			else if (f.FieldType == typeof(Image))
				f.SetValue(c, new GameObject(f.Name).AddComponent<Image>());
			else if (f.FieldType == typeof(Material))
				f.SetValue(c, new Material());
			else if (f.FieldType == typeof(GameObject))
			{
				GameObject go = Object(f.Name, false);
				go.AddComponent<RectTransform>();
				f.SetValue(c, go);
			}
		}
		return c;
	}

	/// <summary>Leaves the current scene: its objects go, PlayerPrefs stay.</summary>
	public static void Leave()
	{
		foreach (GameObject go in PlayerLoop.sceneObjects.ToArray())
			UnityEngine.Object.Destroy(go);
	}
}
