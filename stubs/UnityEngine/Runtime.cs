// Stand-in for the Unity engine (UnityEngine, UnityEngine.SceneManagement): input, time, screen, saved
// settings, scenes, resources, the device's application calls, logging and random numbers.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Ended, Canceled }
	public enum ScreenOrientation { Portrait, LandscapeLeft }

	public struct Touch
	{
		public int fingerId { get; set; }
		public Vector2 position { get; set; }
		public Vector2 deltaPosition { get; set; }
		public TouchPhase phase { get; set; }
	}

	public static class Input
	{
		internal static Touch[] touchList = new Touch[0];
		internal static readonly bool[] buttonsNow = new bool[3], buttonsBefore = new bool[3];
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static Vector3 mousePosition;
		public static Touch[] touches { get { return (Touch[])touchList.Clone(); } }
		public static int touchCount { get { return touchList.Length; } }
		public static Touch GetTouch(int index) { return touchList[index]; }
		public static bool GetMouseButtonDown(int b) { return buttonsNow[b] && !buttonsBefore[b]; }
		public static bool GetMouseButtonUp(int b) { return !buttonsNow[b] && buttonsBefore[b]; }
		/// <summary>
		/// An axis that was never set gives 0 here; Unity throws an ArgumentException for an axis
		/// name that is not set up in its input settings.
		/// </summary>
		public static float GetAxis(string name) { return axes.TryGetValue(name, out float v) ? v : 0f; }
		/// <summary>No named buttons (joystick or keys) on this host.</summary>
		public static bool GetButton(string name) { return false; }
		internal static void EndFrame() { Array.Copy(buttonsNow, buttonsBefore, 3); }
		internal static void Reset()
		{
			touchList = new Touch[0]; mousePosition = Vector3.zero; axes.Clear();
			Array.Clear(buttonsNow, 0, 3); Array.Clear(buttonsBefore, 0, 3);
		}
	}

	public static class Time
	{
		public static float deltaTime;
		public static float time;
		public static float timeScale = 1f;
		public static int frameCount;
		public static float realtimeSinceStartup;
	}

	public static class SleepTimeout { public const int NeverSleep = -1; }

	public static class Screen
	{
		public static int width = 1280, height = 720;
		public static int sleepTimeout;
		public static ScreenOrientation orientation = ScreenOrientation.LandscapeLeft;
		public static void SetResolution(int w, int h, bool fullscreen) { width = w; height = h; }
	}

	/// <summary>Saved settings, kept for the life of the process.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();
		public static int GetInt(string key) { return values.TryGetValue(key, out int v) ? v : 0; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void DeleteAll() { values.Clear(); }
	}

	/// <summary>The prefabs are missing art: each load gives a blank placeholder object named as asked.</summary>
	public static class Resources
	{
		public static Object Load(string path)
		{
			var g = new GameObject(path.Substring(path.LastIndexOf('/') + 1)) { isAsset = true };
			g.SetActiveSilently(true);
			EngineHost.objects.Remove(g);
			return g;
		}
		public static void UnloadUnusedAssets() { }
	}

	public static class Application
	{
		public static void OpenURL(string url) { Debug.Log("OpenURL: " + url); }
	}

	public enum FullScreenMovieControlMode { CancelOnInput }
	public static class Handheld
	{
		public static bool PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode) { Debug.Log("PlayFullScreenMovie: " + path); return true; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + message); }
		public static void LogException(Exception e) { Console.WriteLine("Exception: " + e); }
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
	}

	public static class Random
	{
		static System.Random random = new System.Random();
		/// <summary>An int in [min, max).</summary>
		public static int Range(int min, int max) { return max <= min ? min : random.Next(min, max); }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute { public RequireComponent(Type type) { } }
	[AttributeUsage(AttributeTargets.Class)]
	public class ExecuteInEditMode : Attribute { }
	[AttributeUsage(AttributeTargets.Class)]
	public class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute { }
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
	}

	/// <summary>Records the scene asked for; the scenes themselves are engine files that the host builds.</summary>
	public static class SceneManager
	{
		static Scene active = new Scene { name = "" };
		public static Scene GetActiveScene() { return active; }
		/// <summary>
		/// The new name is active at once here; Unity completes the load in the next frame, so
		/// GetActiveScene still returns the old scene until then.
		/// </summary>
		public static void LoadScene(string name) { active = new Scene { name = name }; Debug.Log("LoadScene: " + name); }
		internal static void Reset() { active = new Scene { name = "" }; }
	}
}
