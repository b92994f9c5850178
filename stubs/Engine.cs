// Stand-in for the Unity engine's player loop: no Unity API, the host's (the example's and the tests')
// side of the engine. It holds the scene, runs frames over it and takes the player's input. Its state
// is static, as the engine's is, so one scene runs at a time.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		internal const float frameTime = 0.02f;
		internal static readonly List<GameObject> scene = new List<GameObject> ();
		internal static readonly List<Timer> timers = new List<Timer> ();
		internal static double time;
		/// <summary>Every Debug.Log line since the last Reset.</summary>
		public static readonly List<string> log = new List<string> ();

		internal class Timer
		{
			public MonoBehaviour target;
			public string method;
			public double due;
			public float repeat;
		}

		/// <summary>An empty scene at time 0: no objects, timers, input, saved prefs or log.</summary>
		public static void Reset (int level = 0)
		{
			scene.Clear ();
			timers.Clear ();
			time = 0;
			log.Clear ();
			Input.down.Clear ();
			Input.held.Clear ();
			Input.axes.Clear ();
			PlayerPrefs.ints.Clear ();
			Application.loadedLevel = level;
		}

		/// <summary>Takes an object out of the scene, as a prefab asset that Instantiate copies.</summary>
		public static GameObject Prefab (GameObject go)
		{
			scene.Remove (go);
			return go;
		}

		/// <summary>A key ("h", "f9") or button ("Fire1") is down in the next frame.</summary>
		public static void Press (string key) { Input.down.Add (key.ToLower ()); }
		public static void Hold (string key, bool held)
		{
			if (held)
				Input.held.Add (key.ToLower ());
			else
				Input.held.Remove (key.ToLower ());
		}
		public static void Axis (string name, float value) { Input.axes[name] = value; }

		/// <summary>Physics' trigger contact: each side gets the other's Collider, where it has one.</summary>
		public static void Enter (GameObject a, GameObject b) { Contact ("OnTriggerEnter", a, b); }
		public static void Exit (GameObject a, GameObject b) { Contact ("OnTriggerExit", a, b); }
		static void Contact (string message, GameObject a, GameObject b)
		{
			Collider ca = a.GetComponent<Collider> (), cb = b.GetComponent<Collider> ();
			if (ca == null || cb == null)
				return;
			a.SendMessage (message, cb);
			b.SendMessage (message, ca);
		}

		/// <summary>One frame: Start where due, FixedUpdate, rigidbodies move, Invoke timers, Update, LateUpdate.
		/// The physics steps once a frame, or as often as fixedSteps says (0 in a short frame, more in a long one).</summary>
		public static void Frame (int fixedSteps = 1)
		{
			List<Component> live = scene.Where (go => go.activeInHierarchy).SelectMany (go => go.components)
				.Where (c => !(c is Behaviour b) || b.enabled).ToList ();
			foreach (Component c in live.Where (c => !c.started).ToList ()) {
				c.started = true;
				c.SendMessage ("Start", null);
			}
			for (int step = 0; step < fixedSteps; step++) {
				Send (live, "FixedUpdate");
				foreach (Rigidbody body in live.OfType<Rigidbody> ())
					body.transform.position += body.velocity * frameTime;
			}
			time += frameTime;
			foreach (Timer t in timers.Where (t => t.due <= time + 1e-6).ToList ()) {
				// A destroyed script's timers end with it.
				if (t.repeat > 0 && !t.target.destroyed)
					t.due += t.repeat;
				else
					timers.Remove (t);
				t.target.SendMessage (t.method, null);
			}
			Send (live, "Update");
			Send (live, "LateUpdate");
			Input.down.Clear ();
		}

		static void Send (List<Component> live, string message)
		{
			foreach (Component c in live)
				c.SendMessage (message, null);
		}

		/// <summary>Runs frames for that many seconds of game time.</summary>
		public static void Run (float seconds)
		{
			for (int i = 0; i < System.Math.Round (seconds / frameTime); i++)
				Frame ();
		}
	}
}
