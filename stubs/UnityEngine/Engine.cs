// Stand-in for the Unity engine's static services that the game calls: saved preferences, scene
// loading, logging, input, physics, screen, time and audio.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	// Kept in memory while the program runs.
	public static class PlayerPrefs
	{
		internal static readonly SortedDictionary<string, object> saved = new SortedDictionary<string, object>();

		public static bool HasKey(string key) => saved.ContainsKey(key);
		public static int GetInt(string key) => saved.TryGetValue(key, out var v) && v is int i ? i : 0;
		public static void SetInt(string key, int value) => saved[key] = value;
		public static string GetString(string key) => saved.TryGetValue(key, out var v) && v is string s ? s : "";
		public static void SetString(string key, string value) => saved[key] = value;
		public static void DeleteAll() => saved.Clear();
	}

	// A load takes effect at the start of the next frame, so the lines after LoadLevel still run.
	public static class Application
	{
		internal static int pending = -1;

		public static int loadedLevel { get; internal set; } = -1;
		public static string loadedLevelName => Host.scenes[loadedLevel].name;

		public static void LoadLevel(int index) => pending = index;

		// Scene names match ignoring case, as in Unity.
		public static void LoadLevel(string name)
		{
			int index = Host.scenes.FindIndex(s => string.Equals(s.name, name, StringComparison.OrdinalIgnoreCase));
			if (index < 0)
				Debug.Log("error: scene '" + name + "' is not in the build list");
			else
				LoadLevel(index);
		}
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Input
	{
		internal static GameObject tapped;

		public static Vector3 mousePosition { get; internal set; }

		// True only in the frame of a tap.
		public static bool GetMouseButtonDown(int button) => button == 0 && tapped != null;
	}

	public class Camera
	{
		public static Camera main { get; } = new Camera();

		public Ray ScreenPointToRay(Vector3 position) => new Ray();
	}

	// There is no 3D world: the ray hits the object that was tapped, if any.
	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit { transform = Input.tapped?.transform };
			return Input.tapped != null;
		}
	}

	public static class Screen
	{
		public static int width => 1280;
		public static int height => 720;
	}

	public static class Time
	{
		public static float timeScale { get; set; } = 1;
		public static float deltaTime { get; internal set; }
	}

	public static class AudioListener
	{
		public static float volume { get; set; } = 1;
	}
}
