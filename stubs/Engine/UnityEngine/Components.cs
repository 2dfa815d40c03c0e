// Stand-in for the Unity engine's built-in components and assets that the game's scripts call:
// transforms, renderers, materials, textures, sprites, audio, the Animator, colliders and
// rigidbodies. They are plain holders of what was set; nothing is drawn, played or simulated.
// Not the engine.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		public Vector3 position { get; set; }
		public Vector3 localScale { get; set; } = Vector3.one;
		internal Quaternion rotation { get; set; } = Quaternion.identity;

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value); }
		}

		/// <summary>Turns the transform so that its forward axis points at the point, its up axis kept up.</summary>
		public void LookAt(Vector3 worldPosition)
		{
			Vector3 d = worldPosition - position;
			float yaw = Mathf.Atan2(d.x, d.z) * Mathf.Rad2Deg;
			float pitch = -Mathf.Atan2(d.y, (float)Math.Sqrt(d.x * d.x + d.z * d.z)) * Mathf.Rad2Deg;
			rotation = Quaternion.Euler(pitch, yaw, 0f);
		}

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}

		public Vector3 InverseTransformDirection(Vector3 direction)
		{
			return rotation.inverse * direction;
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 sizeDelta { get; set; } = new Vector2(100f, 100f);
		public Vector2 anchoredPosition { get; set; }

		public Rect rect
		{
			get { return new Rect(-sizeDelta.x / 2f, -sizeDelta.y / 2f, sizeDelta.x, sizeDelta.y); }
		}
	}

	public class Texture : Object
	{
		public virtual int width { get; set; }
		public virtual int height { get; set; }
	}

	public enum TextureFormat { RGBA32, ETC_RGB4 }

	public class Texture2D : Texture
	{
		/// <summary>The image data last loaded.</summary>
		public byte[] data;

		Texture2D() { }

		public Texture2D(int width, int height, TextureFormat format, bool mipChain)
		{
			this.width = width;
			this.height = height;
		}

		/// <summary>Takes PNG data: the size is read from its header.</summary>
		public bool LoadImage(byte[] data)
		{
			// Only PNG data passes here, with width and height read from its header and no pixels
			// decoded; Unity's LoadImage also accepts JPG data.
			if (data == null || data.Length < 24 || data[1] != 'P' || data[2] != 'N' || data[3] != 'G')
				return false;
			this.data = data;
			width = data[16] << 24 | data[17] << 16 | data[18] << 8 | data[19];
			height = data[20] << 24 | data[21] << 16 | data[22] << 8 | data[23];
			return true;
		}
	}

	public class Sprite : Object
	{
		public Texture2D texture { get; private set; }

		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
		{
			// The rect and pivot are ignored in this stub, so the sprite has no size of its own;
			// Unity cuts the sprite from that rect of the texture.
			return new Sprite { texture = texture, name = texture.name };
		}
	}

	public class Material : Object
	{
		readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
		readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();

		public Texture mainTexture
		{
			get { return GetTexture("_MainTex"); }
			set { SetTexture("_MainTex", value); }
		}

		public void SetTexture(string name, Texture value) { textures[name] = value; }
		public Texture GetTexture(string name) { return textures.TryGetValue(name, out Texture t) ? t : null; }
		public void SetColor(string name, Color value) { colors[name] = value; }
		public Color GetColor(string name) { return colors.TryGetValue(name, out Color c) ? c : new Color(0f, 0f, 0f, 0f); }
	}

	public class Renderer : Component
	{
		Material[] list;

		public Material[] materials
		{
			// This stub hands out its stored array, so writing an element changes the renderer;
			// Unity's getter returns a new copy each time.
			get { return list ?? (list = new[] { new Material() }); }
			set { list = value; }
		}

		public Material material
		{
			get { return materials[0]; }
			set { materials[0] = value; }
		}
	}

	public class MeshRenderer : Renderer
	{
	}

	public class SkinnedMeshRenderer : Renderer
	{
		readonly Dictionary<int, float> weights = new Dictionary<int, float>();

		public void SetBlendShapeWeight(int index, float value) { weights[index] = value; }
		public float GetBlendShapeWeight(int index) { return weights.TryGetValue(index, out float w) ? w : 0f; }
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite { get; set; }
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1f;
		/// <summary>How often Play was called, and the clip it played last.</summary>
		public int playCount { get; private set; }
		public AudioClip lastPlayed { get; private set; }

		public void Play()
		{
			playCount++;
			lastPlayed = clip;
		}
	}

	public class RuntimeAnimatorController : Object
	{
	}

	public class AnimationClip : Object
	{
	}

	public struct AnimatorStateInfo
	{
		internal string state;

		public bool IsName(string name) { return state == name; }
	}

	/// <summary>A store of parameters, layer weights and the state last played; no animation runs.</summary>
	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		readonly Dictionary<string, float> floats = new Dictionary<string, float>();
		readonly Dictionary<int, float> layerWeights = new Dictionary<int, float>();

		/// <summary>The state passed to Play last.</summary>
		public string state;

		public float speed { get; set; } = 1f;
		public RuntimeAnimatorController runtimeAnimatorController { get; set; }

		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) { return bools.TryGetValue(name, out bool v) && v; }
		public void SetInteger(string name, int value) { ints[name] = value; }
		public int GetInteger(string name) { return ints.TryGetValue(name, out int v) ? v : 0; }
		public void SetFloat(string name, float value) { floats[name] = value; }
		public float GetFloat(string name) { return floats.TryGetValue(name, out float v) ? v : 0f; }
		public void SetLayerWeight(int layer, float weight) { layerWeights[layer] = weight; }
		public float GetLayerWeight(int layer) { return layerWeights.TryGetValue(layer, out float w) ? w : 0f; }
		public void Play(string stateName) { state = stateName; }

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
		{
			// Every layer reports the state last passed to Play, because the layer index is
			// ignored here; Unity tracks a state per layer.
			return new AnimatorStateInfo { state = state };
		}
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class SphereCollider : Collider
	{
	}

	public class CapsuleCollider : Collider
	{
	}

	public class Rigidbody : Component
	{
		/// <summary>The sum of the forces added.</summary>
		public Vector3 force { get; private set; }
		public bool isKinematic { get; set; }

		public void AddForce(Vector3 value) { force += value; }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class RangeAttribute : Attribute
	{
		public RangeAttribute(float min, float max) { }
	}
}
