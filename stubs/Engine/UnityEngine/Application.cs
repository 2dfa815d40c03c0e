// Stand-in for the Unity engine's application, device and settings classes: Application,
// Screen, Camera, Input, Handheld, QualitySettings, PlayerPrefs, Resources and Debug. They keep
// what the game sets and answer from what the host (example or test) sets. Not the engine.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		/// <summary>The scene the game asked for last (scenes are not written; the host builds the next one).</summary>
		public static string requestedLevel { get; private set; }
		/// <summary>Every address the game opened.</summary>
		public static readonly List<string> openedURLs = new List<string>();

		public static string loadedLevelName { get; set; } = "";
		public static string bundleIdentifier { get; set; } = "com.example.boxing";
		public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
		public static bool isEditor { get { return false; } }
		public static bool isPlaying { get { return true; } }
		static string dataPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "boxing-persistent");

		/// <summary>The device's data folder, made when first asked for; a new empty one after PlayerLoop.Reset.</summary>
		public static string persistentDataPath
		{
			get { return System.IO.Directory.CreateDirectory(dataPath).FullName; }
		}

		public static void LoadLevel(string name)
		{
			requestedLevel = name;
			loadedLevelName = name;
			Debug.Log("Scene requested: " + name);
		}

		public static AsyncOperation LoadLevelAsync(string name)
		{
			LoadLevel(name);
			return new AsyncOperation();
		}

		public static void OpenURL(string url)
		{
			openedURLs.Add(url);
			Debug.Log("URL opened: " + url);
		}

		internal static void Reset()
		{
			requestedLevel = null;
			loadedLevelName = "";
			openedURLs.Clear();
			dataPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "boxing-persistent-" + Guid.NewGuid().ToString("N"));
			internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		}
	}

	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get { return true; } }
		public float progress { get { return 1f; } }
	}

	public static class Screen
	{
		public static int width { get; set; } = 1280;
		public static int height { get; set; } = 720;

		internal static void Reset()
		{
			width = 1280;
			height = 720;
		}
	}

	public class Camera : Behaviour
	{
		public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);
		public int pixelWidth { get { return (int)(Screen.width * rect.width); } }
		public int pixelHeight { get { return (int)(Screen.height * rect.height); } }

		/// <summary>The first camera of the scene tagged MainCamera.</summary>
		public static Camera main
		{
			get
			{
				GameObject go = GameObject.FindWithTag("MainCamera");
				return go == null ? null : go.GetComponent<Camera>();
			}
		}
	}

	public enum KeyCode { None, Space, UpArrow, DownArrow, LeftArrow, RightArrow, RightShift, LeftShift }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position { get; set; }
		public TouchPhase phase { get; set; }
	}

	/// <summary>The keys and touches of the next frame, as the host sets them; cleared after each frame.</summary>
	public static class Input
	{
		public static readonly HashSet<string> keysDown = new HashSet<string>();
		public static readonly HashSet<string> keysUp = new HashSet<string>();
		public static readonly List<Touch> touches = new List<Touch>();

		static string Name(KeyCode key)
		{
			switch (key)
			{
				case KeyCode.UpArrow: return "up";
				case KeyCode.DownArrow: return "down";
				case KeyCode.LeftArrow: return "left";
				case KeyCode.RightArrow: return "right";
				case KeyCode.RightShift: return "right shift";
				case KeyCode.LeftShift: return "left shift";
				default: return key.ToString().ToLowerInvariant();
			}
		}

		public static bool GetKeyDown(string name) { return keysDown.Contains(name); }
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(Name(key)); }
		public static bool GetKeyUp(KeyCode key) { return keysUp.Contains(Name(key)); }
		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch(int index) { return touches[index]; }

		internal static void Clear()
		{
			keysDown.Clear();
			keysUp.Clear();
			touches.Clear();
		}
	}

	public enum FullScreenMovieControlMode { Full, Minimal, CancelOnInput, Hidden }

	public static class Handheld
	{
		/// <summary>The movie the game played last.</summary>
		public static string playedMovie;

		public static void PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode)
		{
			playedMovie = path;
			Debug.Log("Movie played: " + path);
		}
	}

	public static class QualitySettings
	{
		public static int masterTextureLimit { get; set; }
		public static float shadowDistance { get; set; } = 150f;

		internal static void Reset()
		{
			masterTextureLimit = 0;
			shadowDistance = 150f;
		}
	}

	/// <summary>Saved values, one dictionary per type; a missing key reads as the default. Kept for the run.</summary>
	public static class PlayerPrefs
	{
		public static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public static readonly Dictionary<string, float> floats = new Dictionary<string, float>();
		public static readonly Dictionary<string, string> strings = new Dictionary<string, string>();

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { return ints.TryGetValue(key, out int v) ? v : defaultValue; }
		public static void SetInt(string key, int value) { ints[key] = value; }
		public static float GetFloat(string key) { return floats.TryGetValue(key, out float v) ? v : 0f; }
		public static void SetFloat(string key, float value) { floats[key] = value; }
		public static string GetString(string key) { return strings.TryGetValue(key, out string v) ? v : ""; }
		public static void SetString(string key, string value) { strings[key] = value; }

		public static void DeleteAll()
		{
			ints.Clear();
			floats.Clear();
			strings.Clear();
		}
	}

	/// <summary>The engine's asset database: what the host registered under a path, else a blank placeholder of the asked type.</summary>
	public static class Resources
	{
		static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

		public static void Register(string path, Object asset)
		{
			if (asset is GameObject go)
			{
				PlayerLoop.scene.Remove(go);
				go.isAsset = true;
			}
			assets[path] = asset;
		}

		/// <summary>Untyped, a missing asset is taken for missing art: a blank texture.</summary>
		public static Object Load(string path)
		{
			return assets.TryGetValue(path, out Object found) ? found : Load(path, typeof(Texture2D));
		}

		public static T Load<T>(string path) where T : Object
		{
			return (T)Load(path, typeof(T));
		}

		public static Object Load(string path, Type type)
		{
			if (assets.TryGetValue(path, out Object found) && type.IsInstanceOfType(found))
				return found;
			Object blank;
			if (type == typeof(GameObject))
			{
				GameObject go = new GameObject(path, false);
				go.isAsset = true;
				blank = go;
			}
			else
			{
				blank = (Object)Activator.CreateInstance(type, true);
			}
			blank.name = path;
			return blank;
		}

		internal static void Clear()
		{
			assets.Clear();
		}
	}

	public static class Debug
	{
		/// <summary>Every line the game logged this run, exceptions included.</summary>
		public static readonly List<string> lines = new List<string>();
		public static readonly List<Exception> exceptions = new List<Exception>();
		public static bool echo;

		public static void Log(object message) { Write(message == null ? "Null" : message.ToString()); }
		public static void LogWarning(object message) { Write("Warning: " + message); }

		public static void LogException(Exception exception)
		{
			exceptions.Add(exception);
			Write(exception.GetType().Name + ": " + exception.Message + "\n" + exception.StackTrace);
		}

		static void Write(string line)
		{
			lines.Add(line);
			if (echo)
				Console.WriteLine(line);
		}

		internal static void Clear()
		{
			lines.Clear();
			exceptions.Clear();
		}
	}
}
