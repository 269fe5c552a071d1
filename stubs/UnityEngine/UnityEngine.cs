// A stand-in for the Unity engine, not the engine: the types and members that the game's scripts
// call, each doing what its callers expect, so that the scripts build and run outside Unity.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform = new Transform ();
		internal readonly List<Component> components = new List<Component> ();
		bool activeSelf = true;

		internal GameObject (string name)
		{
			this.name = name;
			Attach (transform);
		}

		internal void Attach (Component component)
		{
			component.gameObject = this;
			components.Add (component);
		}

		public bool active { get { return activeSelf; } }

		// Find and the frames pass over an object whose parent is inactive, as Unity does.
		internal bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value)
		{
			activeSelf = value;
		}

		public T GetComponent<T> ()
		{
			foreach (Component component in components)
				if (component is T found)
					return found;
			return default (T);
		}

		public static GameObject Find (string name)
		{
			foreach (GameObject g in Engine.objects)
				if (g.name == name && g.activeInHierarchy)
					return g;
			return null;
		}

		/// <summary>
		/// A tag that is not defined gives null in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindGameObjectWithTag (string tag)
		{
			foreach (GameObject g in Engine.objects)
				if (g.tag == tag && g.activeInHierarchy)
					return g;
			return null;
		}
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}

		/// <summary>
		/// This stub also returns components found on inactive children, unlike Unity's
		/// GetComponentInChildren with no argument, which passes over inactive objects.
		/// </summary>
		public T GetComponentInChildren<T> ()
		{
			T found = GetComponent<T> ();
			if (found != null)
				return found;
			foreach (Transform child in transform.children) {
				found = child.GetComponentInChildren<T> ();
				if (found != null)
					return found;
			}
			return default (T);
		}
	}

	public class Transform : Component
	{
		/// <summary>
		/// A plain field that is never combined with a parent's, so moving a parent leaves its
		/// children where they are, unlike Unity, where a child's world position follows its
		/// parent.
		/// </summary>
		public Vector3 position;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		internal readonly List<Transform> children = new List<Transform> ();

		public Transform parent { get; internal set; }

		public Transform FindChild (string name)
		{
			foreach (Transform child in children)
				if (child.gameObject.name == name)
					return child;
			return null;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print (object message)
		{
			System.Console.WriteLine (message);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b) : this (r, g, b, 1)
		{
		}

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public class Sprite : Object
	{
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
		public Color color = new Color (1, 1, 1);
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public float pitch = 1;
		public AudioClip clip;

		public void Play ()
		{
			Engine.played.Add (clip);
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public static class Time
	{
		// A frame's length times timeScale, so a timeScale of 0 stops all that counts time.
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public enum KeyCode
	{
		Alpha1, Alpha2, Alpha3, Alpha4, Space, Tab, Escape
	}

	public static class Input
	{
		public static bool GetKey (KeyCode key)
		{
			return Engine.held.Contains (key);
		}

		public static bool GetKeyDown (KeyCode key)
		{
			return Engine.held.Contains (key) && !Engine.heldLastFrame.Contains (key);
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random ();

		/// <summary>
		/// This can give min but never max, whereas Unity's float Range can also return max.
		/// </summary>
		public static float Range (float min, float max)
		{
			return min + (float)random.NextDouble () * (max - min);
		}
	}

	public static class Mathf
	{
		public static float Sin (float f)
		{
			return (float)System.Math.Sin (f);
		}
	}

	public static class Application
	{
		public static void LoadLevel (int index)
		{
			SceneManagement.SceneManager.LoadScene (index);
		}

		public static void Quit ()
		{
			Engine.quit = true;
		}
	}
}
