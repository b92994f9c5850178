/*
 * Covers the scene scripts: a following camera, option cleanup, a display frame lookup, F9
 * screenshots, car lights and two dialogue scripts. Each test builds objects with Obj, wires
 * public fields by hand, then steps the Engine and asserts on transforms, active flags, files or
 * the count of logged ads. The screenshot test moves the working directory to a new temporary
 * folder and restores it in finally, so the written files start in an empty folder and later tests
 * see the old directory.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SceneTests : EngineTest
{
	[Fact]
	public void Camera_ends_behind_and_above_its_target_looking_at_it ()
	{
		CameraFollow follow = Obj ("camera").AddComponent<CameraFollow> ();
		follow.target = Obj ("car").transform;
		// Yaw 90 turns the target's forward to +x, so the expected offset (-10, 5, 0) is 10 units
		// behind it and 5 above, with the camera looking back along that offset.
		follow.target.position = new Vector3 (5, 0, 5);
		follow.target.rotation = Quaternion.Euler (0, 90, 0);
		Engine.Run (5);
		Vector3 offset = follow.transform.position - follow.target.position;
		Assert.True ((offset - new Vector3 (-10, 5, 0)).magnitude < 0.01f);
		Assert.True (Vector3.Dot (follow.transform.forward, -offset.normalized) > 0.999f);
		// With no target the camera must stay where it is put.
		follow.target = null;
		follow.transform.position = Vector3.zero;
		Engine.Frame ();
		Assert.Equal (Vector3.zero, follow.transform.position);
	}

	[Fact]
	public void Cleanup_destroys_the_hidden_options_of_every_car ()
	{
		GameObject[] shown = { Obj ("wheels"), Obj ("spoiler") }, hidden = { Obj ("roof"), Obj ("bumper") };
		for (int i = 0; i < 2; i++) {
			hidden[i].SetActive (false);
			// Each car lists one active and one inactive option; only the inactive ones may be
			// destroyed.
			Obj ("car").AddComponent<OptionsDisplay> ().options.AddRange (new[] { shown[i], hidden[i] });
		}
		Obj ("cleaner").AddComponent<CleanUpAll> ().CleanupScene ();
		Assert.All (shown, go => Assert.True (go));
		Assert.All (hidden, go => Assert.False (go));
	}

	[Fact]
	public void Display_frame_finds_the_selected_object_on_its_own_object ()
	{
		GameObject display = Obj ("display");
		DisplaySelectedObject selected = display.AddComponent<DisplaySelectedObject> ();
		Assert.Same (selected, display.AddComponent<DisplayFrame> ().displaySelectdObjects);
		// On a separate inactive object the hand-set reference becomes null once the object
		// activates, as no DisplaySelectedObject is on it.
		GameObject bare = Obj ("frame");
		bare.SetActive (false);
		DisplayFrame frame = bare.AddComponent<DisplayFrame> ();
		frame.displaySelectdObjects = selected;
		bare.SetActive (true);
		Assert.Null (frame.displaySelectdObjects);
	}

	[Fact]
	public void F9_writes_the_next_free_screenshot ()
	{
		string was = Directory.GetCurrentDirectory ();
		Directory.SetCurrentDirectory (Directory.CreateTempSubdirectory ().FullName);
		try {
			// With screenshot2.png already present, the two presses must write 1 and 3 and leave
			// 2's content untouched.
			File.WriteAllText ("screenshot2.png", "kept");
			Obj ("camera").AddComponent<TakeScreenshot> ();
			Engine.Press ("f9");
			Engine.Run (0.1f);
			Engine.Press ("f9");
			Engine.Frame ();
			Assert.Equal (new[] { "screenshot1.png", "screenshot2.png", "screenshot3.png" }, Directory.GetFiles (".").Select (Path.GetFileName).OrderBy (f => f));
			Assert.Equal ("kept", File.ReadAllText ("screenshot2.png"));
		} finally {
			Directory.SetCurrentDirectory (was);
		}
	}

	[Fact]
	public void Car_light_toggles_with_Q_or_with_T_for_the_interior ()
	{
		GameObject car = Obj ("car");
		Light light = car.AddComponent<Light> ();
		car_light_control control = car.AddComponent<car_light_control> ();
		Engine.Frame ();
		foreach (string key in new[] { "t", "q" }) {
			Engine.Press (key);
			Engine.Frame ();
		}
		Assert.True (light.enabled);
		// After T then Q the light is on; with the interior flag set, Q then T must leave it off.
		control.interior_light_bool = true;
		foreach (string key in new[] { "q", "t" }) {
			Engine.Press (key);
			Engine.Frame ();
		}
		Assert.False (light.enabled);
	}

	[Fact]
	public void Dialogue_line_comes_from_the_bad_guys_with_an_ad_every_fourth_call ()
	{
		dialog talk = Obj ("dialog").AddComponent<dialog> ();
		talk.scrip = Obj ("text").AddComponent<Text> ();
		talk.badguys.AddRange (new[] { "run", "hide" });
		Engine.Frame ();
		// The first frame already sets a line and shows one ad; two more calls show none and the
		// third shows the second, so ads fall on calls 1 and 4.
		Assert.Contains (talk.scrip.text, talk.badguys);
		Assert.Equal (1, Ads);
		talk.texttampil ();
		talk.texttampil ();
		Assert.Equal (1, Ads);
		talk.texttampil ();
		Assert.Equal (2, Ads);
	}

	[Fact]
	public void Dialogue_scene_shows_one_background_and_one_character_at_a_time ()
	{
		gamescript scene = Obj ("scene").AddComponent<gamescript> ();
		scene.chat = Obj ("chat").AddComponent<Text> ();
		scene.name = Obj ("name").AddComponent<Text> ();
		scene.cover = Obj ("cover");
		scene.bglist.AddRange (new[] { Obj ("bg0"), Obj ("bg1"), Obj ("bg2") });
		scene.manlist.AddRange (new[] { Obj ("man0"), Obj ("man1"), Obj ("man2") });
		scene.charlist.AddRange (new[] { "hello", "bye" });
		scene.namelist.AddRange (new[] { "Ann", "Bob" });
		Engine.Frame ();
		for (int call = 1; call <= 9; call++) {
			Assert.Single (scene.bglist, go => go.activeSelf);
			Assert.Single (scene.manlist, go => go.activeSelf);
			Assert.Contains (scene.chat.text, scene.charlist);
			Assert.Contains (scene.name.text, scene.namelist);
			// The counter equals the displays done so far, counting the first frame's, so call / 3
			// expects no ad at calls 1 and 2, one at 3 to 5 and three at 9.
			Assert.Equal (call / 3, Ads);
			scene.displayimage ();
		}
		scene.coverclose ();
		Assert.False (scene.cover.activeSelf);
	}
}
