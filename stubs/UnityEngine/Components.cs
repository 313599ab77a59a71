// Stand-in for the Unity engine: the components that the scripts read and write, with no physics,
// sound or drawing behind them but what the loop does.
using System.Linq;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity;

		/// <summary>
		/// Nothing turns in the stand-in, so the torque is dropped.
		/// </summary>
		public void AddRelativeTorque(float x, float y, float z)
		{
		}
	}

	/// <summary>
	/// One box of this size around its object's position.
	/// </summary>
	public class Collider : Component
	{
		public bool isTrigger;
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public class Collision
	{
		public GameObject gameObject { get; }

		internal Collision(GameObject other)
		{
			gameObject = other;
		}
	}

	public class AudioSource : Component
	{
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}
	}

	public class Material
	{
		public Vector2 mainTextureOffset;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class Camera : Component
	{
		/// <summary>
		/// The first active camera tagged MainCamera.
		/// </summary>
		public static Camera main => FindObjectsOfType(typeof(Camera)).Cast<Camera>().FirstOrDefault(c => c.gameObject.tag == "MainCamera");
	}

	public class GUIText : Component
	{
		public string text = "";
	}

	public class GUITexture : Component
	{
	}

	public class TextMesh : Component
	{
		public string text = "";
	}
}
