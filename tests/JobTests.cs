/*
 * Drives the game through the Play helpers one job at a time. Each test starts fresh with
 * Play.Start, which clears saved prefs and resets time scale, volume and the random seed. It then
 * feeds timed input through Do, Click, Shoot and FlyClear. It checks the Show screen lines, named
 * objects, script fields and saved prefs. Within a test the steps build on the state that earlier
 * steps left.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// One test a job of the game, numbered as the job table numbers them.
/// </summary>
public class JobTests
{
	[Fact]
	public void J01_MainMenuButtonsHoverAndClick()
	{
		Play.Start("MainMenu");
		Play.Do("wait 0.05", "hover PlayButton", "wait 0.05");
		Assert.NotNull(GameObject.Find("PlayButtonHover"));
		Assert.True(Play.Script<AudioSource>("PlayButtonSound").isPlaying);
		// Click is a hover, then a press and release of Fire1 with waits between, so each click
		// also runs frames; the camera line shows which menu view is live.
		Play.Click("OptionsButton");
		Assert.Equal("camera: OptionsCamera", Play.Lines("camera"));
		Play.Click("BackButtonOptions");
		Play.Click("CreditsButton");
		Assert.Equal("camera: CreditsCamera", Play.Lines("camera"));
		Play.Click("BackButtonCredits");
		Assert.Equal("camera: MainCamera", Play.Lines("camera"));
		// Leaving the menu through PlayButton makes the first line of Show name the Game scene.
		Play.Click("PlayButton");
		Assert.StartsWith("scene: Game\n", Play.Show());
	}

	[Fact]
	public void J02_InstructionPagesAndBackButtons()
	{
		Play.Start("MainMenu");
		Play.Click("OptionsButton");
		Play.Click("InstructionsButton");
		Assert.Equal("camera: InstructionsCamera", Play.Lines("camera"));
		// Each instruction page is entered from InstructionsCamera, and its own back button must
		// return there, so the loop checks three round trips from one starting view.
		foreach (var page in new[] { "Asteroids", "Fuel", "Ammo" }) {
			Play.Click(page + "Button");
			Assert.Equal("camera: " + page + "Camera", Play.Lines("camera"));
			Play.Click("BackButton" + page);
			Assert.Equal("camera: InstructionsCamera", Play.Lines("camera"));
		}
		// Backing out goes one level at a time: Instructions to Options, then Options to Main.
		Play.Click("BackButtonInstructions");
		Assert.Equal("camera: OptionsCamera", Play.Lines("camera"));
		Play.Click("BackButtonOptions");
		Assert.Equal("camera: MainCamera", Play.Lines("camera"));
	}

	[Fact]
	public void J03_SoundOnAndOff()
	{
		Play.Start("MainMenu");
		Play.Click("OptionsButton");
		// Each Mute click toggles the mode, and the button text, the listener volume and the saved
		// muteMode string must agree after every toggle.
		Play.Click("Mute");
		Assert.Equal("text Off: Off", Play.Lines("text"));
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal("Off", PlayerPrefs.GetString("muteMode"));
		Play.Click("Mute");
		Assert.Equal("text On: On", Play.Lines("text"));
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal("On", PlayerPrefs.GetString("muteMode"));
		// The third toggle leaves the mode Off again before the game starts.
		Play.Click("Mute");
		Play.Click("BackButtonOptions");
		// The menu left the volume at 0; it is turned up here so that only MuteCheck can turn it down.
		AudioListener.volume = 1;
		Play.Click("PlayButton");
		Assert.EndsWith("volume: 0\n", Play.Show());
		// Back in the menu, Mute shows and keeps the saved mode.
		Play.Do("press escape", "wait 0.05", "release escape");
		// Reopening Options after the quit must show Off, taken from the saved mode.
		Play.Click("PauseMenuQuit");
		Play.Click("OptionsButton");
		Assert.Equal("text Off: Off", Play.Lines("text"));
		Assert.Equal(0, AudioListener.volume);
	}

	[Fact]
	public void J04_MainMenuHighScore()
	{
		Play.Start("MainMenu");
		// The score is written after the load, so the menu must pick it up in a later frame rather
		// than only when it starts.
		PlayerPrefs.SetInt("finalSavedScore", 42);
		Play.Do("wait 0.05");
		Assert.Equal("text HighScoreText: Highscore : 42", Play.Lines("text"));
	}

	[Fact]
	public void J05_Flying()
	{
		Play.Start("Game");
		var ship = GameObject.Find("Player");
		Play.Do("press LeftArrow", "wait 0.5");
		Assert.Equal(-8, ship.rigidbody.velocity.x);
		Assert.True(ship.transform.position.x < -3);
		// After the release the ship must stop at once: its position one short wait later must not
		// change over the next half second.
		Play.Do("release LeftArrow", "wait 0.05");
		var stopped = ship.transform.position.x;
		Play.Do("wait 0.5");
		Assert.Equal(stopped, ship.transform.position.x);
		// Moving right must carry it more than 3 units past that stop, and releasing must zero the
		// velocity again.
		Play.Do("press RightArrow", "wait 0.5", "release RightArrow", "wait 0.05");
		Assert.True(ship.transform.position.x > stopped + 3);
		Assert.Equal(0, ship.rigidbody.velocity.x);
	}

	[Fact]
	public void J06_Shooting()
	{
		Play.Start("Game");
		// FlyClear moves the ship aside first, so nothing hits it while the bullet is watched.
		Play.FlyClear();
		Assert.False(Play.Script<AudioSource>("Gun").isPlaying);
		Play.Shoot();
		Assert.True(Play.Script<AudioSource>("Gun").isPlaying);
		Assert.Equal("14", Play.Script<GUIText>("AmmoText").text);
		// The bullet clone must move forward in z and be gone about three seconds later.
		var bullet = GameObject.Find("Bullet(Clone)");
		var z = bullet.transform.position.z;
		Play.Do("wait 0.1");
		Assert.True(bullet.transform.position.z > z);
		Play.Do("wait 3");
		Assert.False(Play.Alive(bullet));
	}

	[Fact]
	public void J07_AsteroidField()
	{
		Play.Start("Game");
		Play.FlyClear();
		var distance = Play.Script<Distance>("Distance");
		var sensor2 = Play.Script<Asteroid_controller>("Asteroid_controller").otherAsteroidSensor;
		// Every body present at the start is given a z of 99, so it counts as a known body and its
		// first move check passes, rather than being taken for a new spawn.
		var seen = Object.FindObjectsOfType(typeof(Rigidbody)).ToDictionary(b => ((Rigidbody)b).gameObject, b => 99f);
		var points = new HashSet<float>();
		while (distance.distance < 32) {
			// The controller reads the distance in Update, before this frame's count.
			var counted = distance.distance;
			Engine.Frame();
			// The second sensor must be active exactly in the frames whose starting distance was
			// 30, and in no other frame.
			Assert.Equal(counted == 30, sensor2.active);
			foreach (Rigidbody body in Object.FindObjectsOfType(typeof(Rigidbody)).Where(b => ((Rigidbody)b).gameObject.tag.EndsWith("Asteroid"))) {
				var at = body.transform.position;
				// A new asteroid must sit on one of seven lanes 2 apart and appear beyond z 58; a
				// known one must have moved toward the ship since the last frame.
				if (!seen.ContainsKey(body.gameObject)) {
					Assert.Contains(at.x, new float[] { -6, -4, -2, 0, 2, 4, 6 });
					Assert.True(at.z > 58);
					points.Add(at.x);
				} else
					Assert.True(at.z < seen[body.gameObject]);
				Assert.True(at.z > -12);
				seen[body.gameObject] = at.z;
			}
		}
		// All seven lanes must be used, and seen, which also holds the bodies present at the
		// start, must grow past 15, with more than 5 last seen behind z 0.
		Assert.Equal(7, points.Count);
		Assert.True(seen.Count > 15);
		Assert.True(seen.Count(s => s.Value < 0) > 5);
	}

	[Fact]
	public void J08_ShootingAsteroids()
	{
		Play.Start("Game");
		Play.FlyClear();
		var asteroid = Play.Launch("MediumAsteroid", 0, 30);
		Play.Shoot();
		Play.Shoot();
		Play.Shoot();
		Play.Do("wait 0.5");
		Assert.False(Play.Alive(asteroid));
		Assert.NotNull(GameObject.Find("Explosion(Clone)"));
		// The first explosion entry of the first ammo prefab's AmmoMover is the sensor; placing
		// one 5 units beside a large asteroid must destroy it without a shot.
		var sensorPrefab = ((AmmoMover)Play.Script<AmmoSpawnPoint1>("AmmoSpawnPoint1").ammo[0].GetComponent(typeof(AmmoMover))).ammoExplosion[0];
		var large = Play.Launch("LargeAsteroid", 0, 30);
		Play.Do("wait 0.1");
		Object.Instantiate(sensorPrefab, large.transform.position + new Vector3(5, 0, 0), Quaternion.identity);
		Play.Do("wait 0.1");
		Assert.False(Play.Alive(large));
		// Two seconds later every effect clone must have removed itself.
		Play.Do("wait 2");
		foreach (var effect in new[] { "Explosion(Clone)", "Particle(Clone)", "ExplosionSensor(Clone)" })
			Assert.Null(GameObject.Find(effect));
	}

	[Fact]
	public void J09_DeathByAsteroid()
	{
		Play.Start("Game");
		Play.FlyClear();
		// A large asteroid 8 ahead of the cleared ship hits it within a second: BoomGUI and
		// DeadMenu show, MenuLight appears and the Player is removed.
		Play.Launch("LargeAsteroid", 0, 8);
		Play.Do("wait 1");
		Assert.Equal("image: BoomGUI\nimage: DeadMenu", Play.Lines("image"));
		Assert.NotNull(GameObject.Find("MenuLight"));
		Assert.Null(GameObject.Find("Player"));
	}

	[Fact]
	public void J10_Fuel()
	{
		Play.Start("Game");
		// Fuel drains with time, reading 99% at 0.02 s and 97% at 1.9 s after the load. No can
		// exists at 1.9 s, but one does at 2.1 s.
		Play.Do("wait 0.02");
		Assert.Equal("99%", Play.Script<GUIText>("FuelText").text);
		Play.Do("wait 1.88");
		Assert.Equal("97%", Play.Script<GUIText>("FuelText").text);
		Assert.False(Play.Any("Fuel"));
		Play.Do("wait 0.2");
		Assert.True(Play.Any("Fuel"));
		Play.FlyClear();
		var fuel = Play.Script<FuelSystem>("Player");
		fuel.fuel = 50;
		var can = Play.Launch("Fuel", 0, 8);
		var before = fuel.fuel;
		// The variable before keeps the fuel from just ahead of the frame that takes the can, so
		// the pickup must add exactly 21 in that frame.
		while (Play.Alive(can)) {
			before = fuel.fuel;
			Engine.Frame();
		}
		Assert.Equal(before + 21, fuel.fuel);
		// Until waits the load time plus the given seconds, minus the current time. With a load at
		// 0 and the clock at 6, Until(16.9f) waits 10.9 s, so the next can must come between 16.9
		// and 17.1 s.
		Play.Until(16.9f);
		Assert.False(Play.Any("Fuel"));
		Play.Until(17.1f);
		Assert.True(Play.Any("Fuel"));
	}

	[Fact]
	public void J11_AmmoPickups()
	{
		Play.Start("Game");
		Play.Do("wait 0.1");
		Assert.True(Play.Any("Ammo"));
		Play.FlyClear();
		// Flying into a crate must lift the shown ammo to 20; shooting a crate instead must
		// destroy it and leave an explosion sensor.
		var crate = Play.Launch("Ammo", 0, 8);
		Play.Do("wait 1");
		Assert.False(Play.Alive(crate));
		Assert.Equal("20", Play.Script<GUIText>("AmmoText").text);
		crate = Play.Launch("Ammo", 0, 30);
		Play.Shoot();
		Play.Do("wait 0.5");
		Assert.False(Play.Alive(crate));
		Assert.NotNull(GameObject.Find("ExplosionSensor(Clone)"));
		// The next crate must appear between 24.9 and 25.1 s after the load.
		Play.Until(24.9f);
		Assert.False(Play.Any("Ammo"));
		Play.Until(25.1f);
		Assert.True(Play.Any("Ammo"));
	}

	[Fact]
	public void J12_Nuke()
	{
		Play.Start("Game");
		Play.FlyClear();
		Play.Do("wait 2");
		Assert.True(Play.Any("LargeAsteroid") || Play.Any("MediumAsteroid") || Play.Any("SmallAsteroid"));
		// Shooting a fuel can is a nuke. It removes the ship and the asteroid controller, ends the
		// image lines with NukedGUI and DeadMenu, and leaves no asteroid object five seconds
		// later.
		Play.Launch("Fuel", 0, 30);
		Play.Shoot();
		Play.Do("wait 1");
		Assert.EndsWith("image: NukedGUI\nimage: DeadMenu", Play.Lines("image"));
		Assert.Null(GameObject.Find("Player"));
		Assert.Null(GameObject.Find("Asteroid_controller"));
		Play.Do("wait 5");
		Assert.DoesNotContain("Asteroid", Play.Lines("object"));
	}

	[Fact]
	public void J13_Distance()
	{
		Play.Start("Game");
		// The distance reads 0 at 0.9 s and 1 at 1.1 s after the load.
		Play.Do("wait 0.9");
		Assert.Equal("Distance : 0", Play.Script<GUIText>("DistanceText").text);
		Play.Do("wait 0.2");
		Assert.Equal("Distance : 1", Play.Script<GUIText>("DistanceText").text);
		Play.FlyClear();
		// A crash freezes the distance at 4, which must still read 4 three seconds later and be
		// saved as finalScore.
		Play.Launch("LargeAsteroid", 0, 8);
		Play.Do("wait 1");
		Assert.Equal("Distance : 4", Play.Script<GUIText>("DistanceText").text);
		Play.Do("wait 3");
		Assert.Equal("Distance : 4", Play.Script<GUIText>("DistanceText").text);
		Assert.Equal(4, PlayerPrefs.GetInt("finalScore"));
	}

	[Fact]
	public void J14_Pause()
	{
		Play.Start("Game");
		// Pausing sets the time scale to 0, shows PauseScreen and MenuLight and removes
		// ThrusterSound; Resume must undo each of these.
		Play.Do("wait 0.5", "press escape", "wait 0.05", "release escape");
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("image: PauseScreen", Play.Lines("image"));
		Assert.NotNull(GameObject.Find("MenuLight"));
		Assert.Null(GameObject.Find("ThrusterSound"));
		Play.Click("PauseMenuResume");
		Assert.Equal(1, Time.timeScale);
		Assert.DoesNotContain("PauseScreen", Play.Lines("image"));
		Assert.Null(GameObject.Find("MenuLight"));
		Assert.NotNull(GameObject.Find("ThrusterSound"));
		var ship = GameObject.Find("Player");
		// Restart must replace the Player with a new object and keep the time scale at 1.
		Play.Do("press escape", "wait 0.05", "release escape");
		Play.Click("PauseMenuRestart");
		Assert.False(Play.Alive(ship));
		Assert.NotNull(GameObject.Find("Player"));
		Assert.Equal(1, Time.timeScale);
		Play.Do("press escape", "wait 0.05", "release escape");
		Play.Click("PauseMenuQuit");
		Assert.StartsWith("scene: MainMenu\n", Play.Show());
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void J15_GameOverMenu()
	{
		Play.Start("Game");
		Play.FlyClear();
		Play.Launch("LargeAsteroid", 0, 8);
		Play.Do("wait 1");
		// The 3 reached at death is saved as finalScore; Retry must copy it to finalSavedScore and
		// reset the shown distance.
		Assert.Equal(3, PlayerPrefs.GetInt("finalScore"));
		Play.Click("BoomRetry");
		Assert.Equal(3, PlayerPrefs.GetInt("finalSavedScore"));
		Assert.Equal("Distance : 0", Play.Script<GUIText>("DistanceText").text);
		Play.Launch("LargeAsteroid", 0, 8);
		Play.Do("wait 1");
		Play.Click("BoomQuit");
		Assert.StartsWith("scene: MainMenu\n", Play.Show());
		Assert.Equal("text HighScoreText: Highscore : 3", Play.Lines("text"));
	}

	[Fact]
	public void J16_SceneryAndWarnings()
	{
		Play.Start("Game");
		var blinks = 0;
		var shown = false;
		// Each change of the warning from hidden to shown counts as one blink, so 180 frames must
		// bring exactly 4 blinks and end hidden.
		for (int frame = 0; frame < 180; frame++) {
			Engine.Frame();
			if (GameObject.Find("IncomingAsteroids") != null && !shown)
				blinks++;
			shown = GameObject.Find("IncomingAsteroids") != null;
		}
		Assert.Equal(4, blinks);
		Assert.False(shown);
		// The background offset must equal Time.time times 0.05 on both axes, and the asteroid
		// layer Time.time times 0.1 on x, to three decimals.
		var background = Play.Script<Renderer>("ScrollBackground").material.mainTextureOffset;
		var asteroids = Play.Script<Renderer>("ScrollAsteroids").material.mainTextureOffset;
		Assert.Equal(Time.time * 0.05f, background.x, 3);
		Assert.Equal(Time.time * 0.05f, background.y, 3);
		Assert.Equal(Time.time * 0.1f, asteroids.x, 3);
		Play.FlyClear();
		// A small asteroid 3 to the side plays neither sound, a medium one plays only the medium
		// sound, and a large one 3.5 away plays the large sound.
		AudioSource medium = Play.Script<AudioSource>("PassBySoundMed"), large = Play.Script<AudioSource>("PassBySoundLar");
		Play.Launch("SmallAsteroid", 3, 10);
		Play.Do("wait 1");
		Assert.False(medium.isPlaying || large.isPlaying);
		Play.Launch("MediumAsteroid", -3, 10);
		Play.Do("wait 1");
		Assert.True(medium.isPlaying);
		Assert.False(large.isPlaying);
		Play.Launch("LargeAsteroid", 3.5f, 10);
		Play.Do("wait 1");
		Assert.True(large.isPlaying);
	}
}
