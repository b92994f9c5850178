/*
 * Checks the egg collection: a found-egg counter, eggs placed on the stage and the collection
 * screen, all driven by PlayerPrefs keys named isistatus plus an index. Hidden builds numbered,
 * inactive objects to fill a component's lists, and Shown reads their active flags back as an
 * array for comparison. Keys are set before the first frame so that frame's setup sees them.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CollectionTests : EngineTest
{
	static List<GameObject> Hidden (string name, int count)
	{
		List<GameObject> list = Enumerable.Range (0, count).Select (i => Obj (name + i)).ToList ();
		list.ForEach (go => go.SetActive (false));
		return list;
	}

	static bool[] Shown (List<GameObject> list)
	{
		return list.Select (go => go.activeSelf).ToArray ();
	}

	[Fact]
	public void Total_counts_the_found_eggs ()
	{
		PlayerPrefs.SetInt ("isistatus0", 1);
		PlayerPrefs.SetInt ("isistatus5", 0);
		PlayerPrefs.SetInt ("isistatus40", 2);
		displaytotalendog total = Obj ("total").AddComponent<displaytotalendog> ();
		total.totalendog = Obj ("text").AddComponent<Text> ();
		Engine.Frame ();
		Assert.Equal ("2/30", total.totalendog.text);
	}

	[Fact]
	public void Found_egg_leaves_the_stage ()
	{
		PlayerPrefs.SetInt ("isistatus3", 1);
		GameObject found = Obj ("egg 3"), hidden = Obj ("egg 4");
		found.AddComponent<eggbehavior> ();
		hidden.AddComponent<eggbehavior> ().nomor = 4;
		Engine.Frame ();
		// Comparing with null uses Unity's equality, which is true for a destroyed object; the
		// unfound egg 4 must still exist.
		Assert.True (found == null);
		Assert.True (hidden);
	}

	[Fact]
	public void Opening_an_egg_shows_its_item_then_the_collection ()
	{
		PlayerPrefs.SetInt ("isistatus0", 1);
		PlayerPrefs.SetInt ("isistatus30", 1);
		PlayerPrefs.SetInt ("isistatus31", 2);
		endog collection = Obj ("collection").AddComponent<endog> ();
		collection.tipetema = 1;
		collection.questionmark = Obj ("question mark");
		collection.listendog = Hidden ("piece", 7);
		collection.listcollection = Hidden ("egg", 3);
		collection.listcollectionisi = Hidden ("item", 3);
		collection.listtampil = Hidden ("shown item", 3);
		Engine.Frame ();
		// With tipetema 1 the three slots follow keys 30 to 32: status 1 shows the egg, status 2
		// shows its item, and the unset key 32 shows neither; key 0 being 1 has no effect here.
		Assert.Equal (new[] { true, false, false }, Shown (collection.listcollection));
		Assert.Equal (new[] { false, true, false }, Shown (collection.listcollectionisi));
		// Clicking slot 2 stores status 2 in key 32, shows all seven pieces and hides the question
		// mark and egg 0.
		collection.endogclicked (2);
		Assert.Equal (2, PlayerPrefs.GetInt ("isistatus32"));
		Assert.All (collection.listendog, go => Assert.True (go.activeSelf));
		Assert.False (collection.questionmark.activeSelf || collection.listcollection[0].activeSelf);
		// Removing piece 0 leaves the item hidden; it appears once piece 6 is removed.
		collection.removeendog (0);
		Assert.False (collection.listtampil[2].activeSelf);
		collection.removeendog (6);
		Assert.True (collection.listtampil[2].activeSelf);
		// Closing the shown item reveals slot 2's item in the collection, next to slot 1's.
		collection.tampilclicked ();
		Assert.Equal (new[] { false, false, false }, Shown (collection.listtampil));
		Assert.Equal (new[] { false, true, true }, Shown (collection.listcollectionisi));
		collection.collectionisiclicked (1);
		Assert.Equal (new[] { false, true, false }, Shown (collection.listtampil));
		Assert.False (collection.listcollectionisi[1].activeSelf);
	}
}
