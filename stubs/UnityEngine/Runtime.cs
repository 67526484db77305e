// Stand-in for the Unity engine's services, not a rebuild: time, prefs (in memory), input (set by
// the start), sound, logging and the application. It prints what a player would see.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static int GetInt(string key, int defaultValue) => prefs.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
		public static float GetFloat(string key, float defaultValue) => prefs.TryGetValue(key, out var v) && v is float f ? f : defaultValue;
		public static void SetInt(string key, int value) => Set(key, value);
		public static void SetFloat(string key, float value) => Set(key, value);
		public static void DeleteAll() => prefs.Clear();

		static void Set(string key, object value)
		{
			prefs[key] = value;
			Engine.Say("pref " + key + " = " + value);
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();
		public static int Range(int min, int max) => random.Next(min, max);
	}

	public enum KeyCode { E, N }

	public static class Input
	{
		public static Vector3 acceleration;
		public static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
		/// Pressed this frame; cleared at the end of each frame.
		public static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();

		public static bool GetKey(KeyCode key) => held.Contains(key);
		public static bool GetKeyDown(KeyCode key) => down.Contains(key);
	}

	public static class Debug
	{
		public static void Log(object message) => Engine.Say(message.ToString());
	}

	public static class Application
	{
		public static void OpenURL(string url) => Engine.Say("open " + url);

		public static void Quit()
		{
			Engine.Say("quit");
			Engine.quit = true;
		}
	}

	public class AudioSource : Component
	{
		public float volume = 1;
	}

	public static class AudioListener
	{
		public static float volume = 1;
		public static bool pause;
	}
}
