// Stand-in for Unity's UI and event modules (UnityEngine.UI, UnityEngine.Events) and the scene
// manager's namespace (UnityEngine.SceneManagement): only what the scripts use. Nothing is drawn.
using System;

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text = "";
	}

	public class Image : MonoBehaviour { }
}

namespace UnityEngine.Events
{
	public class UnityEvent
	{
		Action calls;
		public void AddListener (Action call) { calls += call; }
		public void Invoke () { calls?.Invoke (); }
	}

	public class UnityEvent<T>
	{
		Action<T> calls;
		public void AddListener (Action<T> call) { calls += call; }
		public void Invoke (T arg) { calls?.Invoke (arg); }
	}
}

namespace UnityEngine.SceneManagement
{
	/// <summary>The scripts import this namespace but call nothing in it; levels load through Application.</summary>
	public static class SceneManager { }
}
