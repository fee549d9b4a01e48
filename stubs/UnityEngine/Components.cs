// Stand-in for the game engine (UnityEngine): the components the scripts and scenes use. Nothing is
// drawn and no sound is played; the runner prints what a person would see and hear.
using System;

namespace UnityEngine
{
	public class Material
	{
		public Color color = Color.white;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
		public bool enabled = true;
	}

	public class Sprite
	{
		public Bounds bounds;
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public void PlayOneShot(AudioClip clip)
		{
			Console.WriteLine("sound: " + clip?.name);
		}
	}

	// A box of the given size (times the object's scale) round the object's position.
	public class Collider : Component
	{
		public Vector3 size = Vector3.one;
		public bool isTrigger;

		internal Vector3 Min { get { return transform.position - Extent; } }
		internal Vector3 Max { get { return transform.position + Extent; } }
		Vector3 Extent
		{
			get
			{
				Vector3 s = transform.localScale;
				return new Vector3(Math.Abs(size.x * s.x) / 2, Math.Abs(size.y * s.y) / 2, Math.Abs(size.z * s.z) / 2);
			}
		}
	}

	// Marks an object that takes part in trigger messages, as a rigidbody does in the engine.
	public class Rigidbody : Component
	{
	}

	// Orthographic, looking along +z, on a 9:16 portrait screen.
	public class Camera : Component
	{
		public float orthographicSize = 5;

		public static Camera main { get { return Engine.camera; } }

		float height { get { return orthographicSize * 2; } }
		float width { get { return height * Screen.width / Screen.height; } }

		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 c = transform.position;
			return new Ray(new Vector3(c.x + (position.x / Screen.width - 0.5f) * width, c.y + (position.y / Screen.height - 0.5f) * height, c.z), new Vector3(0, 0, 1));
		}

		internal Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3(((p.x - c.x) / width + 0.5f) * Screen.width, ((p.y - c.y) / height + 0.5f) * Screen.height, 0);
		}

		internal bool InView(Vector3 p)
		{
			Vector3 s = WorldToScreenPoint(p);
			return s.x >= 0 && s.x <= Screen.width && s.y >= 0 && s.y <= Screen.height;
		}
	}

	public static class Screen
	{
		public static int width { get { return 1080; } }
		public static int height { get { return 1920; } }
	}
}
