/*
 * Plays the hunt level that Stage builds: phones and an egg collected against a timer, a torch
 * grabbed and thrown, a fire lit, an enemy burned, a scream trigger and a creature that scares the
 * player. Each test gets a fresh Stage; s.Step advances it, s.Walk moves the player to a point,
 * and Engine.Enter and Exit fire triggers between two objects. Level loads and ads are read from
 * Engine.log. StepUntilScared steps at most 300 times until the jumpscare audio plays, and Alpha
 * reads the scare image's CanvasRenderer alpha.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class StageTests : EngineTest
{
	readonly Stage s;

	public StageTests ()
	{
		s = new Stage ();
	}

	static cicha Scream ()
	{
		cicha scream = Obj ("scream spot").AddComponent<cicha> ();
		scream.coverjerit = Obj ("cover");
		scream.coverjerit.SetActive (false);
		scream.jerit = scream.coverjerit.AddComponent<AudioSource> ();
		return scream;
	}

	float Alpha { get { return s.scare.imAlma.GetComponent<CanvasRenderer> ().GetAlpha (); } }

	void StepUntilScared ()
	{
		for (int i = 0; i < 300 && !s.scare.jumpscare.isPlaying; i++)
			s.Step ();
		Assert.True (s.scare.jumpscare.isPlaying);
	}

	[Fact]
	public void Phones_and_an_egg_are_collected_against_the_timer ()
	{
		s.Step ();
		Engine.Run (2);
		// Two seconds after the first step the timer label reads 398.
		Assert.Equal ("398 seconds", s.hunt.timeleft.text);
		foreach (GameObject phone in s.phones) {
			s.Walk (phone.transform.position);
			Assert.True (s.hunt.buttonphone.activeSelf);
			s.hunt.grabphone ();
		}
		s.Walk (s.egg.transform.position);
		s.hunt.grabphone ();
		// All phones and the egg make 8 of 8; the egg also counts as 1 of 30 surprise eggs and
		// stores 1 in isistatus3.
		Assert.Equal ("8/8", s.hunt.objfound.text);
		Assert.Equal ("Surprise Egg :1/30", s.hunt.terrorsurprise.text);
		Assert.Equal (1, PlayerPrefs.GetInt ("isistatus3"));
		s.Walk (s.exit.transform.position);
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void Exit_needs_enough_phones_and_time_left ()
	{
		s.Step ();
		foreach (GameObject phone in s.phones.Skip (1)) {
			s.Walk (phone.transform.position);
			s.hunt.grabphone ();
		}
		// Reaching the exit one phone short must not load, nor may reaching it with all phones but
		// the time set to 0.
		s.Walk (s.exit.transform.position);
		s.Walk (s.phones[0].transform.position);
		s.hunt.grabphone ();
		s.hunt.time = 0;
		s.Walk (s.exit.transform.position);
		Assert.DoesNotContain (Engine.log, l => l.StartsWith ("LoadLevel"));
	}

	[Fact]
	public void A_grab_with_nothing_in_range_takes_nothing ()
	{
		s.Step ();
		// Grabbing with nothing near, or after walking to a phone and away again, takes nothing,
		// and walking away from the torch hides the grab button.
		s.hunt.grabphone ();
		s.Walk (s.phones[0].transform.position);
		s.Walk (new Vector3 (0, 0, -3));
		s.hunt.grabphone ();
		Assert.Equal (0, triggersmartphonebehavior.phonegrabbed);
		s.Walk (s.torch.transform.position);
		s.Walk (new Vector3 (0, 0, -3));
		Assert.False (s.hand.tombolGrab.activeSelf);
	}

	[Fact]
	public void Torch_is_grabbed_then_thrown_forward ()
	{
		s.Step ();
		s.Walk (s.torch.transform.position);
		Assert.True (s.hand.tombolGrab.activeSelf);
		s.hand.ambilobor ();
		s.Step ();
		Assert.True (s.hand.oborditangan.activeSelf);
		Assert.True (s.hand.tombolTembak.activeSelf);
		Assert.False (s.torch.activeSelf);
		s.hand.tembakkan ();
		s.Step ();
		Rigidbody thrown = (Rigidbody)Object.FindObjectsOfType (typeof (Rigidbody)).Single ();
		// The throw leaves a single Rigidbody in the scene, ahead of the player in z, and empties
		// the hand.
		Assert.True (thrown.transform.position.z > s.player.transform.position.z);
		Assert.False (s.hand.oborditangan.activeSelf);
		Assert.False (s.hand.tombolTembak.activeSelf);
	}

	[Fact]
	public void Grab_is_offered_only_with_an_empty_hand ()
	{
		s.Step ();
		s.hand.oborditangan.SetActive (true);
		s.Walk (s.torch.transform.position);
		Assert.False (s.hand.tombolGrab.activeSelf);
	}

	[Fact]
	public void Torch_lights_the_fire_and_its_children ()
	{
		s.Step ();
		Assert.False (s.fire.GetComponent<ParticleSystem> ().enableEmission);
		Assert.False (s.fire.transform.GetChild (0).gameObject.activeSelf);
		// A collider tagged obor entering the fire turns on its emission and its first child.
		Engine.Enter (Obj ("torch", "obor"), s.fire);
		Assert.True (s.fire.GetComponent<ParticleSystem> ().enableEmission);
		Assert.True (s.fire.transform.GetChild (0).gameObject.activeSelf);
	}

	[Fact]
	public void Torches_burn_the_enemy_and_the_eighth_kills_it ()
	{
		s.Step ();
		Vector3 start = s.enemy.transform.position;
		Engine.Run (1);
		Assert.True (Vector3.Distance (s.enemy.transform.position, s.player.transform.position) < Vector3.Distance (start, s.player.transform.position));
		GameObject torch = Obj ("torch", "obor");
		Engine.Enter (torch, s.enemy);
		// The same torch entering twice costs one point, 8 to 7.
		Engine.Enter (torch, s.enemy);
		Assert.Equal (7, s.burning.hp);
		Assert.True (s.burning.burned.activeSelf);
		Vector3 hurt = s.enemy.transform.position;
		// After a hit the enemy holds still for somewhere between 0.9 and 1.1 s.
		Engine.Run (0.9f);
		Assert.Equal (hurt, s.enemy.transform.position);
		Engine.Run (0.2f);
		Assert.NotEqual (hurt, s.enemy.transform.position);
		// Seven fresh torches take hp to 0 and trigger the death animation; 2.1 s later the enemy
		// has not moved and one more ad was shown.
		for (int i = 0; i < 7; i++)
			Engine.Enter (Obj ("torch", "obor"), s.enemy);
		Assert.Contains ("burning body animator: death", Engine.log);
		Vector3 dead = s.enemy.transform.position;
		int before = Ads;
		Engine.Run (2.1f);
		Assert.Equal (dead, s.enemy.transform.position);
		Assert.Equal (before + 1, Ads);
	}

	[Fact]
	public void Colliders_with_other_tags_do_nothing ()
	{
		cicha scream = Scream ();
		GameObject spot = scream.gameObject;
		s.Step ();
		// The rock is tagged enemy, neither obor nor Player, so none of the five triggers may
		// react.
		GameObject rock = Obj ("rock", "enemy");
		foreach (GameObject target in new[] { s.enemy, s.fire, s.player, s.look, spot })
			Engine.Enter (rock, target);
		Assert.Equal (8, s.burning.hp);
		Assert.False (s.fire.GetComponent<ParticleSystem> ().enableEmission);
		Assert.False (s.hunt.buttonphone.activeSelf || s.hand.tombolGrab.activeSelf || scream.coverjerit.activeSelf || s.scare.jumpscare.isPlaying);
	}

	[Fact]
	public void Player_sets_off_the_scream_then_a_level_loads ()
	{
		foreach (bool stage1 in new[] { true, false }) {
			// Each round starts from a reset scene; the level must load only at 3 s, level 4 when
			// stage1 is set and 3 otherwise.
			Engine.Reset (3);
			cicha scream = Scream ();
			scream.stage1 = stage1;
			Engine.Frame ();
			Engine.Enter (Obj ("Player", "Player"), scream.gameObject);
			Assert.True (scream.coverjerit.activeSelf && scream.jerit.isPlaying);
			Engine.Run (2.9f);
			Assert.Empty (Engine.log.Where (l => l.StartsWith ("LoadLevel")));
			Engine.Run (0.1f);
			Assert.Equal ("LoadLevel " + (stage1 ? 4 : 3), Engine.log.Last ());
		}
	}

	[Fact]
	public void Creature_spawns_and_stalks_the_player_one_at_a_time ()
	{
		s.Step ();
		GameObject creature = Stage.Creatures ().Single ();
		// One creature spawns at (0, 0, -60); four seconds later it is still the only one and
		// stands 1.5 to 2.01 units from the player.
		Assert.Equal (new Vector3 (0, 0, -60), creature.transform.position);
		Engine.Run (4);
		Assert.Same (creature, Stage.Creatures ().Single ());
		Assert.InRange (Vector3.Distance (creature.transform.position, s.player.transform.position), 1.5f, 2.01f);
	}

	[Fact]
	public void Creature_in_sight_scares_then_the_level_reloads ()
	{
		StepUntilScared ();
		Engine.Frame ();
		Vector3 toCreature = (s.creature.transform.position - s.player.transform.position).normalized;
		// One frame after the scare the player faces the creature; the image then fades in, 0.2 to
		// 0.9 alpha at 1 s and full with the dead scare sound at 3 s, and level 0 loads by 6 s.
		Assert.True (Vector3.Dot (s.player.transform.forward, toCreature) > 0.99f);
		Engine.Run (1);
		Assert.InRange (Alpha, 0.2f, 0.9f);
		Engine.Run (2);
		Assert.True (s.scare.deadscare.isPlaying);
		Assert.Equal (1, Alpha);
		Engine.Run (3);
		Assert.Equal ("LoadLevel 0", Engine.log.Last (l => l.StartsWith ("LoadLevel")));
	}

	[Fact]
	public void Creature_leaving_after_the_lock_goes_and_lets_a_new_one_spawn ()
	{
		StepUntilScared ();
		GameObject creature = s.creature;
		// An exit right after the scare leaves the creature in place; one 0.7 s later destroys it,
		// the image fades over the next two frames and a new creature takes its place.
		Engine.Exit (s.look, creature);
		Assert.True (creature);
		Engine.Run (0.7f);
		float alpha = Alpha;
		Engine.Exit (s.look, creature);
		Assert.False (creature);
		Engine.Frame ();
		Engine.Frame ();
		Assert.True (Alpha < alpha);
		Assert.NotSame (creature, Stage.Creatures ().Single ());
	}

	[Fact]
	public void Airpush_flag_shows_a_cached_and_a_smart_wall_ad_once ()
	{
		s.Step ();
		// With the flag set, two steps must log a cached ad and then a smart wall ad, each once,
		// and clear the flag.
		ads.airpushads = true;
		s.Step ();
		s.Step ();
		Assert.Equal (new[] { "com.airpush.unity.UnityHelper.airShowCachedAd()", "com.airpush.unity.UnityHelper.airSmartWallAd()" },
			Engine.log.Where (l => l.StartsWith ("com.airpush")));
		Assert.False (ads.airpushads);
	}
}
