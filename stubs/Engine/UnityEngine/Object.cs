// Stand-in for the Unity engine's object model: objects, game objects and their components.
// It holds only what the game's scripts call, plus what a host (example or test) needs to
// build a scene. Not the engine.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public string name { get; set; }

		/// <summary>
		/// Destruction happens during this call here: awoken behaviours get OnDestroy, components
		/// are dropped, and the object compares equal to null at once, while Unity delays
		/// destruction until after the current Update loop.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj == null)
				return;
			if (obj is GameObject go)
			{
				foreach (Component c in go.components.ToArray())
					Destroy(c);
				PlayerLoop.scene.Remove(go);
			}
			else if (obj is Component c)
			{
				if (c is MonoBehaviour mb)
				{
					if (mb.awoken)
						PlayerLoop.Send(mb, "OnDestroy");
					PlayerLoop.StopCoroutines(mb);
				}
				c.gameObject.components.Remove(c);
			}
			obj.destroyed = true;
		}

		/// <summary>
		/// Copies the object; a game object is copied with its components' field values, and
		/// references to the original or its components point to the copy's.
		/// </summary>
		public static T Instantiate<T>(T original) where T : Object
		{
			if (original is Component comp)
			{
				GameObject copy = Instantiate(comp.gameObject);
				return (T)(Object)copy.GetComponent(comp.GetType());
			}
			if (!(original is GameObject go))
			{
				T clone = (T)original.MemberwiseClone();
				clone.name = original.name + "(Clone)";
				return clone;
			}
			GameObject result = new GameObject(go.name + "(Clone)", false);
			result.tag = go.tag;
			var map = new Dictionary<object, object> { { go, result } };
			var pairs = new List<KeyValuePair<Component, Component>>();
			foreach (Component c in go.components)
			{
				Component cc = (Component)c.MemberwiseClone();
				cc.gameObject = result;
				if (cc is MonoBehaviour mb)
				{
					mb.awoken = false;
					mb.started = false;
				}
				if (c is Transform)
					result.transform = (Transform)cc;
				map[c] = cc;
				pairs.Add(new KeyValuePair<Component, Component>(c, cc));
			}
			result.components.Clear();
			foreach (var p in pairs)
			{
				result.components.Add(p.Value);
				// Every instance field, private ones included, is copied from the original here,
				// while Unity's Instantiate copies only serialized fields and leaves the others at
				// their initial values.
				for (Type t = p.Key.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						f.SetValue(p.Value, Copy(f.GetValue(p.Key), map));
					}
			}
			PlayerLoop.scene.Add(result);
			result.SetActive(go.activeSelf);
			return (T)(Object)result;
		}

		static object Copy(object v, Dictionary<object, object> map)
		{
			if (v == null)
				return null;
			if (map.TryGetValue(v, out object nv))
				return nv;
			if (v is Array a)
			{
				Array b = (Array)a.Clone();
				for (int i = 0; i < a.Length; i++)
					b.SetValue(Copy(a.GetValue(i), map), i);
				return b;
			}
			if (v is System.Collections.IList l && v.GetType().IsGenericType)
			{
				var n = (System.Collections.IList)Activator.CreateInstance(v.GetType());
				foreach (object e in l)
					n.Add(Copy(e, map));
				return n;
			}
			return v;
		}

		public static bool operator ==(Object a, Object b)
		{
			bool an = ReferenceEquals(a, null) || a.destroyed;
			bool bn = ReferenceEquals(b, null) || b.destroyed;
			if (an || bn)
				return an && bn;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool(Object o)
		{
			return o != null;
		}

		public override bool Equals(object other)
		{
			return other is Object o ? this == o : other == null && destroyed;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override string ToString()
		{
			return name;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool isAsset;
		bool active = true;

		public Transform transform { get; internal set; }
		public GameObject gameObject { get { return this; } }
		public string tag { get; set; } = "Untagged";
		public bool activeSelf { get { return active; } }

		public GameObject() : this("New Game Object") { }

		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			if (inScene)
				PlayerLoop.scene.Add(this);
		}

		public void SetActive(bool value)
		{
			// Only Awake is sent on activation here, and coroutines are stopped on deactivation;
			// Unity also sends OnEnable on activation and OnDisable on deactivation.
			active = value;
			if (value && !isAsset)
				foreach (Component c in components.ToArray())
					if (c is MonoBehaviour mb)
						PlayerLoop.Awake(mb);
			if (!value)
				foreach (Component c in components)
					if (c is MonoBehaviour mb)
						PlayerLoop.StopCoroutines(mb);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			if (c is Transform t)
			{
				t.position = transform.position;
				t.localScale = transform.localScale;
				t.eulerAngles = transform.eulerAngles;
				components.Remove(transform);
				transform = t;
				components.Insert(0, t);
				return c;
			}
			if (c is EventSystems.UIBehaviour && !(transform is RectTransform))
				AddComponent(typeof(RectTransform));
			components.Add(c);
			if (active && !isAsset && c is MonoBehaviour mb)
				PlayerLoop.Awake(mb);
			return c;
		}

		public T GetComponent<T>()
		{
			return (T)(object)GetComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType(c))
					return c;
			return null;
		}

		public bool CompareTag(string tag)
		{
			return this.tag == tag;
		}

		/// <summary>Finds an active game object of the scene by name.</summary>
		public static GameObject Find(string name)
		{
			return PlayerLoop.scene.Find(g => g.active && g.name == name);
		}

		public static GameObject FindWithTag(string tag)
		{
			return PlayerLoop.scene.Find(g => g.active && g.tag == tag);
		}
	}

	public class Component : Object
	{
		GameObject owner;

		public GameObject gameObject { get { return owner; } internal set { owner = value; } }
		public Transform transform { get { return owner.transform; } }
		public string tag { get { return owner.tag; } set { owner.tag = value; } }

		public new string name { get { return owner.name; } set { owner.name = value; } }

		public T GetComponent<T>()
		{
			return owner.GetComponent<T>();
		}

		public Component GetComponent(Type type)
		{
			return owner.GetComponent(type);
		}

		public bool CompareTag(string tag)
		{
			return owner.CompareTag(tag);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		public Coroutine StartCoroutine(System.Collections.IEnumerator routine)
		{
			return PlayerLoop.StartCoroutine(this, routine);
		}

		/// <summary>Starts the coroutine method of this behaviour that has the given name.</summary>
		public Coroutine StartCoroutine(string methodName, object value = null)
		{
			MethodInfo m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			object[] args = m.GetParameters().Length == 0 ? null : new[] { value };
			return StartCoroutine((System.Collections.IEnumerator)m.Invoke(this, args));
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}
}
