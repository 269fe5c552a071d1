// The Unity stand-in's own driving part, not the engine: the start program and the tests play the
// engine's role through it. Its state is static, as Unity's is, so only one level runs at a time.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static HashSet<KeyCode> held = new HashSet<KeyCode> ();
		internal static HashSet<KeyCode> heldLastFrame = new HashSet<KeyCode> ();
		static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour> ();

		/// <summary>The level that LoadLevel asked for, or null.</summary>
		public static int? levelAsked { get; internal set; }
		public static bool quit { get; internal set; }
		/// <summary>Each clip that an AudioSource played, in order.</summary>
		public static readonly List<AudioClip> played = new List<AudioClip> ();

		/// <summary>Creates an object in the level with the given components, under parent if any.</summary>
		public static GameObject Create (string name, GameObject parent, params System.Type[] components)
		{
			GameObject created = new GameObject (name);
			if (parent != null) {
				created.transform.parent = parent.transform;
				parent.transform.children.Add (created.transform);
			}
			foreach (System.Type type in components)
				created.Attach ((Component)System.Activator.CreateInstance (type));
			objects.Add (created);
			return created;
		}

		/// <summary>The keys held from the next frame on.</summary>
		public static void Hold (params KeyCode[] keys)
		{
			held = new HashSet<KeyCode> (keys);
		}

		/// <summary>
		/// One frame: Start of each behaviour not yet started, all before any Update, then Update and
		/// OnGUI of every enabled behaviour on an active object.
		/// </summary>
		public static void Frame (float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			List<MonoBehaviour> behaviours = Behaviours ();
			foreach (string message in new[] { "Start", "Update", "OnGUI" })
				foreach (MonoBehaviour behaviour in behaviours)
					if (behaviour.enabled && behaviour.gameObject.activeInHierarchy && (message != "Start" || started.Add (behaviour)))
						Send (behaviour, message);
			heldLastFrame = held;
		}

		/// <summary>Every behaviour in the level, in the order they were created.</summary>
		public static List<MonoBehaviour> Behaviours ()
		{
			List<MonoBehaviour> behaviours = new List<MonoBehaviour> ();
			foreach (GameObject g in objects)
				foreach (Component component in g.components)
					if (component is MonoBehaviour behaviour)
						behaviours.Add (behaviour);
			return behaviours;
		}

		// Start, Update and OnGUI are private in the scripts, so they are called by name, as Unity does.
		static void Send (MonoBehaviour behaviour, string message)
		{
			MethodInfo method = behaviour.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke (behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
		}

		/// <summary>Empties the level, before the next one is built.</summary>
		public static void Clear ()
		{
			objects.Clear ();
			started.Clear ();
			played.Clear ();
			levelAsked = null;
			quit = false;
		}
	}
}
