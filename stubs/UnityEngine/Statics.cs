// Stand-in for the Unity engine: input, time, chance, saved settings, sound volume and level loading.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Keys and buttons by name, held and let go of by the host (Engine.Press and Engine.Release).
	/// </summary>
	public static class Input
	{
		internal static HashSet<string> held = new HashSet<string>(), pressed = new HashSet<string>(), released = new HashSet<string>();

		public static bool GetKey(KeyCode key) => held.Contains(key.ToString());
		public static bool GetKeyUp(KeyCode key) => released.Contains(key.ToString());
		public static bool GetKeyDown(string name) => pressed.Contains(name);
		public static bool GetButton(string buttonName) => held.Contains(buttonName);
		public static bool GetButtonDown(string buttonName) => pressed.Contains(buttonName);
		public static bool GetButtonUp(string buttonName) => released.Contains(buttonName);
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		public static float time => (float)Engine.now;
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		public static int seed
		{
			set => random = new System.Random(value);
		}

		/// <summary>
		/// From min up to max, leaving max out.
		/// </summary>
		public static int Range(int min, int max) => random.Next(min, max);
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		/// <summary>
		/// The level is built at the start of the next frame.
		/// </summary>
		public static void LoadLevel(string name)
		{
			Engine.pendingLevel = name;
		}
	}

	/// <summary>
	/// Kept in memory for as long as the program runs.
	/// </summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key) => values.TryGetValue(key, out var value) && value is int number ? number : 0;
		public static string GetString(string key, string defaultValue = "") => values.TryGetValue(key, out var value) && value is string text ? text : defaultValue;
		public static void SetInt(string key, int value) => values[key] = value;
		public static void SetString(string key, string value) => values[key] = value;
		public static void DeleteAll() => values.Clear();
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}
}
