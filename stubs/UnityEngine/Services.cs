// Stand-in for the Unity engine (not the engine itself): the engine's static services that the game's
// scripts call. Input, time and scene loads come from the frames that Engine runs.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Input
	{
		public static Touch[] touches => Engine.touches;

		public static bool GetKey(KeyCode key) => Engine.keys.Contains(key);

		public static bool GetKeyDown(KeyCode key) => Engine.keys.Contains(key) && !Engine.lastKeys.Contains(key);
	}

	/// <summary>
	/// A phone's screen in portrait, in pixels.
	/// </summary>
	public static class Screen
	{
		public static int width => 480;
		public static int height => 800;
	}

	public static class Time
	{
		/// <summary>
		/// Every frame lasts 1/60 s.
		/// </summary>
		public static float deltaTime => 1f / 60f;
	}

	public static class Random
	{
		static System.Random generator = new System.Random();

		public static void InitState(int seed)
		{
			generator = new System.Random(seed);
		}

		/// <summary>
		/// max is excluded.
		/// </summary>
		public static int Range(int min, int max) => min < max ? generator.Next(min, max) : min;

		public static float Range(float min, float max) => min + (float)generator.NextDouble() * (max - min);
	}

	/// <summary>
	/// Kept for the run.
	/// </summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key) => values.TryGetValue(key, out int value) ? value : 0;

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}
	}

	public static class QualitySettings
	{
		public static int vSyncCount;
	}

	public static class Application
	{
		public static int targetFrameRate;

		/// <summary>
		/// The load happens at the end of the frame.
		/// </summary>
		public static void LoadLevel(string name)
		{
			Engine.sceneToLoad = name;
		}

		public static AsyncOperation LoadLevelAsync(string name)
		{
			return Engine.loading = new AsyncOperation { scene = name };
		}

		/// <summary>
		/// Prints the address and opens nothing.
		/// </summary>
		public static void OpenURL(string url)
		{
			Console.WriteLine("OpenURL " + url);
		}

		public static void Quit()
		{
			Engine.HasQuit = true;
		}
	}

	/// <summary>
	/// An asynchronous scene load: progress goes up by a quarter each frame, then the scene loads.
	/// </summary>
	public class AsyncOperation
	{
		internal string scene;
		public bool isDone { get; internal set; }
		public float progress { get; internal set; }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
