// Stand-in for the Unity engine (not Unity's code): the object model the game's scripts use.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		// Takes effect at the end of the frame.
		public static void Destroy (Object obj)
		{
			// In this stub a destroyed object never compares equal to null; at the frame's end it
			// only leaves the scene or its object's component list, whereas Unity makes a
			// destroyed object equal null.
			Host.Doomed.Add(obj);
		}

		// Keeps the object's root through Application.LoadLevel.
		public static void DontDestroyOnLoad (Object target)
		{
			GameObject go = target is Component ? ((Component)target).gameObject : target as GameObject;
			if (go != null)
				go.kept = true;
		}

		// Copies a GameObject, its children and its components into a new root at the given place.
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			// Only a GameObject can be copied here; Unity also instantiates a component together
			// with its object.
			GameObject copy = ((GameObject)original).Copy(null);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
	}

	public class GameObject : Object
	{
		public readonly Transform transform;
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		bool active = true;

		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			Host.Roots.Add(this);
		}

		public bool activeSelf { get { return active; } }

		// False once the object is destroyed or taken out of the scene.
		public bool activeInHierarchy
		{
			get
			{
				Transform parent = transform.parent;
				return active && (parent == null ? Host.Roots.Contains(this) : parent.gameObject.activeInHierarchy);
			}
		}

		public Camera camera { get { return GetComponent<Camera>(); } }

		public void SetActive (bool value)
		{
			active = value;
		}

		public T GetComponent<T> () where T : Component
		{
			foreach (Component c in components)
				if (c is T)
					return (T)c;
			return null;
		}

		public T AddComponent<T> () where T : Component, new()
		{
			// Awake and OnEnable wait for the next Host.Frame in this stub, whereas Unity calls
			// them inside AddComponent on an active object.
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		// Finds an active object by name, or by a '/' path from a root.
		public static GameObject Find (string name)
		{
			string[] path = name.Split('/');
			foreach (GameObject root in Host.Roots.ToArray())
			{
				GameObject found = path.Length > 1
					? (root.name == path[0] ? Found(root.transform.Find(name.Substring(path[0].Length + 1))) : null)
					: root.FindActive(name);
				if (found != null && found.activeInHierarchy)
					return found;
			}
			return null;
		}

		static GameObject Found (Transform t)
		{
			return t == null ? null : t.gameObject;
		}

		GameObject FindActive (string name)
		{
			if (!active)
				return null;
			if (this.name == name)
				return this;
			foreach (Transform child in transform.children)
			{
				GameObject found = child.gameObject.FindActive(name);
				if (found != null)
					return found;
			}
			return null;
		}

		internal GameObject Copy (Transform parent)
		{
			GameObject copy = new GameObject(name);
			copy.tag = tag;
			copy.active = active;
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.rotation = transform.rotation;
			foreach (Component c in components)
				copy.components.Add(c.CopyFor(copy));
			foreach (Transform child in transform.children)
				child.gameObject.Copy(copy.transform);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public Transform transform { get { return gameObject.transform; } }

		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		internal virtual Component CopyFor (GameObject owner)
		{
			Component copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			return copy;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		internal override Component CopyFor (GameObject owner)
		{
			MonoBehaviour copy = (MonoBehaviour)base.CopyFor(owner);
			copy.awoken = copy.started = false;
			return copy;
		}
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;
		public Vector3 localPosition;
		public Quaternion rotation;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				if (parentTransform == null)
					Host.Roots.Remove(gameObject);
				else
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value == null)
					Host.Roots.Add(gameObject);
				else
					value.children.Add(this);
				position = world;
			}
		}

		public Vector3 position
		{
			// Only parent positions are added here; Unity also applies parent rotation and scale.
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public int childCount { get { return children.Count; } }

		// A direct child by name, or a deeper one by path; inactive ones too.
		public Transform Find (string name)
		{
			Transform t = this;
			foreach (string part in name.Split('/'))
			{
				t = t.children.Find(c => c.name == part);
				if (t == null)
					return null;
			}
			return t;
		}

		public Transform FindChild (string name)
		{
			return Find(name);
		}
	}
}
