// The start: does the engine's part. It builds the scenes, loads scene 0, runs the frames and
// takes the player's input as typed commands, one a line, until quit or the end of input.
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
	public static void Main()
	{
		Scenes.Register();
		// The load only takes effect on the next frame, so this first Frame builds scene 0 before
		// any input is read.
		SceneManager.LoadScene(0);
		Engine.Frame();
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null) Do(line);
	}

	public static void Do(string line)
	{
		// Empty entries are dropped, so extra spaces are harmless. A blank line leaves word empty,
		// and word[0] then fails and is reported as "can't read".
		var word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		try
		{
			switch (word[0])
			{
				case "click": Click(word[1], word[2]); break;
				case "slide":
					var slider = Shown(word[1]).GetComponent<Slider>();
					slider.value = Number(word[2]);
					// Setting value does not call the handler, so it is called here by hand, as
					// the UI would when the player slides.
					slider.onValueChanged();
					break;
				case "key":
					var key = Enum.Parse<KeyCode>(word[1]);
					// The key is held for the whole wait but counts as pressed only in the first
					// frame, because each frame clears Input.down. "key N 1" runs 50 frames of
					// 0.02 s.
					Input.held.Add(key);
					Input.down.Add(key);
					Wait(Number(word[2]));
					Input.held.Remove(key);
					// The return skips the Frame below, because Wait has already run the frames.
					return;
				case "tilt": Input.acceleration = new Vector3(Number(word[1]), 0, 0); break;
				case "drag": Shown("steer").GetComponent<Steer>().OnDrag(new PointerEventData { delta = new Vector2(Number(word[1]), 0) }); break;
				case "release": Shown("steer").GetComponent<Steer>().OnPointerUp(new PointerEventData()); break;
				case "wait": Wait(Number(word[1])); return;
				case "quit": Engine.quit = true; return;
				default: throw new FormatException();
			}
			// After a single action, one frame lets the game react to it.
			Engine.Frame();
		}
		catch (TargetInvocationException e) { Console.WriteLine("error: " + e.InnerException.Message); }
		catch (ArgumentException e) { Console.WriteLine(e.Message); }
		catch (Exception) { Console.WriteLine("can't read: " + line); }
	}

	static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

	/// <summary>
	/// GameObject.Find sees only active objects of the loaded scene, so a hidden panel gives this
	/// error.
	/// </summary>
	static GameObject Shown(string name) => GameObject.Find(name) ?? throw new ArgumentException("nothing named " + name + " is shown");

	/// A button or a pedal; an active child named lock takes the click, as the UI's raycast would.
	static void Click(string name, string method)
	{
		var target = Shown(name);
		var overlay = target.transform.Find("lock");
		if (overlay != null && overlay.gameObject.activeInHierarchy)
		{
			Console.WriteLine(name + " is locked");
			return;
		}
		foreach (var c in target.GetComponents<MonoBehaviour>())
		{
			// Only a public method with no parameters, found by name, is called, and only on the
			// first component that has one.
			var m = c.GetType().GetMethod(method, Type.EmptyTypes);
			if (m == null) continue;
			m.Invoke(c, null);
			return;
		}
		throw new ArgumentException("no " + method + " on " + name);
	}

	static void Wait(float seconds)
	{
		Engine.Run(seconds);
		// Build index 3 is the game scene. There, after each wait, the chosen car's position,
		// heading in degrees and speed are printed.
		if (Engine.quit || SceneManager.GetActiveScene().buildIndex != 3) return;
		var car = GameObject.Find("car " + PlayerPrefs.GetInt("car", 0)).transform;
		Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "car at {0} heading {1:0} speed {2:0.0}", car.position,
			Mathf.Atan2(car.forward.x, car.forward.z) * Mathf.Rad2Deg, car.GetComponent<Rigidbody>().velocity.magnitude));
	}
}
