// Stand-in for Unity's static services (UnityEngine): Time, Input, PlayerPrefs, Random, Debug, Application, Screen, QualitySettings, attributes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		internal static double timeExact, fixedTimeExact, realtime, levelStart;
		static float scale = 1f, fixedDelta = 0.02f, frameDelta;
		static bool inFixed;

		internal static void Reset()
		{
			timeExact = fixedTimeExact = realtime = levelStart = 0;
			scale = 1f; fixedDelta = 0.02f; frameDelta = 0f; inFixed = false;
		}

		internal static float fixedStep { get { return Mathf.Max(fixedDelta, 0.0001f); } }

		internal static void Advance(float seconds)
		{
			realtime += seconds;
			frameDelta = seconds * scale;
			timeExact += frameDelta;
		}

		internal static void BeginFixed() { inFixed = true; fixedTimeExact += fixedStep; }

		internal static void EndFixed() { inFixed = false; }

		internal static void LevelLoaded() { levelStart = timeExact; }

		public static float deltaTime { get { return inFixed ? fixedStep : frameDelta; } }

		public static float time { get { return (float)(inFixed ? fixedTimeExact : timeExact); } }

		public static float timeSinceLevelLoad { get { return (float)(timeExact - levelStart); } }

		public static float realtimeSinceStartup { get { return (float)realtime; } }

		public static float timeScale { get { return scale; } set { scale = Mathf.Max(0f, value); } }

		public static float fixedDeltaTime { get { return fixedDelta; } set { fixedDelta = value; } }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position { get; set; }

		public TouchPhase phase { get; set; }
	}

	public static class Input
	{
		internal static Touch[] touches = new Touch[0];

		public static Vector3 acceleration { get; internal set; }

		public static Vector3 mousePosition { get; set; }

		public static int touchCount { get { return touches.Length; } }

		public static Touch GetTouch(int index) { return touches[index]; }

		/// <summary>
		/// Every axis reads 0 in this stub, while Unity reports the axis's input and throws for an
		/// axis that is not set up.
		/// </summary>
		public static float GetAxisRaw(string axisName) { return 0f; }

		internal static void Reset()
		{
			touches = new Touch[0];
			acceleration = new Vector3(0f, 0f, -1f);
			mousePosition = Vector3.zero;
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		/// <summary>Host side: the file Save writes and Load reads; null keeps preferences in memory only.</summary>
		public static string path;

		internal static void Reset() { values.Clear(); path = null; }

		public static int GetInt(string key) { return GetInt(key, 0); }

		public static int GetInt(string key, int defaultValue) { return values.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }

		public static float GetFloat(string key) { return GetFloat(key, 0f); }

		public static float GetFloat(string key, float defaultValue) { return values.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }

		public static void SetInt(string key, int value) { values[key] = value; }

		public static void SetFloat(string key, float value) { values[key] = value; }

		public static bool HasKey(string key) { return values.ContainsKey(key); }

		public static void DeleteAll() { values.Clear(); }

		public static void Save()
		{
			if (path == null) return;
			var lines = new List<string>();
			foreach (var pair in values)
			{
				string kind = pair.Value is int ? "int" : pair.Value is float ? "float" : "string";
				lines.Add(kind + "\t" + pair.Key + "\t" + Convert.ToString(pair.Value, CultureInfo.InvariantCulture));
			}
			File.WriteAllLines(path, lines);
		}

		/// <summary>Host side: reads what an earlier Save wrote to path.</summary>
		public static void Load()
		{
			values.Clear();
			if (path == null || !File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path))
			{
				string[] parts = line.Split('\t');
				if (parts.Length != 3) continue;
				values[parts[1]] = parts[0] == "int" ? int.Parse(parts[2], CultureInfo.InvariantCulture)
					: parts[0] == "float" ? (object)float.Parse(parts[2], CultureInfo.InvariantCulture) : parts[2];
			}
		}
	}

	public static class Random
	{
		/// <summary>
		/// Seeded with 0, so every run draws the same sequence until InitState is called, whereas
		/// Unity seeds its generator differently on each launch.
		/// </summary>
		static System.Random generator = new System.Random(0);

		public static void InitState(int seed) { generator = new System.Random(seed); }

		public static int Range(int min, int max) { return max <= min ? min : generator.Next(min, max); }

		public static float Range(float min, float max) { return min + (float)(generator.Next(0, 1 << 24) / (double)((1 << 24) - 1)) * (max - min); }

		public static Vector3 insideUnitSphere
		{
			get
			{
				Vector3 v;
				do v = new Vector3(Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f)); while (v.sqrMagnitude > 1f);
				return v;
			}
		}

		public static Vector2 insideUnitCircle
		{
			get
			{
				Vector2 v;
				do v = new Vector2(Range(-1f, 1f), Range(-1f, 1f)); while (v.x * v.x + v.y * v.y > 1f);
				return v;
			}
		}
	}

	public static class Debug
	{
		/// <summary>
		/// Both log calls discard their message here, whereas Unity writes it to the console and
		/// player log.
		/// </summary>
		public static void Log(object message) { }

		public static void LogError(object message) { }
	}

	public static class Application
	{
		public static int targetFrameRate { get; set; } = -1;

		public static void LoadLevel(string name) { Host.RequestLoad(name); }

		public static AsyncOperation LoadLevelAsync(string name) { return Host.RequestLoad(name); }

		public static void OpenURL(string url) { Host.openedUrls.Add(url); }
	}

	public enum ScreenOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, AutoRotation }

	public static class Screen
	{
		public static int width { get; set; } = 750;

		public static int height { get; set; } = 1334;

		public static int sleepTimeout { get; set; }

		public static ScreenOrientation orientation { get; set; } = ScreenOrientation.Portrait;
	}

	public static class QualitySettings
	{
		/// <summary>Host side: the device's quality level, a plain value as Screen's sizes are.</summary>
		public static int level { get; set; } = 2;

		public static int GetQualityLevel() { return level; }
	}

	public struct Rect
	{
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

		public float x, y, width, height;
	}

	/// <summary>Immediate-mode buttons: none is pressed here.</summary>
	public static class GUI
	{
		/// <summary>
		/// Never pressed in this stub, whereas Unity returns true on the frame a click on the
		/// button is released.
		/// </summary>
		public static bool Button(Rect position, string text) { return false; }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }

	/// <summary>
	/// The type argument is dropped, so nothing here adds the required component, as Unity does
	/// when a class with this attribute is added.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute { public RequireComponent(Type type) { } }

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
}
