// Stand-in for the Unity engine's player loop: the host (example or test) drives it one frame
// at a time. It sends Awake, Start and Update to the scripts by name, runs their coroutines,
// keeps Time, and catches and logs an exception thrown by one callback, as the engine does.
// Not the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static bool loading;

		public static int frameCount { get; private set; }

		/// <summary>The live game objects of the scene.</summary>
		public static IReadOnlyList<GameObject> sceneObjects { get { return scene; } }

		/// <summary>Empties the scene and the engine's state, for a new run.</summary>
		public static void Reset()
		{
			foreach (GameObject go in scene.ToArray())
				Object.Destroy(go);
			scene.Clear();
			coroutines.Clear();
			frameCount = 0;
			Time.Reset();
			PlayerPrefs.DeleteAll();
			Resources.Clear();
			Input.Clear();
			Application.Reset();
			Screen.Reset();
			QualitySettings.Reset();
			Debug.Clear();
			Handheld.playedMovie = null;
		}

		/// <summary>
		/// Builds a scene as the engine loads one: the objects and their fields first, then Awake
		/// on the active behaviours.
		/// </summary>
		public static void LoadScene(Action build)
		{
			loading = true;
			try
			{
				build();
			}
			finally
			{
				loading = false;
			}
			foreach (GameObject go in scene.ToArray())
				if (go.activeSelf)
					foreach (Component c in go.components.ToArray())
						if (c is MonoBehaviour mb)
							Awake(mb);
		}

		/// <summary>Runs one frame: Start where due, Update, then the coroutines.</summary>
		public static void Frame(float deltaTime = 1f / 30f)
		{
			frameCount++;
			Time.Advance(deltaTime);
			var behaviours = new List<MonoBehaviour>();
			foreach (GameObject go in scene.ToArray())
				if (go.activeSelf)
					foreach (Component c in go.components.ToArray())
						if (c is MonoBehaviour mb && mb.enabled)
							behaviours.Add(mb);
			foreach (MonoBehaviour mb in behaviours)
				if (!mb.started && Live(mb))
				{
					mb.started = true;
					object r = Send(mb, "Start");
					if (r is IEnumerator e)
						StartCoroutine(mb, e);
				}
			foreach (MonoBehaviour mb in behaviours)
				if (Live(mb) && mb.enabled)
					Send(mb, "Update");
			foreach (Coroutine co in coroutines.ToArray())
				if (!co.done)
					co.Step();
			coroutines.RemoveAll(c => c.done);
			Input.Clear();
		}

		public static void Run(int frames, float deltaTime = 1f / 30f)
		{
			for (int i = 0; i < frames; i++)
				Frame(deltaTime);
		}

		/// <summary>Runs frames until the condition holds; false if it did not within maxFrames.</summary>
		public static bool RunUntil(Func<bool> condition, int maxFrames = 10000, float deltaTime = 1f / 30f)
		{
			for (int i = 0; i < maxFrames; i++)
			{
				if (condition())
					return true;
				Frame(deltaTime);
			}
			return condition();
		}

		/// <summary>Sends OnApplicationQuit to the scene's behaviours, as the engine does when the app closes.</summary>
		public static void Quit()
		{
			foreach (GameObject go in scene.ToArray())
				foreach (Component c in go.components.ToArray())
					if (c is MonoBehaviour mb)
						Send(mb, "OnApplicationQuit");
		}

		static bool Live(MonoBehaviour mb)
		{
			return mb != null && mb.gameObject != null && mb.gameObject.activeSelf;
		}

		internal static void Awake(MonoBehaviour mb)
		{
			if (mb.awoken || loading)
				return;
			mb.awoken = true;
			Send(mb, "Awake");
		}

		/// <summary>
		/// Calls the behaviour's method of that name taking these arguments, if it has one, as the
		/// engine sends a message (an engine callback, animation event or trigger), and logs what
		/// it throws.
		/// </summary>
		public static object Send(MonoBehaviour mb, string message, params object[] args)
		{
			MethodInfo m = null;
			for (Type t = mb.GetType(); m == null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo c in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (c.Name == message && c.GetParameters().Length == args.Length)
						m = c;
			if (m == null)
				return null;
			try
			{
				return m.Invoke(mb, args.Length == 0 ? null : args);
			}
			catch (TargetInvocationException ex)
			{
				Debug.LogException(ex.InnerException);
				return null;
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			if (!Live(owner))
			{
				Debug.LogWarning("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
				return null;
			}
			var co = new Coroutine(owner, routine);
			coroutines.Add(co);
			co.Step();
			return co;
		}

		internal static void StopCoroutines(MonoBehaviour owner)
		{
			foreach (Coroutine co in coroutines)
				if (co.owner == owner)
					co.done = true;
		}
	}

	public class YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public abstract class CustomYieldInstruction : IEnumerator
	{
		public abstract bool keepWaiting { get; }
		public object Current { get { return null; } }
		public bool MoveNext() { return keepWaiting; }
		public void Reset() { }
	}

	/// <summary>Waits the given seconds of unscaled time, whatever Time.timeScale is.</summary>
	public class WaitForSecondsRealtime : CustomYieldInstruction
	{
		readonly float until;

		public WaitForSecondsRealtime(float time)
		{
			until = Time.realtimeSinceStartup + time;
		}

		public override bool keepWaiting { get { return Time.realtimeSinceStartup < until; } }
	}

	/// <summary>A running coroutine: a stack of iterators, the top one waiting on what it yielded.</summary>
	public sealed class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour owner;
		readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal bool done;
		Func<bool> ready = () => true;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			stack.Push(routine);
		}

		internal void Step()
		{
			while (!done && ready())
			{
				IEnumerator top = stack.Peek();
				bool more;
				try
				{
					more = top.MoveNext();
				}
				catch (Exception ex)
				{
					Debug.LogException(ex);
					done = true;
					return;
				}
				if (!more)
				{
					stack.Pop();
					done = stack.Count == 0;
					ready = () => true;
					continue;
				}
				object y = top.Current;
				int frame = PlayerLoop.frameCount;
				if (y is IEnumerator nested)
				{
					stack.Push(nested);
					ready = () => true;
				}
				else if (y is WaitForSeconds w)
				{
					float until = Time.time + w.seconds;
					ready = () => Time.time >= until;
					return;
				}
				else if (y is WWW www)
				{
					www.Wait();
					ready = () => PlayerLoop.frameCount > frame;
					return;
				}
				else if (y is AsyncOperation op)
				{
					ready = () => op.isDone && PlayerLoop.frameCount > frame;
					return;
				}
				else if (y is Coroutine other)
				{
					ready = () => other.done;
					return;
				}
				else
				{
					ready = () => PlayerLoop.frameCount > frame;
					return;
				}
			}
		}
	}

	public static class Time
	{
		static float scale = 1f;

		public static float deltaTime { get; private set; }
		public static float time { get; private set; }
		internal static float realtimeSinceStartup { get; private set; }

		public static float timeScale
		{
			get { return scale; }
			set { scale = value; }
		}

		internal static void Advance(float dt)
		{
			deltaTime = dt * scale;
			time += deltaTime;
			realtimeSinceStartup += dt;
		}

		internal static void Reset()
		{
			scale = 1f;
			deltaTime = 0f;
			time = 0f;
			realtimeSinceStartup = 0f;
		}
	}
}
