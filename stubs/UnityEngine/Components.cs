// Stand-in for the Unity engine (not the engine itself): the built-in components and assets that the
// game's scripts use. Nothing is drawn or heard; each keeps the state that a screen would show.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// A box in x and y around its object's position; its size is set by the scene.
	/// </summary>
	public class Collider : Component
	{
		public Vector2 size = new Vector2(1f, 1f);
	}

	/// <summary>
	/// Moves its object by its velocity each frame, and lets its object's collider raise triggers.
	/// </summary>
	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}

	/// <summary>
	/// An orthographic camera: orthographicSize is half the height of the world that the screen shows.
	/// </summary>
	public class Camera : Component
	{
		public float orthographicSize = 5f;

		public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			float unit = 2f * orthographicSize / Screen.height;
			return transform.position + new Vector3((position.x - Screen.width / 2f) * unit, (position.y - Screen.height / 2f) * unit, position.z);
		}
	}

	public class Animator : Component
	{
		readonly Dictionary<string, bool> flags = new Dictionary<string, bool>();

		public void SetBool(string name, bool value)
		{
			flags[name] = value;
		}

		public override string ToString() => string.Join(" ", flags.Select(f => f.Key + "=" + f.Value.ToString().ToLowerInvariant()));
	}

	public class AudioSource : Component
	{
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}

		public void Pause()
		{
			isPlaying = false;
		}
	}

	public class Sprite : Object
	{
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
	}

	public class GUIText : Component
	{
		public string text;
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}
}
