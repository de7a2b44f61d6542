// A plain stand-in for the Unity engine: only the members that src/ and the start call.
using Vector3 = System.Numerics.Vector3;

namespace UnityEngine
{
	public class SerializeField : Attribute { }
	public class GameObject { }
	public class AudioClip { public string name; }
	public class Sprite { public string name; }
	public class Color { public static Color white = new(); }
	public enum KeyCode { Space = ' ' }
	public struct RaycastHit { public Collider collider; }

	public class Component
	{
		public Transform transform;
		public T GetComponent<T>() => transform.components.OfType<T>().FirstOrDefault();
	}

	public class MonoBehaviour : Component { }
	public class Collider : Component { }
	public class SpriteRenderer : Component { public Sprite sprite; }

	public class Animator : Component
	{
		string state = "Idle";
		/// <summary>
		/// Here a trigger switches the state at once, unlike Unity, where a trigger only feeds
		/// transitions.
		/// </summary>
		public void SetTrigger(string name) => state = name;
		public Animator GetCurrentAnimatorStateInfo(int layer) => this;
		public bool IsName(string name) => state == name;
	}

	public class Transform : Component
	{
		public static List<Transform> all = new();
		public List<Component> components = new();
		public string name, tag = "Untagged";
		public Transform parent;
		public Vector3 localPosition;
		public Transform(string name, Transform parent = null) { this.name = name; this.parent = parent; transform = this; all.Add(this); }
		public Vector3 position { get => (parent?.position ?? Vector3.Zero) + localPosition; set => localPosition += value - position; }
		public Vector3 right => Vector3.UnitX;
		/// <summary>
		/// These are fixed world axes that ignore rotation, unlike Unity's.
		/// </summary>
		public Vector3 forward => Vector3.UnitZ;
		public Transform FindChild(string name) => all.First(child => child.parent == this && child.name == name);
		public T AddComponent<T>() where T : Component, new() { var component = new T { transform = this }; components.Add(component); return component; }
	}

	public static class Input
	{
		public static string keys = "";
		static int Held(char key) => keys.Contains(key) ? 1 : 0;
		public static float GetAxisRaw(string axis) => axis == "Horizontal" ? Held('d') - Held('a') : Held('w') - Held('s');
		/// <summary>
		/// This is true on every call while the key is in the line, unlike Unity, which reports
		/// only the frame of the press.
		/// </summary>
		public static bool GetKeyDown(KeyCode key) => keys.Contains((char)key);
	}

	public static class Physics
	{
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance)
		{
			direction = Vector3.Normalize(direction);
			float Along(Collider collider) => Vector3.Dot(collider.transform.position - origin, direction);
			// Each collider counts as a point hit within 0.5 of the ray, unlike Unity's real
			// collider shapes.
			hit = new RaycastHit { collider = Transform.all.Select(each => each.GetComponent<Collider>()).Where(collider => collider != null && Along(collider) > 0 && Along(collider) <= maxDistance && Vector3.Distance(origin + direction * Along(collider), collider.transform.position) <= 0.5f).OrderBy(Along).FirstOrDefault() };
			return hit.collider != null;
		}
	}

	public static class AudioSource
	{
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Console.WriteLine("sound " + clip.name);
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
		public static void DrawRay(Vector3 start, Vector3 direction, Color color) { }
	}
}
