/*
 * xUnit tests that play the game the way a player at the console would, through Play and the same
 * typed commands that Program reads ("click ui Gaz", "wait 1", "drag -100"). They then check what
 * Play reports as shown, where the car is and how fast it moves, the saved prefs and the static
 * input fields. The constructor calls Play.Fresh, and xUnit builds a new instance for each test,
 * so each test starts from that reset. A test that loops over cases calls Play.Fresh, Play.Level
 * or Play.Mode on each pass so that the cases don't carry state into one another.
 */
using System.Reflection;
using UnityEngine;
using EVP;
using Xunit;

public class GameTests
{
	public GameTests() => Play.Fresh();

	/// <summary>
	/// Compares x and z as one exact tuple with no tolerance, so the tests that use it expect exact
	/// float positions.
	/// </summary>
	static void AssertAt(float x, float z, Transform t) => Assert.Equal((x, z), (t.position.x, t.position.z));

	[Fact]
	public void Level_spawns_its_prefab_with_only_the_saved_car_at_its_start()
	{
		PlayerPrefs.SetInt("car", 3);
		PlayerPrefs.SetFloat("sound", 0.5f);
		Play.Level(32);
		Assert.True(Play.Shown("level 32(Clone)"));
		AssertAt(91, -100, Play.Car);
		// A forward z of -1 means the car faces down the world's -Z axis.
		Assert.Equal(-1f, Play.Car.forward.z, 3);
		for (int i = 0; i < 6; i++) Assert.Equal(i == 3, Play.Shown("car " + i));
		Assert.Equal(0.5f, AudioListener.volume);
	}

	[Fact]
	public void Free_drive_and_traffic_start_at_their_places_without_the_arrow()
	{
		Play.Mode("FreeMode");
		AssertAt(30, -45, Play.Car);
		Assert.True(Play.Shown("free world(Clone)") && !Play.Shown("t_spawner") && !Play.Shown("arrow"));
		Play.Mode("TrafficMode");
		AssertAt(70, 63, Play.Car);
		Assert.True(Play.Shown("t_spawner") && !Play.Shown("arrow"));
	}

	[Fact]
	public void Control_pref_shows_one_panel_and_an_unknown_one_means_tilt()
	{
		foreach (var (control, panel) in new[] { (1, "steer"), (2, "ok"), (7, "tilt") })
		{
			PlayerPrefs.SetInt("control", control);
			Play.Mode("TrafficMode");
			foreach (var p in new[] { "steer", "ok", "tilt" }) Assert.Equal(p == panel, Play.Shown(p));
		}
	}

	[Fact]
	public void Gas_drives_forward_up_to_top_speed_and_the_brake_stops_with_its_light()
	{
		Play.Level(1);
		var body = Play.Car.GetComponent<Rigidbody>();
		Play.Do("click ui Gaz", "wait 1");
		Assert.True(Play.Car.position.z > 50);
		AssertAt(180, Play.Car.position.z, Play.Car);
		Play.Do("wait 5");
		// Gas adds 8 per second, and 6 seconds would give 48, so the speed stops at the top speed
		// of 20 after 2.5 s.
		Assert.Equal(20f, body.velocity.magnitude, 3);
		Play.Do("click ui Gaz_Cek", "click ui Fren");
		Assert.True(Play.Shown("brake light"));
		Play.Do("wait 2");
		// The brake takes 16 per second off the speed, so 20 reaches 0 after 1.25 s, well inside
		// the 2 s wait.
		Assert.Equal(0f, body.velocity.magnitude);
		Play.Do("click ui Fren_Cek");
		Assert.False(Play.Shown("brake light"));
	}

	[Fact]
	public void The_shown_scheme_turns_the_car_the_way_it_names()
	{
		foreach (var (control, steer, left) in new[] { (2, "click ui Sol", true), (0, "tilt 0.5", false), (1, "drag -100", true) })
		{
			Play.Fresh();
			PlayerPrefs.SetInt("control", control);
			Play.Level(1);
			Play.Do("click ui Gaz", steer, "wait 1");
			// The car starts at x = 180, so a position below 180 means it turned left.
			Assert.Equal(left, Play.Car.position.x < 180);
			Assert.NotEqual(180, Play.Car.position.x);
		}
	}

	[Fact]
	public void The_wheel_stops_at_500_and_goes_back_to_the_middle_on_release()
	{
		PlayerPrefs.SetInt("control", 1);
		Play.Level(1);
		Play.Do("drag 800");
		// Dragging +800 gives 0 - 800 = -800, which is clamped to -500. The next drag gives -500 +
		// 2000 = 1500, which is clamped to 500.
		Assert.Equal(-500f, Steer.wheelAngle);
		Play.Do("drag -2000", "wait 1");
		Assert.Equal(500f, Steer.wheelAngle);
		// Released, the wheel moves 900 per second toward 0. After 0.3 s, 15 frames of 18 take it
		// from 500 to 230. After 0.3 s more it would pass 0, and MoveTowards stops it at 0.
		Play.Do("release", "wait 0.3");
		Assert.InRange(Steer.wheelAngle, 1, 499);
		Play.Do("wait 0.3");
		Assert.Equal(0f, Steer.wheelAngle);
	}

	[Fact]
	public void Stopping_on_the_finish_completes_the_level_and_unlocks_the_next()
	{
		Play.Level(5);
		Transform arrow = Play.Find("arrow").transform, finish = Play.Find("finish").transform;
		// A dot product of 1 between the arrow's forward and the unit vector to the finish means
		// the arrow points straight at the finish.
		Assert.Equal(1f, Vector3.Dot(arrow.forward, (finish.position - arrow.position).normalized), 3);
		Play.Car.position = new Vector3(0.7f, 0, -0.7f);
		Play.Do("wait 0.1");
		Assert.True(Play.Shown("level complete") && !Play.Shown("ana"));
		Assert.Equal(1, PlayerPrefs.GetInt("l_5", 0));
	}

	[Fact]
	public void The_finish_needs_the_car_within_degree_and_at_a_stand()
	{
		Play.Level(1);
		foreach (var outside in new[] { new Vector3(0.9f, 0, 0), new Vector3(0, 0, 0.9f) })
		{
			Play.Car.position = outside;
			Play.Do("wait 0.3");
			Assert.False(Play.Shown("level complete"));
		}
		Play.Car.position = new Vector3(0, 0, -0.7f);
		// A speed of 1 keeps the car moving, so the level must not complete until the brake brings
		// the speed to 0 (in about 0.06 s at 16 per second).
		Play.Car.GetComponent<Rigidbody>().velocity = Vector3.forward;
		Play.Do("wait 0.5");
		Assert.False(Play.Shown("level complete"));
		Play.Do("click ui Fren", "wait 0.2");
		Assert.True(Play.Shown("level complete"));
		Assert.Equal(1, PlayerPrefs.GetInt("l_1", 0));
	}

	[Fact]
	public void Driving_into_the_traffic_car_ends_the_run()
	{
		Play.Mode("TrafficMode");
		string output = Play.Output(() => Play.Do("click ui Gaz", "wait 3"));
		Assert.True(Play.Shown("game over") && !Play.Shown("ana"));
		Assert.Equal(0, VehicleStandardInput.gaz);
		var manager = Play.Find("GameManager").GetComponent<GameManager>();
		// rnd is private, so reflection reads the value the manager drew. The ad must be shown
		// exactly when that value is 1.
		int rnd = (int)typeof(GameManager).GetField("rnd", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(manager);
		Assert.Equal(rnd == 1, output.Contains("ads: show ad"));
	}

	[Fact]
	public void Only_obstacle_and_traffic_tags_end_a_run_and_never_in_free_drive()
	{
		// The lowercase "engel" case expects the tag check to ignore letter case. Free drive must
		// never end a run, even with a matching tag.
		foreach (var (mode, tag, ends) in new[] { ("TrafficMode", "Engel", true), ("TrafficMode", "engel", true),
			("TrafficMode", "TrafficCar", true), ("TrafficMode", "Untagged", false), ("FreeMode", "Engel", false) })
		{
			Play.Mode(mode);
			// The box is made outside a scene build, so it becomes a root of the loaded scene, and
			// the next frame's physics tests it against the car.
			var box = new GameObject("box") { tag = tag };
			box.AddComponent<BoxCollider>();
			box.transform.position = Play.Car.position;
			Play.Do("wait 0.1");
			Assert.Equal(ends, Play.Shown("game over"));
		}
	}

	[Fact]
	public void Pause_keeps_time_stopped_until_continue_and_its_buttons_resume()
	{
		Play.Level(1);
		Play.Do("click ui Gaz", "wait 1", "click ui Pause");
		float z = Play.Car.position.z;
		Play.Do("wait 1");
		// With timeScale at 0 the frames skip FixedUpdate and physics, so the car stays exactly
		// where it was.
		Assert.Equal(z, Play.Car.position.z);
		Assert.True(Time.timeScale == 0 && AudioListener.pause && !Play.Shown("control"));
		Play.Do("click ui Continue");
		Assert.True(Play.Car.position.z > z && Time.timeScale == 1 && !AudioListener.pause && Play.Shown("control"));
		Play.Do("click ui Pause", "click ui Settings_Pause", "click ui Settings_Steer", "slide slider_sound 0.4", "click ui Settings_Close");
		Assert.True(Time.timeScale == 1 && !Play.Shown("settings") && Play.Shown("steer") && !Play.Shown("tilt"));
		Assert.Equal(1, PlayerPrefs.GetInt("control", 0));
		Assert.Equal(0.4f, AudioListener.volume);
		foreach (var (button, scene) in new[] { ("Restart_Pause", 3), ("Ana_Menu_Pause", 1) })
		{
			// The short wait lets the pause take effect before the button is pressed. Both buttons
			// must then restore the time scale and the sound.
			Play.Do("click ui Pause", "wait 0.1", "click ui " + button);
			Assert.True(Play.Scene == scene && Time.timeScale == 1 && !AudioListener.pause);
		}
	}

	[Fact]
	public void After_a_run_the_buttons_lead_on()
	{
		Play.Level(1);
		Play.Do("click ui Next_Level");
		Assert.True(Play.Shown("level 2(Clone)") && LevelsButton.level[1] && !LevelsButton.level[0]);
		Play.Car.position = Vector3.zero;
		Play.Do("click ui Restart");
		AssertAt(160, 50, Play.Car);
		Play.Do("click ui Garaj");
		Assert.True(Play.Scene == 1 && Play.Shown("Garage"));
		Play.Level(1);
		Play.Do("click ui Ana_Menu");
		Assert.True(Play.Scene == 1 && !Play.Shown("Garage"));
		Play.Level(32);
		Play.Do("click ui Next_Level");
		// On the last level, Next_Level goes back to the menu instead of to a 33rd level.
		Assert.True(Play.Scene == 1 && !LevelsButton.level[31]);
	}

	[Fact]
	public void Nitro_pushes_under_its_top_speed_and_E_throws_the_car_up()
	{
		Play.Level(1);
		var body = Play.Car.GetComponent<Rigidbody>();
		Play.Do("key N 1");
		// In the default mode, one second of nitro from a stand gives a speed of 10, and at 55
		// nitro adds nothing.
		Assert.Equal(10f, body.velocity.z, 1);
		body.velocity = Vector3.forward * 55;
		Play.Do("key N 1");
		Assert.Equal(55f, body.velocity.z, 3);
		Play.Car.GetComponent<VehicleNitro>().mode = VehicleNitro.Mode.Impulse;
		body.velocity = Vector3.zero;
		Play.Do("key N 1");
		Assert.Equal(10f, body.velocity.z, 3);
		Play.Do("key E 0.1");
		Assert.True(Play.Car.position.y > 0.3f);
	}

	[Fact]
	public void A_physic_material_not_listed_gives_no_ground_material()
	{
		var asphalt = new PhysicMaterial();
		var entry = new GroundMaterial { physicMaterial = asphalt };
		var manager = new GameObject("ground").AddComponent<GroundMaterialManager>();
		manager.groundMaterials = new[] { new GroundMaterial { physicMaterial = new PhysicMaterial() }, entry };
		// Assert.Same demands the very entry object that is listed for that material, not one that
		// is merely equal.
		Assert.Same(entry, manager.GetGroundMaterial(asphalt));
		Assert.Null(manager.GetGroundMaterial(new PhysicMaterial()));
	}
}
