// The build's four scenes, made from the project's own components and wired as the inspector
// would wire them. The art is blank placeholders: empty objects and boxes.
using UnityEngine;
using UnityEngine.UI;
using EVP;

public static class Scenes
{
	public static void Register()
	{
		// Clearing first lets Register run again without doubling the list. The order of the adds
		// sets the build indices: 0 splash, 1 menu, 2 levels and 3 game.
		Engine.scenes.Clear();
		Engine.scenes.Add(("splash", () => Make("splash").AddComponent<Splash>()));
		Engine.scenes.Add(("menu", Menu));
		Engine.scenes.Add(("levels", Levels));
		Engine.scenes.Add(("game", Game));
	}

	/// <summary>
	/// The new object is a root unless a parent is given. Objects made hidden here stay hidden
	/// until game code shows them.
	/// </summary>
	static GameObject Make(string name, GameObject parent = null, bool active = true)
	{
		var g = new GameObject(name);
		if (parent != null) g.transform.parent = parent.transform;
		g.SetActive(active);
		return g;
	}

	/// <summary>
	/// A unit box with a tag and no Rigidbody. Contacts are only reported when a body is involved,
	/// so these boxes can only be hit by a car.
	/// </summary>
	static GameObject Box(string name, string tag, GameObject parent, Vector3 position)
	{
		var g = Make(name, parent);
		g.tag = tag;
		g.transform.position = position;
		g.AddComponent<BoxCollider>();
		return g;
	}

	static void Menu()
	{
		var menu = Make("Menu").AddComponent<Menu>();
		menu.GameMode = Make("GameMode", null, false);
		menu.Settings = Make("Settings", null, false);
		menu.Garage = Make("Garage", null, false);
		menu.loading = Make("loading", null, false);
		var display = Make("display");
		display.AddComponent<GarageRotator>();
		// Car 0 has no key and so no lock. Car i gets a lock under Garage that names its pref key.
		string[] keys = { null, "l_5", "l_11", "l_17", "l_23", "l_29" };
		menu.cars = new GameObject[6];
		menu.cars_lock = new GameObject[6];
		for (int i = 0; i < 6; i++)
		{
			menu.cars[i] = Make("car " + i, display, false);
			if (keys[i] == null) continue;
			menu.cars_lock[i] = Make("lock " + i, menu.Garage, false);
			menu.cars_lock[i].AddComponent<LockCars>().lvl_str = keys[i];
		}
		menu.slider_sound = Make("slider_sound", menu.Settings).AddComponent<Slider>();
		menu.slider_sound.onValueChanged = menu.Slid_sound;
		menu.slider_music = Make("slider_music", menu.Settings).AddComponent<Slider>();
		menu.slider_music.onValueChanged = menu.Slid_music;
		menu.audio_music = Make("music").AddComponent<AudioSource>();
	}

	static void Levels()
	{
		var loading = Make("loading", null, false);
		// The buttons are named "1" to "32". Every button but the first gets a child named lock,
		// which Program's Click treats as taking the click.
		for (int i = 1; i <= 32; i++)
		{
			var button = Make(i.ToString());
			button.AddComponent<LevelsButton>().loading = loading;
			if (i > 1) Make("lock", button).AddComponent<LockLevels>();
		}
	}

	static void Game()
	{
		var cars = new GameObject[6];
		var stops = new GameObject[6];
		for (int i = 0; i < 6; i++)
		{
			// All six cars start hidden, and each has a 2 by 1.5 by 2 box, so it touches a unit
			// box when its centre is within 1.5 on x and z.
			var car = cars[i] = Make("car " + i, null, false);
			car.AddComponent<Rigidbody>();
			car.AddComponent<BoxCollider>().size = new Vector3(2, 1.5f, 2);
			car.AddComponent<VehicleStandardInput>();
			car.AddComponent<CollisionDetect>();
			car.AddComponent<VehicleNitro>();
			car.AddComponent<RigidbodyImpulse>();
			// Each car's brake light is its own hidden child, and the pedal code gets the lights
			// through stops.
			stops[i] = Make("brake light", car, false);
		}

		var manager = Make("GameManager");
		var secim = manager.AddComponent<LevelSecimi>();
		secim.cars = cars;
		secim.lvl = new GameObject[32];
		for (int i = 0; i < 32; i++)
		{
			var level = secim.lvl[i] = Make("level " + (i + 1));
			// Taken out of the scene right after it is made, each level serves only as the
			// original that is copied. The tests then look for "level N(Clone)".
			Engine.Prefab(level);
			Make("finish", level);
			Box("obstacle", "Engel", level, new Vector3(3, 0, 0));
		}
		secim.free = Make("free world");
		// Like the levels, the free world is only an original to be copied.
		Engine.Prefab(secim.free);
		Box("obstacle", "Engel", secim.free, new Vector3(40, 0, -45));
		secim.t_spawner = Make("t_spawner");
		Box("traffic car", "TrafficCar", secim.t_spawner, new Vector3(60, 0, 63));

		var ui = Make("ui");
		var input = ui.AddComponent<button_ic>();
		input.stops = stops;
		// ana groups the pedals and the pause button, so one switch can show or hide them
		// together.
		var ana = Make("ana", ui);
		Make("gas", ana);
		Make("brake", ana);
		Make("pause", ana);
		// Control holds the three steering panels, steer, ok and tilt.
		input.control = Make("control", ana);
		input.steer = Make("steer", input.control);
		input.steer.AddComponent<Steer>();
		input.ok = Make("ok", input.control);
		input.ok.AddComponent<ok_kontrol>();
		input.tilt = Make("tilt", input.control);
		input.tilt.AddComponent<Tilt>();
		input.pauseObje = Make("pause menu", ui, false);
		input.settings = Make("settings", ui, false);
		input.slider_sound = Make("slider_sound", input.settings).AddComponent<Slider>();
		input.slider_sound.onValueChanged = input.Slid_sound;

		var game = manager.AddComponent<GameManager>();
		game.cars = cars;
		game.ana = ana;
		game.gameOver = Make("game over", ui, false);
		game.levelFinish = Make("level complete", ui, false);

		// The arrow starts 10 units behind the origin and 2 up.
		var arrow = Make("arrow");
		arrow.AddComponent<Ok>();
		arrow.transform.position = new Vector3(0, 2, -10);
	}
}
