// Stand-in for Unity's engine (UnityEngine): Time, Input, PlayerPrefs (in memory), Application and Debug,
// with Unity's names and meanings. The host class (Host.cs) sets time and input. Not Unity's code.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get { return (float)Host.now; } }
		public static float timeSinceLevelLoad { get { return (float)(Host.now - Host.levelLoadedAt); } }
		public static float realtimeSinceStartup { get { return (float)Host.now; } }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public Vector2 deltaPosition;
		public TouchPhase phase;
	}

	public static class Input
	{
		internal static readonly List<Touch> touches = new List<Touch>();
		internal static readonly HashSet<string> keys = new HashSet<string>();

		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		public static bool GetKey(string name) { return keys.Contains(name); }
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key) { return values.TryGetValue(key, out object v) && v is int i ? i : 0; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static string GetString(string key) { return values.TryGetValue(key, out object v) && v is string s ? s : ""; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static void DeleteAll() { values.Clear(); }
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";

		/// <summary>No scenes here: the name is kept and logged, and the level clock starts again.</summary>
		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			Host.levelLoadedAt = Host.now;
			Debug.Log("LoadLevel " + name);
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.Error.WriteLine(message); }
	}
}
