// A plain stand-in for the Unity engine: only what the scripts, the framework and the example call.
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
	public class GameObject
	{
		public static List<GameObject> Roots = new();
		public string name;
		public bool activeSelf = true;
		public Transform transform = new();
		internal float destroyAt = float.PositiveInfinity;
		List<MonoBehaviour> components = new();
		public GameObject(string name, GameObject parent = null)
		{
			this.name = name;
			(parent?.transform.children ?? Roots).Add(this);
		}
		public Collider2D collider2D => GetComponent<Collider2D>();
		public void SetActive(bool value) => activeSelf = value;
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public T AddComponent<T>() where T : MonoBehaviour, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			// Awake runs here even on an inactive object; Unity waits until the object becomes
			// active.
			Call(component, "Awake");
			return component;
		}
		static void Call(object target, string method) => target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(target, null);
		public static void Tick(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			// Update reaches only components on root objects, whether or not they are active or
			// enabled; Unity updates enabled components on any active object.
			foreach (var root in Roots.ToList())
				foreach (var component in root.components)
					Call(component, "Update");
			MonoBehaviour.Coroutines.RemoveAll(c => !c.MoveNext());
			Roots.RemoveAll(r => r.destroyAt <= Time.time);
		}
	}

	public class MonoBehaviour
	{
		internal static List<IEnumerator> Coroutines = new();
		public GameObject gameObject;
		public bool enabled = true;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		/// <summary>
		/// Unity runs the routine up to its first yield at once; here it first advances in the next
		/// Tick.
		/// </summary>
		public void StartCoroutine(IEnumerator routine) => Coroutines.Add(routine);
		public static void Destroy(GameObject obj, float t = 0) => obj.destroyAt = Math.Min(obj.destroyAt, Time.time + t);
	}

	public class Collider2D : MonoBehaviour { }

	public class Animator : MonoBehaviour { }

	public class AudioClip { }

	public class AudioSource : MonoBehaviour
	{
		public void PlayOneShot(AudioClip clip) { }
	}

	public class Transform
	{
		public Vector3 position;
		public Vector3 localScale = new(1, 1, 1);
		public List<GameObject> children = new();
	}

	public record struct Vector3(float x, float y, float z)
	{
		public static Vector3 zero => default;
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			t = Math.Clamp(t, 0f, 1f);
			return new(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}
	}

	public record struct Vector2(float x, float y)
	{
		public static Vector2 Lerp(Vector2 a, Vector2 b, float t) => Vector3.Lerp(a, b, t);
		public static implicit operator Vector3(Vector2 v) => new(v.x, v.y, 0);
		public static implicit operator Vector2(Vector3 v) => new(v.x, v.y);
	}

	public static class Time
	{
		public static float deltaTime, time;
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> values = new();
		public static int GetInt(string key) => values.GetValueOrDefault(key);
		public static void SetInt(string key, int value) => values[key] = value;
		public static void Save() { }
	}

	public static class Application
	{
		public static void LoadLevel(string name) => Console.WriteLine("LoadLevel " + name);
		public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
	}
}

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text;
	}
}
