/*
 * Checks the edge rules the jobs rest on: when a click counts, how health, fuel and ammo meet
 * their limits, and how many hits each size takes. It also checks where pickups spawn, how the
 * high score is kept and what pause stops. Each test begins with Play.Start; some reload a level
 * midway without clearing prefs, so later steps see the saved scores.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules that the jobs rest on, where a fault could hide.
/// </summary>
public class RuleTests
{
	[Fact]
	public void ClickOnlyOnReleaseWhileHovering()
	{
		Play.Start("MainMenu");
		// A press over a button followed by a release after the pointer leaves it, shown as a
		// hover with no name, must not click, either in the menu or on the pause menu's Resume.
		Play.Do("wait 0.05", "hover OptionsButton", "press Fire1", "wait 0.05", "hover", "release Fire1", "wait 0.05");
		Assert.Equal("camera: MainCamera", Play.Lines("camera"));
		Play.Start("Game");
		Play.Do("press escape", "wait 0.05", "release escape");
		Play.Do("hover PauseMenuResume", "press Fire1", "wait 0.05", "hover", "release Fire1", "wait 0.05");
		Assert.Equal(0, Time.timeScale);
		// Mute counts a release anywhere once the press began over it.
		Play.Start("MainMenu");
		Play.Click("OptionsButton");
		Play.Do("hover Mute", "press Fire1", "wait 0.05", "hover", "release Fire1", "wait 0.05");
		Assert.Equal("Off", PlayerPrefs.GetString("muteMode"));
	}

	[Fact]
	public void DamageByAsteroidSize()
	{
		Play.Start("Game");
		Play.FlyClear();
		var health = Play.Script<Health>("Player");
		// A medium hit must take health to 1 and show Bar1 and the low health text; a small hit
		// then takes it to 0 and ends the run.
		Play.Launch("MediumAsteroid", 0, 8);
		Play.Do("wait 1");
		Assert.Equal(1, health.playerHealth);
		Assert.Equal("image: Bar1", Play.Lines("image"));
		Assert.Contains("text LowHealthText: Low health", Play.Lines("text"));
		Play.Launch("SmallAsteroid", 0, 8);
		Play.Do("wait 1");
		Assert.Equal(0, health.playerHealth);
		Assert.Equal("image: BoomGUI\nimage: DeadMenu", Play.Lines("image"));
	}

	[Fact]
	public void FuelClampAndBurnout()
	{
		Play.Start("Game");
		Play.FlyClear();
		var fuel = Play.Script<FuelSystem>("Player");
		// At 90, a can's gain of 21 would reach 111, so the fuel must be clamped to 100.
		fuel.fuel = 90;
		var can = Play.Launch("Fuel", 0, 8);
		while (Play.Alive(can))
			Engine.Frame();
		Assert.Equal(100, fuel.fuel);
		// From 1 fuel the ship burns out within a second: 0% shows, BurnoutGUI ends the run and
		// the Player is removed.
		fuel.fuel = 1;
		Play.Do("wait 1");
		Assert.Equal("0%", Play.Script<GUIText>("FuelText").text);
		Assert.EndsWith("image: BurnoutGUI\nimage: DeadMenu", Play.Lines("image"));
		Assert.Null(GameObject.Find("Player"));
	}

	[Fact]
	public void AmmoWarningsAtFiveAndZero()
	{
		Play.Start("Game");
		Play.FlyClear();
		for (int shot = 0; shot < 9; shot++)
			Play.Shoot();
		// Nine shots leave 6 with no ammo warning; the tenth reaches 5 and shows low ammo, and
		// five more reach 0 and swap it for no ammo.
		Assert.Equal("6", Play.Script<GUIText>("AmmoText").text);
		Assert.DoesNotContain("Ammo", Play.Lines("text").Replace("text AmmoText", ""));
		Play.Shoot();
		Assert.Contains("text LowAmmoText: Low ammo", Play.Lines("text"));
		for (int shot = 0; shot < 5; shot++)
			Play.Shoot();
		Assert.Contains("text NoAmmoText: No ammo", Play.Lines("text"));
		Assert.DoesNotContain("LowAmmoText", Play.Lines("text"));
		// A shot at 0 ammo must add no bullet and leave the count at 0.
		var bullets = Play.Lines("object").Split('\n').Count(line => line.Contains(" Bullet "));
		Play.Shoot();
		Assert.True(Play.Lines("object").Split('\n').Count(line => line.Contains(" Bullet ")) <= bullets);
		Assert.Equal("0", Play.Script<GUIText>("AmmoText").text);
	}

	[Fact]
	public void HitsThatEachAsteroidSizeTakes()
	{
		foreach (var (size, hits) in new[] { ("SmallAsteroid", 2), ("MediumAsteroid", 3), ("LargeAsteroid", 5) }) {
			Play.Start("Game");
			Play.FlyClear();
			var asteroid = Play.Launch(size, 0, 50);
			// Each size takes one shot fewer than its hit count and must survive, then one more
			// and must be gone.
			for (int shot = 1; shot < hits; shot++)
				Play.Shoot();
			Play.Do("wait 1.2");
			Assert.True(Play.Alive(asteroid), size);
			Play.Shoot();
			Play.Do("wait 1.2");
			Assert.False(Play.Alive(asteroid), size);
		}
	}

	[Fact]
	public void FuelAndAmmoSpawnersReachEveryPoint()
	{
		Play.Start("Game");
		var fuel = Play.Script<FuelSpawner>("FuelSpawner");
		var ammo = Play.Script<AmmoSpawner>("AmmoSpawner");
		for (int pick = 0; pick < 40; pick++) {
			// What the spawners' InvokeRepeating calls, without waiting 15 and 25 s for it.
			fuel.RandomSpawn();
			ammo.RandomSpawn();
			Engine.Frame();
		}
		var spawned = Object.FindObjectsOfType(typeof(Rigidbody)).Select(b => ((Rigidbody)b).gameObject)
			.Where(o => o.tag == "Fuel" || o.tag == "Ammo").Select(o => o.tag + " " + o.transform.position.x).Distinct();
		// Ordinal order sorts the minus sign before digits, so Ammo -1, -3 and -5 come before Ammo
		// 1.
		Assert.Equal(new[] { "Ammo -1", "Ammo -3", "Ammo -5", "Ammo 1", "Ammo 3", "Ammo 5", "Fuel -4", "Fuel 0", "Fuel 4" }, spawned.OrderBy(s => s, System.StringComparer.Ordinal));
	}

	[Fact]
	public void HighScoreComparisons()
	{
		Play.Start("MainMenu");
		PlayerPrefs.SetInt("finalSavedScore", 42);
		PlayerPrefs.SetInt("finalScore", 50);
		// The menu shows the larger of finalScore and finalSavedScore: 50 beats 42, and a later 10
		// leaves 50.
		Engine.LoadLevel("MainMenu");
		Play.Do("wait 0.05");
		Assert.Equal("text HighScoreText: Highscore : 50", Play.Lines("text"));
		PlayerPrefs.SetInt("finalScore", 10);
		Engine.LoadLevel("MainMenu");
		Play.Do("wait 0.05");
		Assert.Equal("text HighScoreText: Highscore : 50", Play.Lines("text"));

		// In the game the high score starts from the saved 3 and must show 4 once the run has gone
		// past it.
		PlayerPrefs.SetInt("finalSavedScore", 3);
		Engine.LoadLevel("Game");
		Play.FlyClear();
		Assert.Equal("Highscore : 3", Play.Script<GUIText>("HighScoreText").text);
		Play.Do("wait 2");
		Assert.Equal("Highscore : 4", Play.Script<GUIText>("HighScoreText").text);
		Play.Launch("LargeAsteroid", 0, 8);
		Play.Do("wait 1");
		var best = PlayerPrefs.GetInt("finalScore");
		Play.Click("BoomRetry");
		Assert.Equal(best, PlayerPrefs.GetInt("finalSavedScore"));
		Play.Launch("LargeAsteroid", 0, 8);
		Play.Do("wait 1");
		Play.Click("BoomRetry");
		// A second Retry must reset finalScore to 0 and keep the saved best unchanged.
		Assert.Equal(0, PlayerPrefs.GetInt("finalScore"));
		Assert.Equal(best, PlayerPrefs.GetInt("finalSavedScore"));
	}

	[Fact]
	public void PauseStopsTimeAndResumeGivesItBack()
	{
		Play.Start("Game");
		Play.FlyClear();
		Play.Do("press escape", "wait 0.05", "release escape");
		var paused = Play.Show();
		// While paused, a shot and two seconds of waiting must leave the screen unchanged; after
		// Resume the distance grows again.
		Play.Do("press Jump", "wait 0.05", "release Jump", "wait 2");
		Assert.Equal(paused, Play.Show());
		Play.Click("PauseMenuResume");
		var distance = Play.Script<Distance>("Distance").distance;
		Play.Do("wait 1.1");
		Assert.True(Play.Script<Distance>("Distance").distance > distance);
	}
}
