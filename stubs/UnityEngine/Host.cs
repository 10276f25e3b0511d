// Stand-in for the Unity engine (not Unity's code): the frame step that the host runs.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Host
	{
		internal static readonly List<GameObject> Roots = new List<GameObject>();
		internal static readonly List<Object> Doomed = new List<Object>();
		internal static bool LevelLoading;

		// Active objects, depth first from the roots in the order they were made.
		internal static IEnumerable<GameObject> Objects ()
		{
			Stack<Transform> open = new Stack<Transform>(Roots.Select(r => r.transform).Reverse());
			while (open.Count > 0)
			{
				Transform t = open.Pop();
				if (!t.gameObject.activeSelf)
					continue;
				yield return t.gameObject;
				for (int i = t.children.Count - 1; i >= 0; i--)
					open.Push(t.children[i]);
			}
		}

		// One frame: Awake and OnEnable for components first seen, then Start once, then Update on
		// enabled behaviours of active objects; destroys and level loads take effect at its end.
		public static void Frame (float deltaTime)
		{
			Time.deltaTime = deltaTime;
			List<MonoBehaviour> seen = Objects().SelectMany(go => go.components.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour b in seen.Where(b => !b.awoken))
			{
				b.awoken = true;
				Call(b, "Awake");
				if (b.enabled)
					Call(b, "OnEnable");
			}
			foreach (MonoBehaviour b in seen.Where(b => !b.started && b.enabled && b.gameObject.activeInHierarchy))
			{
				b.started = true;
				Call(b, "Start");
			}
			foreach (MonoBehaviour b in seen.Where(b => b.started && b.enabled && b.gameObject.activeInHierarchy))
				Call(b, "Update");

			foreach (Object doomed in Doomed)
			{
				if (doomed is GameObject)
				{
					((GameObject)doomed).transform.parent = null;
					Roots.Remove((GameObject)doomed);
				}
				else
					((Component)doomed).gameObject.components.Remove((Component)doomed);
			}
			Doomed.Clear();
			if (LevelLoading)
				Roots.RemoveAll(r => !r.kept);
			LevelLoading = false;
			Input.SetMouseButtonDown(false);
		}

		// Takes an object out of the scene, as a prefab that Instantiate copies.
		public static GameObject Prefab (GameObject go)
		{
			Roots.Remove(go);
			return go;
		}

		// An empty scene, fresh preferences and assets, and no level load or address opened.
		public static void Reset ()
		{
			Roots.Clear();
			Doomed.Clear();
			LevelLoading = false;
			Application.loadedLevel = 0;
			Application.openedURL = null;
			PlayerPrefs.DeleteAll();
			Resources.Loaded.Clear();
		}

		static void Call (MonoBehaviour b, string method)
		{
			MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try
			{
				if (m != null)
					m.Invoke(b, null);
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}
	}
}
