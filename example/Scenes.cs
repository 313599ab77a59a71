// The start's scenes: MainMenu and Game built in code from the scripts, as a scene file would hold
// them. There is no art: texts, images, sounds and lights are plain objects.
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Only registers the builders; nothing is built until Engine.LoadLevel calls one by name, and
	/// Program loads MainMenu under this exact name.
	/// </summary>
	public static void Register()
	{
		Engine.RegisterScene("MainMenu", MainMenu);
		Engine.RegisterScene("Game", Game);
	}

	static void MainMenu()
	{
		// Seven pages, each a camera tagged MainCamera; only main starts active, so Camera.main,
		// the first active camera so tagged, is the main page at the start.
		GameObject main = Page("MainCamera", true), options = Page("OptionsCamera"), credits = Page("CreditsCamera"),
			instructions = Page("InstructionsCamera"), asteroids = Page("AsteroidsCamera"), fuel = Page("FuelCamera"), ammo = Page("AmmoCamera");
		// Button names its object after the script type, for example PlayButton; the tag set here
		// is separate from that name, which hover commands use.
		Button<PlayButton>(main).gameObject.tag = "PlayButton";
		Button<OptionsButton>(main).gameObject.tag = "OptionsButton";
		Button<CreditsButton>(main).gameObject.tag = "CreditsButton";
		// The high-score text is a 3D text under the main page, so it is active only while that
		// page is.
		Make("CollectHighScore").AddComponent<CollectHighScore>().highScoreText = Add<TextMesh>("HighScoreText", main);

		var mute = Make("Mute", options).AddComponent<Mute>();
		// The On and Off texts are children of Mute, which is under the options page; Mute gets
		// their objects rather than the TextMesh components.
		mute.onText = Text3D("On", "On", mute.gameObject).gameObject;
		mute.offText = Text3D("Off", "Off", mute.gameObject).gameObject;

		// Each button is made under the page it belongs to, so hover can find only the buttons of
		// the page that is active.
		var clicks = Make("ButtonClickCheck").AddComponent<ButtonClickCheck>();
		clicks.mainCamera = main;
		clicks.optionsCamera = options;
		clicks.creditsCamera = credits;
		clicks.instructionsCamera = instructions;
		clicks.asteroidsCamera = asteroids;
		clicks.fuelCamera = fuel;
		clicks.ammoCamera = ammo;
		clicks.instructionsScript = Button<InstructionsButton>(options);
		clicks.asteroidsButtonScript = Button<AsteroidsButton>(instructions);
		clicks.fuelButtoncript = Button<FuelButton>(instructions);
		clicks.ammoButtonScript = Button<AmmoButton>(instructions);

		// Each page except main gets its own back button, made under that page.
		var back = Make("BackButtonClickCheck").AddComponent<BackButtonClickCheck>();
		back.mainCamera = main;
		back.optionsCamera = options;
		back.instructionsCamera = instructions;
		back.asteroidCamera = asteroids;
		back.fuelCamera = fuel;
		back.ammoCamera = ammo;
		back.backButtonOptions = Button<BackButtonOptions>(options);
		back.backButtonCredits = Button<BackButtonCredits>(credits);
		back.backButtonInstructions = Button<BackButtonInstructions>(instructions);
		back.backButtonAsteroids = Button<BackButtonAsteroids>(asteroids);
		back.backButtonFuel = Button<BackButtonFuel>(fuel);
		back.backButtonAmmo = Button<BackButtonAmmo>(ammo);
	}

	/// <summary>
	/// The ship sits at the origin; asteroids, cans and crates come from z 60 towards -z.
	/// </summary>
	static void Game()
	{
		// Engine.Prefab takes each prefab out of the running scene, so it never updates or
		// collides and serves only as a source for Instantiate; scripts added after that call
		// still land on it, as it is the same object.
		var particle = Prefab("Particle");
		particle.AddComponent<ParticleRemover>();
		var explosion = Prefab("Explosion");
		explosion.AddComponent<ExplosionRemover>();
		// Prefab's second argument sets the tag; prefabs given none stay Untagged.
		var explosionSensor = Prefab("ExplosionSensor", "ExplosionSensor");
		explosionSensor.AddComponent<ExplosionSensorRemover>();
		Box(explosionSensor, Cube(12), true);
		var nukeExplosion = Prefab("NukeExplosion");
		nukeExplosion.AddComponent<NukeExplosionMover>();
		nukeExplosion.AddComponent<NukeRemover>();
		var nuker = Prefab("Nuker", "Nuker!!");
		nuker.AddComponent<NukerPosition>();
		nuker.AddComponent<NukeRemover>();
		nuker.AddComponent<Rigidbody>();
		Box(nuker, new Vector3(200, 40, 200), true);

		var bullet = Prefab("Bullet", "Bullet");
		bullet.AddComponent<Rigidbody>();
		Box(bullet, new Vector3(0.5f, 0.5f, 1), true);
		var bulletScript = bullet.AddComponent<Bullet>();
		bulletScript.bulletExplosion = new[] { particle };
		bulletScript.bulletMoveSpeed = 40;

		var can = Prefab("FuelCan", "Fuel");
		can.AddComponent<Rigidbody>();
		Box(can, Cube(1.5f), false);
		var fuelMover = can.AddComponent<FuelMover>();
		fuelMover.fuelMoveSpeed = -10;
		fuelMover.nukeExplosion = new[] { nukeExplosion };
		fuelMover.nuker = new[] { nuker };
		fuelMover.explosion = new[] { particle };
		can.AddComponent<FuelRotation>();

		var crate = Prefab("AmmoCrate", "Ammo");
		crate.AddComponent<Rigidbody>();
		Box(crate, Cube(1.5f), false);
		var ammoMover = crate.AddComponent<AmmoMover>();
		ammoMover.ammoMoveSpeed = -10;
		ammoMover.ammoExplosion = new[] { explosionSensor };
		ammoMover.explosion = new[] { particle };
		crate.AddComponent<AmmoRotation>();

		// Asteroid receives the box edge and asteroidMoveSpeed: small 1.5 and -15, medium 2.5 and
		// -12.5, large 3.5 and -10; two small, two medium and three large.
		GameObject[] asteroids = {
			Asteroid<Small, Asteroid_script1>(1.5f, -15, explosion), Asteroid<Small, Asteroid_script2>(1.5f, -15, explosion),
			Asteroid<Medium, Asteroid_script3>(2.5f, -12.5f, explosion), Asteroid<Medium, Asteroid_script4>(2.5f, -12.5f, explosion),
			Asteroid<Large, Asteroid_script5>(3.5f, -10, explosion), Asteroid<Large, Asteroid_script6>(3.5f, -10, explosion),
			Asteroid<Large, Asteroid_script7>(3.5f, -10, explosion)
		};

		// The ship is a live object at the origin; its box is solid, as are those of the cans,
		// crates and asteroids, so touching one sends OnCollisionEnter, not OnTriggerEnter.
		var ship = Make("Player");
		ship.tag = "Fighter";
		ship.AddComponent<Rigidbody>();
		Box(ship, new Vector3(2, 1, 2), false);
		var player = ship.AddComponent<Player>();
		player.playerLeftSpeed = -8;
		player.playerRightSpeed = 8;
		var health = ship.AddComponent<Health>();
		var fuelSystem = ship.AddComponent<FuelSystem>();
		// The gun is a child 1.5 ahead of the ship along z, so it moves with the ship.
		var gunObject = Make("Gun", ship, 0, 0, 1.5f);
		gunObject.tag = "Gun";
		gunObject.AddComponent<AudioSource>();
		var gun = gunObject.AddComponent<Gun>();
		gun.bullet = new[] { bullet };
		gun.ammoText = Text("AmmoText", "15");
		gun.lowAmmoText = Text("LowAmmoText", "Low ammo");
		gun.noAmmoText = Text("NoAmmoText", "No ammo");
		var passBy = Make("PassBySound", ship).AddComponent<PassBySound>();
		// The pass-by trigger, 8 by 4 by 3 around the ship, reaches wider than the ship's own 2 by
		// 1 by 2 box.
		Box(passBy.gameObject, new Vector3(8, 4, 3), true);
		passBy.passBySoundMed = Add<AudioSource>("PassBySoundMed", ship).gameObject;
		passBy.passBySoundLar = Add<AudioSource>("PassBySoundLar", ship).gameObject;

		// MenuLight starts inactive and is one object shared by Health, InGameGUI and
		// PauseButtonCheck.
		var menuLight = Make("MenuLight");
		menuLight.active = false;
		health.bar1 = Image("Bar1");
		health.bar2 = Image("Bar2");
		health.bar3 = Image("Bar3");
		// The false flag hides the low-health text and the BoomGUI, BurnoutGUI, NukedGUI and
		// DeadMenu images at the start.
		health.lowHealthText = Text("LowHealthText", "Low health", false);
		health.boomGUI = Image("BoomGUI", false);
		health.burnoutGUI = Image("BurnoutGUI", false);
		health.nukedGUI = Image("NukedGUI", false);
		health.explosions = new[] { explosion };
		health.fuelScript = fuelSystem;
		health.menuLight = menuLight;
		// The retry and quit buttons are made under this hidden image, so hover can reach them
		// only once it is shown.
		health.deadMenu = Image("DeadMenu", false).gameObject;
		// AsteroidLoop is the parent of the asteroid controller, its two sensors and the seven
		// asteroid spawn points, so Health holds the one object above all of them.
		health.asteroidLoop = Make("AsteroidLoop");
		fuelSystem.fuelText = Text("FuelText", "100%");
		// Health and FuelSystem point at each other; both links are set here, before any frame
		// runs.
		fuelSystem.playerHealth = health;

		var distance = Make("Distance").AddComponent<Distance>();
		distance.distanceText = Text("DistanceText", "Distance : 0");
		distance.playerHealth = health;
		var highScore = Make("InGameHighScore").AddComponent<InGameHighScore>();
		highScore.highScoreText = Text("HighScoreText", "Highscore : 0");
		highScore.distanceScript = distance;

		var gui = Make("InGameGUI");
		gui.tag = "InGameGUI";
		// The one InGameGUI is both the gun's field and the local used below.
		var inGameGUI = gun.inGameGUIScript = gui.AddComponent<InGameGUI>();
		// Image defaults to active, so the pause screen starts shown; the resume, restart and quit
		// buttons are made as its children.
		inGameGUI.pauseScreen = Image("PauseScreen").gameObject;
		inGameGUI.menuLight = menuLight;
		var thruster = Add<AudioSource>("ThrusterSound");
		// Plays from the start, as play-on-awake would.
		thruster.Play();
		inGameGUI.thrusterSound = thruster.gameObject;
		inGameGUI.playerHealth = health;
		var pause = Make("PauseButtonCheck").AddComponent<PauseButtonCheck>();
		// The pause checker gets the same pause screen and thruster objects that InGameGUI holds,
		// so both scripts act on shared objects.
		pause.pauseScreen = inGameGUI.pauseScreen;
		pause.menuLight = menuLight;
		pause.thrusterSound = inGameGUI.thrusterSound;
		pause.resumeButtonScript = Button<PauseMenuResume>(pause.pauseScreen);
		pause.restartButtonScript = Button<PauseMenuRestart>(pause.pauseScreen);
		pause.quitButtonScript = Button<PauseMenuQuit>(pause.pauseScreen);

		var boom = Make("BoomButtonCheck").AddComponent<BoomButtonCheck>();
		boom.boomRetryScript = Button<BoomRetry>(health.deadMenu);
		boom.boomQuitScript = Button<BoomQuit>(health.deadMenu);
		boom.distanceScript = distance;

		Make("MuteCheck").AddComponent<MuteCheck>();
		Make("Intro").AddComponent<Intro>().inComingAsteroids = Text3D("IncomingAsteroids", "Incoming asteroids");
		// Each scroller gets a Renderer first so that a material offset exists; Show prints that
		// offset.
		Make("ScrollBackground").AddComponent<Renderer>().gameObject.AddComponent<ScrollBackground>().scrollSpeed = 0.05f;
		Make("ScrollAsteroids").AddComponent<Renderer>().gameObject.AddComponent<ScrollAsteroids>().scrollSpeed = 0.1f;

		var loop = health.asteroidLoop;
		var controller = Make("Asteroid_controller", loop).AddComponent<Asteroid_controller>();
		controller.gameObject.tag = "AsteroidController";
		controller.spawnAsteroid = true;
		controller.distanceScript = distance;
		// Two 60 by 20 by 1 triggers at z 40 and 20 under the loop; the second is also held as
		// otherAsteroidSensor and starts inactive.
		controller.asteroidSensor = Sensor("Asteroid_sensor", loop, 40);
		controller.asteroidSensor2 = Sensor("Asteroid_sensor2", loop, 20);
		controller.otherAsteroidSensor = controller.asteroidSensor2.gameObject;
		controller.otherAsteroidSensor.active = false;
		// Seven points at x -6 to 6, two apart, all at z 60 under the loop; each gets the whole
		// asteroid array in its asteroids field.
		controller.spawnPoint = new[] {
			Point<SpawnPoint1>(loop, -6, "asteroids", asteroids), Point<SpawnPoint2>(loop, -4, "asteroids", asteroids),
			Point<SpawnPoint3>(loop, -2, "asteroids", asteroids), Point<SpawnPoint4>(loop, 0, "asteroids", asteroids),
			Point<SpawnPoint5>(loop, 2, "asteroids", asteroids), Point<SpawnPoint6>(loop, 4, "asteroids", asteroids),
			Point<SpawnPoint7>(loop, 6, "asteroids", asteroids)
		};

		var fuelSpawner = Make("FuelSpawner").AddComponent<FuelSpawner>();
		var cans = new[] { can };
		// Three fuel points at x -4, 0 and 4 with no parent; each also gets the spawner through
		// fuelSpawnerScript, and a name that matches no public field is skipped without error.
		fuelSpawner.spawnPoint = new[] {
			Point<FuelSpawnPoint1>(null, -4, "fuelCan", cans, "fuelSpawnerScript", fuelSpawner),
			Point<FuelSpawnPoint2>(null, 0, "fuelCan", cans, "fuelSpawnerScript", fuelSpawner),
			Point<FuelSpawnPoint3>(null, 4, "fuelCan", cans, "fuelSpawnerScript", fuelSpawner)
		};

		var ammoSpawner = Make("AmmoSpawner").AddComponent<AmmoSpawner>();
		var crates = new[] { crate };
		// Six ammo points at x -5 to 5, two apart, each linked back to the spawner.
		ammoSpawner.spawnPoint = new[] {
			Point<AmmoSpawnPoint1>(null, -5, "ammo", crates, "ammoSpawner", ammoSpawner),
			Point<AmmoSpawnPoint2>(null, -3, "ammo", crates, "ammoSpawner", ammoSpawner),
			Point<AmmoSpawnPoint3>(null, -1, "ammo", crates, "ammoSpawner", ammoSpawner),
			Point<AmmoSpawnPoint4>(null, 1, "ammo", crates, "ammoSpawner", ammoSpawner),
			Point<AmmoSpawnPoint5>(null, 3, "ammo", crates, "ammoSpawner", ammoSpawner),
			Point<AmmoSpawnPoint6>(null, 5, "ammo", crates, "ammoSpawner", ammoSpawner)
		};
		var ammoSensor = ammoSpawner.ammoSensor = Make("AmmoSensor").AddComponent<AmmoSensor>();
		ammoSensor.ammoSpawner = ammoSpawner;
		ammoSensor.distanceScript = distance;
		// A 60 by 20 by 1 trigger at z -8, behind the ship at the origin, where crates travelling
		// towards -z arrive once past it.
		var ammoReset = Make("AmmoReset", null, 0, 0, -8).AddComponent<AmmoReset>();
		Box(ammoReset.gameObject, new Vector3(60, 20, 1), true);
		ammoReset.ammoSensor = ammoSensor;

		// Two 60 by 20 by 2 triggers: AsteroidDestroyer at z -10 behind the ship and
		// BulletDestroyer at z 90, past the spawn line at 60. Box returns the collider, so
		// .gameObject reaches the object to tag.
		Box(Make("AsteroidDestroyer", null, 0, 0, -10), new Vector3(60, 20, 2), true).gameObject.tag = "AsteroidDestroyer";
		Box(Make("BulletDestroyer", null, 0, 0, 90), new Vector3(60, 20, 2), true).gameObject.tag = "BulletDestroyer";
	}

	/// <summary>
	/// The parent is set before the position, and the position setter subtracts the parent's
	/// position, so x, y and z are world coordinates: a gun made at z 1.5 under a ship at z 0
	/// stores 1.5 locally.
	/// </summary>
	static GameObject Make(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0)
	{
		var made = new GameObject(name);
		made.transform.parent = parent?.transform;
		made.transform.position = new Vector3(x, y, z);
		return made;
	}

	static T Add<T>(string name, GameObject parent = null) where T : Component, new() => Make(name, parent).AddComponent<T>();

	static GameObject Prefab(string name, string tag = "Untagged")
	{
		var prefab = Engine.Prefab(Make(name));
		prefab.tag = tag;
		return prefab;
	}

	/// <summary>
	/// A menu page: a camera tagged MainCamera, its buttons its children.
	/// </summary>
	static GameObject Page(string name, bool active = false)
	{
		// Add returns the Camera component; its object is what gets tagged and shown or hidden.
		var page = Add<Camera>(name).gameObject;
		page.tag = "MainCamera";
		page.active = active;
		return page;
	}

	/// <summary>
	/// A button with its hover and clicked texts and its hover sound, set by field name as the inspector
	/// does, since the button scripts share no type.
	/// </summary>
	static T Button<T>(GameObject page) where T : MonoBehaviour, new()
	{
		// Children are named after the type plus Hover, Clicked or Sound, for example
		// PlayButtonHover, and both texts read the bare type name.
		var name = typeof(T).Name;
		var button = Add<T>(name, page);
		Set(button, "hoverObject", Text3D(name + "Hover", name, button.gameObject).gameObject);
		Set(button, "clickedObject", Text3D(name + "Clicked", name, button.gameObject).gameObject);
		Set(button, "hoverSound", Add<AudioSource>(name + "Sound", button.gameObject).gameObject);
		return button;
	}

	/// <summary>
	/// A spawn point at z 60, its fields given as name and value pairs.
	/// </summary>
	static GameObject Point<T>(GameObject parent, float x, params object[] fields) where T : MonoBehaviour, new()
	{
		var point = Make(typeof(T).Name, parent, x, 0, 60);
		var script = point.AddComponent<T>();
		// Fields must come in pairs, name then value: the asteroid points pass one pair, the fuel
		// and ammo points two.
		for (int i = 0; i < fields.Length; i += 2)
			Set(script, (string)fields[i], fields[i + 1]);
		return point;
	}

	/// <summary>
	/// GetField finds only a public field of that exact name and gives null otherwise, which ?.
	/// skips; SetValue still throws if the value does not fit the field's type.
	/// </summary>
	static void Set(object script, string field, object value) => script.GetType().GetField(field)?.SetValue(script, value);

	/// <summary>
	/// An asteroid prefab named after its size script and tagged with its size.
	/// </summary>
	static GameObject Asteroid<TSize, TDrift>(float size, float speed, GameObject explosion) where TSize : MonoBehaviour, new() where TDrift : MonoBehaviour, new()
	{
		// Named Small, Medium or Large and tagged SmallAsteroid, MediumAsteroid or LargeAsteroid;
		// two asteroids of one size share both and differ only in their drift script.
		var asteroid = Prefab(typeof(TSize).Name, typeof(TSize).Name + "Asteroid");
		asteroid.AddComponent<Rigidbody>();
		Box(asteroid, Cube(size), false);
		Set(asteroid.AddComponent<TSize>(), "explosion", new[] { explosion });
		Set(asteroid.AddComponent<TDrift>(), "asteroidMoveSpeed", speed);
		asteroid.AddComponent<AsteroidRotation>();
		return asteroid;
	}

	/// <summary>
	/// A 60 by 20 by 1 trigger across the play space at the given z, under the loop.
	/// </summary>
	static Asteroid_sensor Sensor(string name, GameObject loop, float z)
	{
		var sensor = Make(name, loop, 0, 0, z);
		Box(sensor, new Vector3(60, 20, 1), true);
		return sensor.AddComponent<Asteroid_sensor>();
	}

	static Collider Box(GameObject owner, Vector3 size, bool trigger)
	{
		// This Collider carries a size and a trigger flag, so each call gives its object one box.
		var box = owner.AddComponent<Collider>();
		box.size = size;
		box.isTrigger = trigger;
		return box;
	}

	static Vector3 Cube(float size) => new Vector3(size, size, size);

	/// <summary>
	/// Texts have no parent parameter, so every on-screen text sits at the scene root.
	/// </summary>
	static GUIText Text(string name, string text, bool active = true)
	{
		var gui = Add<GUIText>(name);
		gui.text = text;
		gui.active = active;
		return gui;
	}

	static TextMesh Text3D(string name, string text, GameObject parent = null)
	{
		var mesh = Add<TextMesh>(name, parent);
		mesh.text = text;
		return mesh;
	}

	/// <summary>
	/// Images also sit at the root and start active unless told otherwise.
	/// </summary>
	static GUITexture Image(string name, bool active = true)
	{
		var image = Add<GUITexture>(name);
		image.active = active;
		return image;
	}
}
