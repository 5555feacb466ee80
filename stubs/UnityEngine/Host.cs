// The host side of the engine stand-in, which Unity itself runs: the build list of scenes, scene
// loads, frames and taps.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		// Each scene is a name and the method that creates its objects.
		public static readonly List<(string name, Action build)> scenes = new List<(string name, Action build)>();
		// The objects of the loaded scene.
		public static readonly List<GameObject> objects = new List<GameObject>();

		public static void Load(string name)
		{
			Application.LoadLevel(name);
			Run(null);
		}

		// Taps an active object at its centre: it gets OnMouseDown, and the frame runs with the button down.
		public static void Tap(GameObject target) => Run(target);

		// Activates the inactive object of that name; false when there is none.
		public static bool Show(string name)
		{
			var o = objects.Find(x => x.name == name && !x.activeSelf);
			o?.SetActive(true);
			Run(null);
			return o != null;
		}

		public static string Prefs() => string.Join("\n", PlayerPrefs.saved.Select(p => p.Key + " " + p.Value));

		// Runs a frame, then frames until no load is pending.
		static void Run(GameObject tap)
		{
			Frame(0, tap);
			while (Application.pending >= 0)
				Frame(0);
		}

		public static void Frame(float seconds, GameObject tap = null)
		{
			if (Application.pending >= 0)
			{
				objects.Clear();
				Application.loadedLevel = Application.pending;
				Application.pending = -1;
				scenes[Application.loadedLevel].build();
			}
			Time.deltaTime = seconds * Time.timeScale;
			Input.tapped = tap;
			if (tap != null)
			{
				var r = tap.guiTexture?.GetScreenRect();
				Input.mousePosition = r is Rect s ? new Vector3(s.x + s.width / 2, s.y + s.height / 2, 0) : tap.transform.position;
				tap.SendMessage("OnMouseDown");
			}
			foreach (var script in Scripts())
			{
				if (!script.started)
				{
					script.started = true;
					Call(script, "Start");
				}
			}
			foreach (var script in Scripts())
			{
				if (script.started)
					Call(script, "Update");
			}
			Input.tapped = null;
		}

		// The scripts of active objects, each checked as it is reached.
		static IEnumerable<MonoBehaviour> Scripts() =>
			objects.ToArray().SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(s => s.gameObject.activeInHierarchy);

		internal static void Call(object target, string method) =>
			target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)
				?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null);
	}
}
