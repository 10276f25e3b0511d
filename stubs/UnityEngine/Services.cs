// Stand-in for the Unity engine (not Unity's code): saved preferences in memory, input, physics
// for the UI buttons, time, the log and the application.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> Values = new Dictionary<string, object>();

		public static int GetInt (string key) { return GetInt(key, 0); }
		public static int GetInt (string key, int defaultValue)
		{
			object value;
			return Values.TryGetValue(key, out value) && value is int ? (int)value : defaultValue;
		}
		public static void SetInt (string key, int value) { Values[key] = value; }
		public static string GetString (string key)
		{
			object value;
			return Values.TryGetValue(key, out value) && value is string ? (string)value : "";
		}
		public static void SetString (string key, string value) { Values[key] = value; }
		public static void DeleteAll () { Values.Clear(); }
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.Error.WriteLine("[log] " + message);
		}
	}

	public static class Input
	{
		static bool buttonDown;

		public static Vector3 mousePosition { get; set; }

		public static bool GetMouseButtonDown (int button) { return button == 0 && buttonDown; }

		// The host presses the left button for the next frame only.
		public static void SetMouseButtonDown (bool down) { buttonDown = down; }
	}

	public static class Physics
	{
		// The first active object with a box collider whose box holds the ray's x and y.
		public static bool Raycast (Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			foreach (GameObject go in Host.Objects())
			{
				BoxCollider box = go.GetComponent<BoxCollider>();
				Vector3 at = go.transform.position;
				if (box != null && Math.Abs(ray.origin.x - at.x) <= box.size.x / 2 && Math.Abs(ray.origin.y - at.y) <= box.size.y / 2)
				{
					hitInfo.transform = go.transform;
					return true;
				}
			}
			return false;
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}

	public static class Application
	{
		// Set by the host when it builds a scene.
		public static string loadedLevelName { get; set; }
		public static int loadedLevel { get; internal set; }
		public static string openedURL { get; internal set; }

		// At the end of the frame every object not kept by DontDestroyOnLoad goes.
		public static void LoadLevel (int index)
		{
			loadedLevel = index;
			Host.LevelLoading = true;
		}

		public static void OpenURL (string url)
		{
			openedURL = url;
		}
	}
}
