// Stand-in for the Unity engine (not Unity's code): the built-in components the scripts use.
// Nothing is drawn or heard; they hold what the scripts set.
namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled = true;
		Material[] sharedMaterials = new Material[1];

		public Material material { get { return sharedMaterials[0]; } set { sharedMaterials[0] = value; } }

		// A copy of the array; the materials in it are the renderer's own.
		public Material[] materials
		{
			get { return (Material[])sharedMaterials.Clone(); }
			set { sharedMaterials = (Material[])value.Clone(); }
		}
	}

	public class MeshRenderer : Renderer { }

	public class TextMesh : Component
	{
		public string text;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool loop;
		public float minDistance = 1;
		public float dopplerLevel = 1;
		public bool isPlaying;

		public void Play () { isPlaying = true; }

		public void PlayOneShot (AudioClip clip) { }
	}

	public class BoxCollider : Component
	{
		// Centred on the object.
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public class Camera : Behaviour
	{
		// The first active camera on an object tagged MainCamera.
		public static Camera main
		{
			get
			{
				foreach (GameObject go in Host.Objects())
					if (go.tag == "MainCamera" && go.camera != null)
						return go.camera;
				return null;
			}
		}

		// Keeps the screen point as the ray's origin, looking into the screen.
		public Ray ScreenPointToRay (Vector3 position)
		{
			return new Ray(position, new Vector3(0, 0, 1));
		}
	}
}
