// Stand-in for the Unity engine's scripting API (UnityEngine): not Unity, no renderer, physics or
// device. Only the members the game's scripts call, kept in memory; Engine.cs runs the frames.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		public string name { get; set; }

		static bool gone (Object o) { return ReferenceEquals (o, null) || o.destroyed; }
		public static bool operator == (Object a, Object b) { return gone (a) || gone (b) ? gone (a) && gone (b) : ReferenceEquals (a, b); }
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public static implicit operator bool (Object o) { return !gone (o); }
		public override bool Equals (object o) { return base.Equals (o); }
		public override int GetHashCode () { return base.GetHashCode (); }
		public override string ToString () { return name + " (" + GetType ().FullName + ")"; }

		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object
		{
			// Only a GameObject original can be cloned here; Unity also takes a component and
			// returns the clone's matching one.
			GameObject clone = Clone (original as GameObject, null);
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone as T;
		}

		static GameObject Clone (GameObject original, Transform parent)
		{
			GameObject clone = new GameObject (original.name + "(Clone)") { tag = original.tag };
			clone.activeSelf = original.activeSelf;
			clone.transform.parent = parent;
			clone.transform.localPosition = original.transform.localPosition;
			clone.transform.localRotation = original.transform.localRotation;
			foreach (Component c in original.components.Where (c => !(c is Transform))) {
				// Shallow copies that get no Awake or OnEnable; Unity remaps references into the
				// prefab to the clone's parts and sends both messages to an active clone.
				Component copy = (Component)c.MemberwiseClone ();
				copy.gameObject = clone;
				copy.started = false;
				clone.components.Add (copy);
			}
			foreach (Transform child in original.transform.children)
				Clone (child.gameObject, clone.transform);
			return clone;
		}

		/// <summary>
		/// Immediate here: the object is flagged and leaves the scene at once, whereas Unity
		/// destroys it after the current Update loop.
		/// </summary>
		public static void Destroy (Object o)
		{
			if (gone (o))
				return;
			o.destroyed = true;
			if (o is Component c) {
				c.gameObject.components.Remove (c);
			} else if (o is GameObject go) {
				Engine.scene.Remove (go);
				go.components.ForEach (k => k.destroyed = true);
				go.transform.children.ToList ().ForEach (t => Destroy (t.gameObject));
			}
		}

		public static Object[] FindObjectsOfType (Type type)
		{
			Component[] found = Engine.scene.Where (go => go.activeInHierarchy)
				.SelectMany (go => go.components).Where (type.IsInstanceOfType).ToArray ();
			Array result = Array.CreateInstance (type, found.Length);
			found.CopyTo (result, 0);
			return (Object[])result;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		public string tag = "Untagged";
		public bool activeSelf { get; internal set; } = true;
		public bool active { get { return activeSelf; } }
		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public Transform transform { get; }
		public GameObject gameObject { get { return this; } }

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.scene.Add (this);
		}

		public T AddComponent<T> () where T : Component, new()
		{
			// Only OnEnable is sent; Unity sends Awake first.
			T c = new T { gameObject = this };
			components.Add (c);
			if (transform != null && activeInHierarchy)
				c.SendMessage ("OnEnable", null);
			return c;
		}

		public T GetComponent<T> () where T : Component
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public void SetActive (bool value)
		{
			bool was = activeSelf;
			activeSelf = value;
			// Nothing is sent on deactivating, and children get nothing, unlike Unity, which sends
			// OnDisable and reaches children.
			if (value && !was)
				components.ToList ().ForEach (c => c.SendMessage ("OnEnable", null));
		}

		/// <summary>Calls the method of that name, private ones too, on each script of this object.</summary>
		public void SendMessage (string methodName, object value)
		{
			// A method no script has is silently skipped; Unity's default logs an error when there
			// is no receiver.
			components.ToList ().ForEach (c => c.SendMessage (methodName, value));
		}
	}

	public class Component : Object
	{
		internal bool started;
		GameObject owner;
		public GameObject gameObject { get { return owner; } internal set { owner = value; name = value.name; } }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}

		internal void SendMessage (string methodName, object value)
		{
			MethodInfo m = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null && !destroyed)
				m.Invoke (this, m.GetParameters ().Length == 0 ? null : new[] { value });
		}
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// A plain field: changing it sends no OnEnable or OnDisable, unlike Unity's property.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public void Invoke (string methodName, float time)
		{
			Engine.timers.Add (new Engine.Timer { target = this, method = methodName, due = Engine.time + time });
		}

		public void InvokeRepeating (string methodName, float time, float repeatRate)
		{
			Engine.timers.Add (new Engine.Timer { target = this, method = methodName, due = Engine.time + time, repeat = repeatRate });
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform> ();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;

		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
			set { localPosition = parentTransform == null ? value : Quaternion.Inverse (parentTransform.rotation) * (value - parentTransform.position); }
		}
		public Quaternion rotation {
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse (parentTransform.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler (value.x, value.y, value.z); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 right { get { return rotation * Vector3.right; } }
		public Vector3 up { get { return rotation * Vector3.up; } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild (int index) { return children[index]; }

		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 p = position;
				Quaternion r = rotation;
				parentTransform?.children.Remove (this);
				parentTransform = value;
				value?.children.Add (this);
				position = p;
				rotation = r;
			}
		}

		public void LookAt (Transform target) { LookAt (target.position); }
		public void LookAt (Vector3 worldPosition)
		{
			if (worldPosition != position)
				rotation = Quaternion.LookRotation (worldPosition - position);
		}
	}

	public class Collider : Component { }
	public class AnimationClip : Object { }
	public class Light : Behaviour { }

	/// <summary>Moves its object by its velocity each frame; no gravity or collisions.</summary>
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		/// <summary>
		/// No mass: this acts as Unity's ForceMode.Force on a body of mass 1.
		/// </summary>
		public void AddForce (Vector3 force) { velocity += force * Time.deltaTime; }
	}

	public class ParticleSystem : Component
	{
		public bool enableEmission = true;
	}

	public class Animator : Behaviour
	{
		public void SetTrigger (string trigger) { Debug.Log (name + " animator: " + trigger); }
	}

	public class AudioSource : Behaviour
	{
		/// <summary>
		/// Once Play sets it, it stays true; in Unity it turns false when the clip ends.
		/// </summary>
		public bool isPlaying;
		public void Play () { isPlaying = true; Debug.Log (name + " plays"); }
	}

	public class CanvasRenderer : Component
	{
		float alpha = 1;
		public void SetAlpha (float value) { alpha = value; }
		public float GetAlpha () { return alpha; }
	}

	public sealed class ExecuteInEditMode : Attribute { }
	public sealed class SerializeField : Attribute { }
	public sealed class RangeAttribute : Attribute { public RangeAttribute (float min, float max) { } }

	public static class Debug
	{
		public static void Log (object message)
		{
			Engine.log.Add (message + "");
			Console.WriteLine (message);
		}
	}

	public static class Time
	{
		/// <summary>
		/// Always 0.02, in Update as well as FixedUpdate; in Unity, Update gets the measured frame
		/// time.
		/// </summary>
		public static float deltaTime { get { return Engine.frameTime; } }
	}

	public static class Random
	{
		internal static System.Random generator = new System.Random ();
		public static int Range (int min, int max) { return generator.Next (min, max); }
	}

	public enum KeyCode { B, C, F, G, H, K, L, N, Q, T, U, V, X, Z, F9 }

	/// <summary>Keys and buttons by lower-case name, as the host presses them (Engine.Press, Engine.Hold).</summary>
	public static class Input
	{
		internal static readonly HashSet<string> down = new HashSet<string> (), held = new HashSet<string> ();
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float> ();

		public static bool GetKeyDown (KeyCode key) { return GetKeyDown (key.ToString ()); }
		public static bool GetKeyDown (string name) { return down.Contains (name.ToLower ()); }
		public static bool GetKey (KeyCode key) { return held.Contains (key.ToString ().ToLower ()); }
		public static bool GetButtonDown (string name) { return GetKeyDown (name); }
		public static float GetAxis (string name) { return axes.TryGetValue (name, out float v) ? v : 0; }
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();
		public static void SetInt (string key, int value) { ints[key] = value; }
		public static int GetInt (string key) { return ints.TryGetValue (key, out int v) ? v : 0; }
		public static bool HasKey (string key) { return ints.ContainsKey (key); }
		public static void Save () { }
	}

	/// <summary>Scenes are not written: loading a level records its index and logs it.</summary>
	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static void LoadLevel (int index)
		{
			loadedLevel = index;
			Debug.Log ("LoadLevel " + index);
		}
	}

	/// <summary>No renderer: the screenshot is a blank placeholder file.</summary>
	public static class ScreenCapture
	{
		public static void CaptureScreenshot (string filename) { File.WriteAllBytes (filename, new byte[0]); }
	}

	/// <summary>No Android here: calls into Java are logged.</summary>
	public class AndroidJavaObject
	{
		readonly string className;
		public AndroidJavaObject (string className, params object[] args) { this.className = className; }
		public T GetStatic<T> (string fieldName) { return (T)(object)new AndroidJavaObject (className + "." + fieldName); }
		public void Call (string methodName, params object[] args)
		{
			Debug.Log (className + "." + methodName + "(" + string.Join (", ", args) + ")");
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass (string className) : base (className) { }
	}
}
