// Plays Unity's part for the game's scripts: loads the first scene, then takes one command a line
// from standard input until it ends, and prints the loaded scene after each.
using System;
using System.Globalization;
using UnityEngine;

Scenes.Register();
Host.Load("Menu");
Console.WriteLine("scene: " + Application.loadedLevelName);
string line;
while ((line = Console.ReadLine()) != null)
{
	var words = line.Trim().Split(' ', 2);
	var arg = words.Length > 1 ? words[1].Trim() : "";
	switch (words[0])
	{
		case "tap":
			var target = GameObject.Find(arg);
			if (target == null)
				Console.WriteLine("no active object " + arg);
			else
				Host.Tap(target);
			break;
		case "wait":
			Host.Frame(float.Parse(arg, CultureInfo.InvariantCulture));
			break;
		case "show":
			if (!Host.Show(arg))
				Console.WriteLine("no inactive object " + arg);
			break;
		case "look":
			foreach (var o in Host.objects)
			{
				if (o.activeInHierarchy)
					Console.WriteLine(o.name + " " + o.transform.localPosition + (o.GetComponent<TextMesh>() is TextMesh t ? " " + t.text : ""));
			}
			break;
		case "prefs":
			Console.WriteLine(Host.Prefs());
			break;
		default:
			Console.WriteLine("commands: tap NAME, wait SECONDS, show NAME, look, prefs");
			break;
	}
	Console.WriteLine("scene: " + Application.loadedLevelName);
}
