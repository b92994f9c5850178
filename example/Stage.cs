using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The main horror stage as its scene holds it, built in the stand-in engine, with the trigger
/// contacts that physics would deliver.
/// </summary>
public class Stage
{
	public GameObject player, look, slendrinafront, torch, enemy, fire, exit, egg, creature;
	public List<GameObject> phones = new List<GameObject> ();
	public triggersmartphonebehavior hunt;
	public tembakobor hand;
	public triggerlookslendrina scare;
	public instantiateSlendrina spawner;
	public buriningbody burning;
	public terbakarapi flame;
	/// <summary>
	/// Ordered pairs now in contact; (a, b) and (b, a) are different entries, so each pair must
	/// always be touched in the same order.
	/// </summary>
	readonly HashSet<(GameObject, GameObject)> touching = new HashSet<(GameObject, GameObject)> ();

	/// <summary>
	/// Each object made here gets a Collider, since Engine.Contact sends nothing when either side
	/// lacks one.
	/// </summary>
	public static GameObject Make (string name, string tag, Vector3 position, params System.Type[] components)
	{
		GameObject go = new GameObject (name) { tag = tag };
		go.transform.position = position;
		go.AddComponent<Collider> ();
		foreach (System.Type t in components)
			typeof (GameObject).GetMethod ("AddComponent").MakeGenericMethod (t).Invoke (go, null);
		return go;
	}

	/// <summary>
	/// Inactive, so frames send it no Start or Update and FindObjectsOfType skips it until
	/// something calls SetActive(true).
	/// </summary>
	static GameObject Hidden (string name, Transform parent)
	{
		GameObject go = new GameObject (name);
		go.transform.parent = parent;
		go.SetActive (false);
		return go;
	}

	static Text Label (string name)
	{
		return new GameObject (name).AddComponent<Text> ();
	}

	public Stage ()
	{
		player = Make ("Player", "Player", Vector3.zero, typeof (triggersmartphonebehavior), typeof (tembakobor));
		hunt = player.GetComponent<triggersmartphonebehavior> ();
		hunt.buttonphone = Hidden ("grab phone button", null);
		hunt.objfound = Label ("objfound");
		hunt.timeleft = Label ("timeleft");
		hunt.terrorsurprise = Label ("terrorsurprise");

		hand = player.GetComponent<tembakobor> ();
		// Kept out of the scene, so only its clones get frames; their Rigidbody lets Step find
		// them as thrown objects.
		hand.obor = Engine.Prefab (Make ("thrown torch", "obor", Vector3.zero, typeof (Rigidbody)));
		hand.oborditangan = Hidden ("torch in hand", player.transform);
		hand.tombolGrab = Hidden ("grab button", null);
		hand.tombolTembak = Hidden ("throw button", null);

		look = Make ("look trigger", "Untagged", Vector3.zero, typeof (triggerlookslendrina));
		look.transform.parent = player.transform;
		slendrinafront = new GameObject ("slendrina front");
		// Set before parenting: the player is at the origin with no rotation, so world (0, 0, 1)
		// stays local (0, 0, 1) when the parent setter keeps the world position.
		slendrinafront.transform.position = new Vector3 (0, 0, 1);
		slendrinafront.transform.parent = player.transform;
		scare = look.GetComponent<triggerlookslendrina> ();
		scare.parent = player;
		scare.swipecam = new GameObject ("swipe camera");
		scare.slendrinafront = slendrinafront;
		scare.jumpscare = new GameObject ("jumpscare sound").AddComponent<AudioSource> ();
		scare.deadscare = new GameObject ("dead sound").AddComponent<AudioSource> ();
		scare.imAlma = new GameObject ("scare image").AddComponent<Image> ();
		scare.imAlma.gameObject.AddComponent<CanvasRenderer> ();

		spawner = new GameObject ("spawner").AddComponent<instantiateSlendrina> ();
		spawner.player = player.transform;
		spawner.slendrina = Engine.Prefab (Make ("slendrina", "triggerLookat", Vector3.zero, typeof (slendrinaeffect)));
		GameObject spawnpoint = new GameObject ("spawn point");
		spawnpoint.transform.position = new Vector3 (0, 0, -60);
		// One spawn point, so Random.Range(0, 1) in the spawner always picks index 0.
		spawner.spawnpoints = new[] { spawnpoint.transform };

		// Phones at x = 2, 4, …, 16 on z = -5 lie 2 apart, beyond the reach of 1, so walking to
		// the next phone ends contact with the last.
		for (int i = 0; i < 8; i++)
			phones.Add (Make ("phone " + i, "smartphone", new Vector3 (2 * i + 2, 0, -5)));
		egg = Make ("surprise egg", "egg", new Vector3 (0, 0, -8), typeof (eggbehavior));
		torch = Make ("torch", "obor", new Vector3 (0, 0, 2));
		fire = Make ("fire", "Untagged", new Vector3 (0, 0, 6), typeof (ParticleSystem), typeof (terbakarapi));
		flame = fire.GetComponent<terbakarapi> ();
		new GameObject ("flames").transform.parent = fire.transform;

		enemy = Make ("burning body", "Untagged", new Vector3 (0, 0, 12), typeof (Animator), typeof (jalanAI), typeof (buriningbody));
		enemy.GetComponent<jalanAI> ().target = player.transform;
		burning = enemy.GetComponent<buriningbody> ();
		burning.scriptjalan = enemy.GetComponent<jalanAI> ();
		burning.anim = enemy.GetComponent<Animator> ();
		burning.hpdisplay = Label ("enemy hp");
		burning.burned = Hidden ("burned", enemy.transform);

		exit = Make ("exit", "exit", new Vector3 (-10, 0, 0));
		new GameObject ("ads").AddComponent<tampilad> ();
	}

	/// <summary>One frame, then the contacts: the player with what it walks into, thrown torches with the fire and the enemy, a creature with the look trigger.</summary>
	public void Step ()
	{
		// The frame runs first, so contacts are measured at the positions that this frame's
		// scripts and rigidbodies have just set.
		Engine.Frame ();
		foreach (GameObject thing in phones.Concat (new[] { egg, torch, exit }))
			Touch (player, thing, 1);
		// FindObjectsOfType searches only active scene objects, so the thrown-torch prefab itself
		// never touches anything.
		foreach (Rigidbody thrown in Object.FindObjectsOfType (typeof (Rigidbody)))
			foreach (GameObject target in new[] { fire, enemy })
				Touch (thrown.gameObject, target, 1);
		// Only the first creature found gets contact; the field becomes null when there is none.
		creature = Creatures ().FirstOrDefault ();
		if (creature)
			Touch (look, creature, 3);
	}

	/// <summary>The creatures spawned into the scene.</summary>
	public static IEnumerable<GameObject> Creatures ()
	{
		return Object.FindObjectsOfType (typeof (slendrinaeffect)).Select (c => ((Component)c).gameObject);
	}

	void Touch (GameObject a, GameObject b, float reach)
	{
		// An object that is hidden or gone leaves no contact behind, and gets no exit.
		bool there = a && b && a.activeInHierarchy && b.activeInHierarchy;
		// The reach is inclusive: a thrown torch at z = 5 is exactly 1 from the fire at z = 6 and
		// enters.
		bool near = there && Vector3.Distance (a.transform.position, b.transform.position) <= reach;
		// HashSet.Add is true only for a new pair, so a pair that stays near gets no second enter;
		// Remove is true only for a pair that was touching.
		if (near && touching.Add ((a, b)))
			Engine.Enter (a, b);
		else if (!near && touching.Remove ((a, b)) && there)
			Engine.Exit (a, b);
	}

	/// <summary>
	/// A teleport: objects the player passes over on the way are never touched.
	/// </summary>
	public void Walk (Vector3 to)
	{
		player.transform.position = to;
		Step ();
	}
}
