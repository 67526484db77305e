using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using EVP;

// The game keeps its state in statics, so the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// The scenes as the start builds them, driven with the start's commands.
static class Play
{
	/// Puts the game back as a new install has it.
	public static void Fresh()
	{
		PlayerPrefs.DeleteAll();
		Menu.free = Menu.traffic = Menu.isGarage = false;
		Array.Clear(LevelsButton.level);
		VehicleStandardInput.gaz = VehicleStandardInput.fren = VehicleStandardInput.elFreni = 0;
		Steer.wheelAngle = 0;
		ok_kontrol.sol_deger = ok_kontrol.sag_deger = ok_kontrol.sol_deger2 = ok_kontrol.sag_deger2 = false;
		Input.acceleration = Vector3.zero;
		Time.timeScale = 1;
		AudioListener.pause = false;
		Engine.quit = false;
		Scenes.Register();
	}

	public static void Load(int scene)
	{
		SceneManager.LoadScene(scene);
		Engine.Frame();
	}

	public static void Do(params string[] lines)
	{
		foreach (var line in lines) Program.Do(line);
	}

	/// From the level select, with the level before it won.
	public static void Level(int number)
	{
		PlayerPrefs.SetInt("l_" + (number - 1), 1);
		Load(2);
		Do("click " + number + " Basss");
	}

	/// FreeMode or TrafficMode, from the menu.
	public static void Mode(string mode)
	{
		Load(1);
		Do("click Menu " + mode);
	}

	public static GameObject Find(string name) => GameObject.Find(name);
	public static bool Shown(string name) => GameObject.Find(name) != null;
	public static int Scene => SceneManager.GetActiveScene().buildIndex;
	public static Transform Car => Find("car " + PlayerPrefs.GetInt("car", 0)).transform;

	public static string Output(Action act)
	{
		var old = Console.Out;
		var output = new StringWriter();
		Console.SetOut(output);
		try { act(); }
		finally { Console.SetOut(old); }
		return output.ToString();
	}
}
