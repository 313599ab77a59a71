using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is one for the whole program, so the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the start's typed input on its scenes, the way a player would.
/// </summary>
static class Play
{
	/// <summary>
	/// A fresh run: nothing saved, time running, a fixed chance, the level loaded.
	/// </summary>
	public static void Start(string level)
	{
		Scenes.Register();
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		AudioListener.volume = 1;
		UnityEngine.Random.seed = 7;
		Engine.LoadLevel(level);
		loaded = Time.time;
	}

	static float loaded;

	/// <summary>
	/// Runs frames until this many seconds after the start's load.
	/// </summary>
	public static void Until(float seconds) => Do("wait " + (loaded + seconds - Time.time).ToString(CultureInfo.InvariantCulture));

	public static string Do(params string[] lines) => string.Concat(lines.Select(Commands.Run));

	public static string Show() => Commands.Run("show");

	/// <summary>
	/// The lines of the screen that start with this word, such as camera, text or image.
	/// </summary>
	public static string Lines(string kind) => string.Join("\n", Show().Split('\n').Where(line => line.StartsWith(kind + " ") || line.StartsWith(kind + ":")));

	public static void Click(string button) => Do("hover " + button, "press Fire1", "wait 0.05", "release Fire1", "wait 0.05");

	public static void Shoot() => Do("press Jump", "wait 0.05", "release Jump", "wait 0.05");

	/// <summary>
	/// Flies the ship out to the side, clear of all that comes in.
	/// </summary>
	public static void FlyClear() => Do("press LeftArrow", "wait 2.5", "release LeftArrow", "wait 0.05");

	public static T Script<T>(string name) where T : Component => (T)GameObject.Find(name).GetComponent(typeof(T));

	public static bool Alive(GameObject o) => Object.FindObjectsOfType(typeof(Transform)).Contains(o.transform);

	public static bool Any(string tag) => Object.FindObjectsOfType(typeof(Transform)).Any(t => ((Transform)t).gameObject.tag == tag);

	/// <summary>
	/// Puts a clone of a prefab of the Game scene ahead of the ship, dx to its side: an asteroid by
	/// its tag, or a can or crate.
	/// </summary>
	public static GameObject Launch(string tag, float dx, float z)
	{
		var x = GameObject.Find("Player").transform.position.x + dx;
		var prefabs = Script<SpawnPoint1>("SpawnPoint1").asteroids.Concat(Script<FuelSpawnPoint1>("FuelSpawnPoint1").fuelCan)
			.Concat(Script<AmmoSpawnPoint1>("AmmoSpawnPoint1").ammo);
		return (GameObject)Object.Instantiate(prefabs.First(p => p.tag == tag), new Vector3(x, 0, z), Quaternion.identity);
	}
}
