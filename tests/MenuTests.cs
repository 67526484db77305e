/*
 * Exercises the splash, menu and level-select scenes end to end. Each test loads a scene by build
 * index through Play, sends click and slide commands, then checks the active scene, which objects
 * are shown, the saved PlayerPrefs, the static flags on Menu and LevelsButton, and captured
 * console output. Build index 0 is the splash, 1 the menu and 2 the level select, and the modes
 * and levels go on to 3.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	/// <summary>
	/// xUnit builds a new instance for every test, so this reset clears the prefs and statics left
	/// by the previous test.
	/// </summary>
	public MenuTests() => Play.Fresh();

	[Fact]
	public void Splash_loads_the_menu_after_two_seconds()
	{
		Play.Load(0);
		// 1.9 seconds stays just under the two-second wait, so the splash is still active; the
		// next 0.2 seconds crosses it.
		Engine.Run(1.9f);
		Assert.Equal(0, Play.Scene);
		Engine.Run(0.2f);
		Assert.Equal(1, Play.Scene);
	}

	[Fact]
	public void Menu_opens_with_flags_cleared_the_saved_car_the_prefs_and_an_ad()
	{
		PlayerPrefs.SetInt("car", 2);
		PlayerPrefs.SetFloat("music", 0.4f);
		// Sets every flag the menu should clear, plus isGarage, so the Garage panel opens on this
		// first load.
		Menu.free = Menu.traffic = Menu.isGarage = LevelsButton.level[3] = true;
		string output = Play.Output(() => Play.Load(1));
		Assert.False(Menu.free || Menu.traffic || LevelsButton.level[3]);
		Assert.True(Play.Shown("car 2") && !Play.Shown("car 0"));
		var menu = Play.Find("Menu").GetComponent<Menu>();
		// Sound was never saved, so its slider falls back to 1, while music takes the saved 0.4.
		Assert.Equal(1f, menu.slider_sound.value);
		Assert.Equal(0.4f, menu.slider_music.value);
		Assert.Equal(0.4f, menu.audio_music.volume);
		Assert.True(Play.Shown("Garage"));
		Assert.Contains("ads: init", output);
		Assert.Contains("ads: load ad", output);
		// The second load opens without the Garage, so the garage request lasts for one load only.
		Play.Load(1);
		Assert.False(Play.Shown("Garage"));
	}

	[Fact]
	public void Panels_open_and_close_and_closing_the_garage_shows_the_saved_car()
	{
		Play.Load(1);
		Play.Do("click Menu Settings_");
		Assert.True(Play.Shown("Settings"));
		Play.Do("click Menu Settings_back");
		Assert.False(Play.Shown("Settings"));
		Play.Do("click Menu Garage_", "click Menu Sag");
		Assert.True(Play.Shown("Garage") && Play.Shown("car 1"));
		Play.Do("click Menu Garage_back");
		Assert.False(Play.Shown("Garage") || Play.Shown("car 1"));
		Assert.True(Play.Shown("car 0"));
		Play.Do("click Menu Go_");
		Assert.True(Play.Shown("GameMode"));
	}

	[Fact]
	public void Garage_wraps_round_saves_only_unlocked_cars_and_turns()
	{
		// With l_5 set, car 1 shows no lock and gets saved, while cars 5 and 2 stay locked and
		// leave the saved car at 0.
		PlayerPrefs.SetInt("l_5", 1);
		Play.Load(1);
		var display = Play.Find("display").transform;
		var start = display.rotation;
		Play.Do("click Menu Garage_", "click Menu Sol");
		Assert.True(Play.Shown("car 5") && Play.Shown("lock 5"));
		Assert.Equal(0, PlayerPrefs.GetInt("car", -1));
		Play.Do("click Menu Sag");
		Assert.True(Play.Shown("car 0") && !Play.Shown("lock 5"));
		Play.Do("click Menu Sag");
		Assert.True(Play.Shown("car 1") && !Play.Shown("lock 1"));
		Assert.Equal(1, PlayerPrefs.GetInt("car", -1));
		Play.Do("click Menu Sag");
		Assert.True(Play.Shown("lock 2"));
		Assert.Equal(0, PlayerPrefs.GetInt("car", -1));
		Assert.NotEqual(start, display.rotation);
	}

	[Fact]
	public void Control_buttons_set_the_control_pref()
	{
		Play.Load(1);
		// Each button is paired with the control value it should store.
		foreach (var (button, control) in new[] { ("Steer", 1), ("Tilt", 0), ("Ok", 2) })
		{
			Play.Do("click Menu " + button);
			Assert.Equal(control, PlayerPrefs.GetInt("control", -1));
		}
	}

	[Fact]
	public void Sliders_save_and_the_music_follows_at_once()
	{
		Play.Load(1);
		Play.Do("click Menu Settings_", "slide slider_sound 0.3", "slide slider_music 0.2");
		Assert.Equal(0.3f, PlayerPrefs.GetFloat("sound", 1));
		Assert.Equal(0.2f, PlayerPrefs.GetFloat("music", 1));
		Assert.Equal(0.2f, Play.Find("Menu").GetComponent<Menu>().audio_music.volume);
	}

	[Fact]
	public void Links_open_their_addresses_and_quit_ends_the_run()
	{
		Play.Load(1);
		// Output is captured per click, so an address only counts if that button printed it.
		foreach (var (button, address) in new[] { ("Facebook", "facebook.com"), ("OtherGames", "store/search"),
			("Twitter", "twitter.com"), ("Youtube", "youtube.com"), ("Rate", "store/apps/details") })
			Assert.Contains(address, Play.Output(() => Play.Do("click Menu " + button)));
		Play.Do("click Menu Quit");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void Modes_load_the_level_select_or_the_game_with_their_flag()
	{
		Play.Load(1);
		Play.Do("click Menu ParkingMode");
		Assert.Equal(2, Play.Scene);
		// Play.Mode reloads the menu first, so each mode starts from scene 1.
		Play.Mode("FreeMode");
		Assert.True(Play.Scene == 3 && Menu.free && !Menu.traffic);
		Play.Mode("TrafficMode");
		Assert.True(Play.Scene == 3 && Menu.traffic && !Menu.free);
	}

	[Fact]
	public void Level_select_clears_flags_and_a_locked_level_takes_no_click()
	{
		// l_1 unlocks level 2 alone, so level 2 has no lock child and level 3 ignores its click.
		PlayerPrefs.SetInt("l_1", 1);
		Menu.free = LevelsButton.level[7] = true;
		Play.Load(2);
		Assert.False(Menu.free || LevelsButton.level[7]);
		Assert.Null(Play.Find("2").transform.Find("lock"));
		Play.Do("click 3 Basss");
		Assert.Equal(2, Play.Scene);
		Play.Do("click 2 Basss");
		Assert.Equal(3, Play.Scene);
		// Clicking level 2 sets index 1, so the array is indexed by level number minus one.
		Assert.True(LevelsButton.level[1] && !LevelsButton.level[2]);
	}
}
