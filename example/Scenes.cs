// The game's scenes in the build list, each built as Unity's editor would have saved it: the
// objects, their scripts, and each public field set to the object of the same name.
using System.Linq;
using UnityEngine;

public static class Scenes
{
	public static void Register()
	{
		// Register runs again in each test; clearing keeps one entry per scene, and a scene's
		// place here is its build index.
		Host.scenes.Clear();
		// Each lambda runs on every load of its scene, after the old objects are cleared.
		Scene("Menu", () => Add<menu>("menu", "*playbtn *storebtn *settingsbtn *moregamesbtnmenu gameTitle"));
		Scene("Loading", () => Add<Loading>("Loading", ""));
		Scene("TruckSelection", () =>
		{
			// Range gives trucks/bus1 through trucks/bus5, children of trucks added just before.
			Add<SelectCar>("SelectCar", "trucks " + Range("trucks/bus{0}", 1, 5));
			Add<selectedBikeData>("selectedBikeData", "shareimg " + Range("lock{0}", 3, 5) + " sharetxt " + Range("truck{0}txt", 3, 5)
				+ " *homebtn *moregamesbtn *shareicon *sharebut *arrrowleft *arrrowright");
		});
		Scene("LEVELSELECTION", () => Add<Levelselection>("Levelselection", Range("lock{0}", 2, 10) + " levels " + Range("levels/level{0}", 1, 10) + " *homebtn *moregamesbtn *unlockall"));
		Scene("settingsnew", () => Add<settings>("settings", "*homebtn *moregamesbtn pagetitle ~soundbtn"));
		// No object is named unlock2, so Add leaves that field and it is set here.
		Scene("Store", () => Add<Store>("Store", "*homebtn *moregamesbtn *noads *unlockall *unlockall2").unlock2 = Last("unlockall2"));
		for (int n = 1; n <= 10; n++)
		{
			// A body local is new each pass, while n is shared and reads 11 after the loop, so
			// each lambda uses last.
			bool last = n == 10;
			Scene("LEVEL" + n, () =>
			{
				new GameObject("truck").AddComponent<JControlledCar>();
				if (last)
					Add<gameWin>("gamewin", "*homebtn *moregamesbtn !star1 !star2 !star3 Wintitle #scoretxt #totalscoretxt", false);
				else
					Add<Levelcomplete>("levelcomplete", "*homebtn *moregamesbtn *lcnextbtn !star1 !star2 !star3 leveltitle #scoretxt #totalscoretxt", false).nextbtn = Last("lcnextbtn");
				Add<levelfail>("levelfail", "*homebtn *moregamesbtn *replaybtn failtitle", false);
				Add<pausescreen>("pausescreen", "@retry @~mute @home @mgames @close @pausetitle", false);
			});
		}
	}

	/// <summary>
	/// Registration order gives the indices: Menu 0, Store 5, LEVEL1 6, LEVEL10 15.
	/// </summary>
	static void Scene(string name, System.Action build) => Host.scenes.Add((name, build));

	static string Range(string format, int first, int last) =>
		string.Join(" ", Enumerable.Range(first, last - first + 1).Select(i => string.Format(format, i)));

	/// <summary>
	/// Names such as homebtn repeat across panels; the latest is the one just added.
	/// </summary>
	static GameObject Last(string name) => Host.objects.FindLast(o => o.name == name);

	// An object with script T, then one object a word under it: *button (Onbtnclick), ~mute,
	// #TextMesh, @GUITexture, !inactive, and parent/name under an earlier one.
	static T Add<T>(string name, string words, bool active = true) where T : MonoBehaviour, new()
	{
		var root = new GameObject(name);
		var script = root.AddComponent<T>();
		foreach (var word in words.Split(' ', System.StringSplitOptions.RemoveEmptyEntries))
		{
			// Markers are cut from the front but found anywhere, so @~mute gets a GUITexture and a
			// mute script.
			var path = word.TrimStart('*', '~', '#', '@', '!').Split('/');
			var o = new GameObject(path[^1]);
			// A parent/name word needs its parent added earlier.
			o.transform.parent = path.Length > 1 ? Last(path[0]).transform : root.transform;
			if (word.Contains('*')) o.AddComponent<Onbtnclick>();
			if (word.Contains('~')) o.AddComponent<mute>();
			if (word.Contains('#')) o.AddComponent<TextMesh>();
			if (word.Contains('@')) o.AddComponent<GUITexture>();
			if (word.Contains('!')) o.SetActive(false);
		}
		// GameObject and TextMesh fields take the latest object named as the field, anywhere in
		// the scene so far.
		foreach (var field in typeof(T).GetFields())
		{
			var o = Last(field.Name);
			if (o != null && field.FieldType == typeof(GameObject)) field.SetValue(script, o);
			if (o != null && field.FieldType == typeof(TextMesh)) field.SetValue(script, o.GetComponent<TextMesh>());
		}
		// A ! child stays hidden when its panel is shown later.
		root.SetActive(active);
		return script;
	}
}
