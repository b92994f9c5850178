using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in engine's state is static, as Unity's is: one test at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Each test starts in an empty scene, with the game's own static flags as a fresh start leaves them.</summary>
public abstract class EngineTest
{
	protected EngineTest ()
	{
		Engine.Reset ();
		ads.adsremoved = false;
		ads.airpushads = false;
	}

	protected static int Ads { get { return Engine.log.Count (l => l == "Advertisement shown"); } }

	protected static GameObject Obj (string name, string tag = "Untagged")
	{
		return Stage.Make (name, tag, Vector3.zero);
	}
}
