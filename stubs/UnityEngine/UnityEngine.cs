// Stand-in for the Unity engine (UnityEngine), not Unity itself: only the members that the game's
// scripts call, and the engine's part that they rest on (scenes, frames, messages, 2D physics,
// PlayerPrefs, taps). Art, sound and rendering are left out; the GUI is recorded, not drawn.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 zero => new Vector2(0, 0);
		public static Vector2 up => new Vector2(0, 1);
		public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public Vector3(float x, float y) : this(x, y, 0) { }
		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static bool operator ==(Vector3 a, Vector3 b) { var d = a - b; return d.x * d.x + d.y * d.y + d.z * d.z < 1e-10f; }
		public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
		public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:0.00}, {1:0.00})", x, y);
	}

	public struct Quaternion
	{
		public Vector3 eulerAngles;
		public static Quaternion identity => new Quaternion();
		public static Quaternion Euler(float x, float y, float z) => new Quaternion { eulerAngles = new Vector3(x, y, z) };
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector2 p) => p.x >= x && p.x < x + width && p.y >= y && p.y < y + height;
		public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:0}, {1:0}, {2:0}, {3:0})", x, y, width, height);
	}

	public class RectOffset { public int left, right, top, bottom; }

	public class GUIStyle
	{
		public int fontSize;
		public RectOffset padding = new RectOffset();
	}

	public enum SystemLanguage { Afrikaans, Arabic, Chinese, Czech, Danish, Dutch, English, French, German, Italian, Japanese, Polish, Portuguese, Romanian, Russian, Spanish, Turkish, Ukrainian, Unknown }

	public static class Screen
	{
		public static int width = 480, height = 800;
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Time
	{
		public const float fixedStep = 0.02f;
		public static float timeScale = 1;
		public static float time;
		public static float deltaTime => fixedStep * timeScale;
	}

	public static class Input
	{
		public static bool GetButtonDown(string buttonName) => buttonName == "Fire1" && Engine.tapped;
	}

	public static class Random
	{
		static System.Random rng = new System.Random();
		public static int seed { set { rng = new System.Random(value); } }
		public static int Range(int min, int max) => max <= min ? min : rng.Next(min, max);
		public static float Range(float min, float max) => min + (float)(rng.Next() / (double)(int.MaxValue - 1)) * (max - min);
	}

	public static class Debug
	{
		public static void Log(object message) => Console.Error.WriteLine(message);
	}

	/// <summary>A key/value store kept in the file at <see cref="path"/>: one "key TAB type TAB value" line a key.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		static string file;
		public static string path
		{
			get => file;
			set
			{
				file = value;
				values.Clear();
				if (file == null || !File.Exists(file)) return;
				foreach (var line in File.ReadAllLines(file))
				{
					var p = line.Split('\t');
					if (p.Length < 3) continue;
					values[p[0]] = p[1] == "int" ? int.Parse(p[2], CultureInfo.InvariantCulture)
						: p[1] == "float" ? float.Parse(p[2], CultureInfo.InvariantCulture) : (object)p[2];
				}
			}
		}
		public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
		public static float GetFloat(string key, float defaultValue = 0) => values.TryGetValue(key, out var v) && v is float f ? f : defaultValue;
		public static string GetString(string key, string defaultValue = "") => values.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
		public static void SetInt(string key, int value) => Set(key, value);
		public static void SetFloat(string key, float value) => Set(key, value);
		public static void SetString(string key, string value) => Set(key, value);
		/// <summary>Writes the file only when a value changes: GameManager saves the coins every frame after a death.</summary>
		static void Set(string key, object value)
		{
			if (values.TryGetValue(key, out var was) && was.Equals(value)) return;
			values[key] = value;
			if (file == null) return;
			File.WriteAllLines(file, values.Select(kv => kv.Key + "\t" + (kv.Value is int ? "int" : kv.Value is float ? "float" : "string")
				+ "\t" + Convert.ToString(kv.Value, CultureInfo.InvariantCulture)));
		}
	}

	public static class Application
	{
		public static int loadedLevel;
		public static SystemLanguage systemLanguage = SystemLanguage.English;
		public static void LoadLevel(int index) => Engine.pendingLevel = index;
		public static void LoadLevel(string name) => Engine.pendingLevel = Engine.SceneIndex(name);
		public static void Quit() => Engine.quit = true;
	}

	public static class GUI
	{
		public static void Box(Rect position, string text, GUIStyle style) => Engine.gui.Add(("box", position, text));
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Engine.gui.Add(("button", position, text));
			if (Engine.click is Vector2 p && position.Contains(p)) { Engine.click = null; return true; }
			return false;
		}
	}

	public class Object
	{
		public string name;
		internal bool destroyed;
		internal Object Copy() => (Object)MemberwiseClone();
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Engine.Clone((GameObject)original, position, rotation);
		public static void Destroy(Object obj) => Destroy(obj, 0);
		public static void Destroy(Object obj, float t)
		{
			float due = Time.time + t;
			if (!Engine.doomed.TryGetValue(obj, out var was) || due < was) Engine.doomed[obj] = due;
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		internal readonly List<Component> components = new List<Component>();
		public readonly Transform transform;
		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}
		public bool activeInHierarchy => activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public void SetActive(bool value) => activeSelf = value;
		public Collider collider => GetComponent<Collider>();
		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
		/// <summary>Adds a component; like Unity's serializer, it fills the GUIStyle fields left empty.</summary>
		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			foreach (var f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
				if (f.FieldType == typeof(GUIStyle) && f.GetValue(c) == null) f.SetValue(c, new GUIStyle());
			components.Add(c);
			return c;
		}
		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		public static GameObject FindGameObjectWithTag(string tag) => Engine.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		public Component GetComponent(Type type) => gameObject.GetComponent(type);
		public Rigidbody2D rigidbody2D => GetComponent<Rigidbody2D>();
		public Collider collider => GetComponent<Collider>();
	}

	public class Behaviour : Component { public bool enabled = true; }

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		public void InvokeRepeating(string methodName, float time, float repeatRate) => Engine.invokes.Add(new Engine.Invocation { target = this, method = methodName, due = Time.time + time, rate = repeatRate });
		public void CancelInvoke(string methodName) => Engine.invokes.RemoveAll(i => i.target == this && i.method == methodName);
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 eulerAngles;
		/// <summary>Setting the parent keeps the world position, as Unity's parent setter does.</summary>
		public Transform parent
		{
			get => parentTransform;
			set
			{
				var p = position;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = p;
			}
		}
		public Vector3 position
		{
			get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
			set => localPosition = parentTransform == null ? value : value - parentTransform.position;
		}
		public Quaternion rotation { get => new Quaternion { eulerAngles = eulerAngles }; set => eulerAngles = value.eulerAngles; }
		public void Translate(float x, float y, float z) => position += new Vector3(x, y, z);
		public void Rotate(float xAngle, float yAngle, float zAngle) => eulerAngles += new Vector3(xAngle, yAngle, zAngle);
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float gravityScale = 1;
		public bool isKinematic;
	}

	public class Collider : Behaviour { }
	public class Collider2D : Collider { }
	public class BoxCollider2D : Collider2D { public Vector2 size = new Vector2(1, 1); }

	public class Sprite : Object { }
	public class SpriteRenderer : Behaviour
	{
		public Sprite sprite;
		public Color color = new Color(1, 1, 1, 1);
	}
	public class TextMesh : Component { public string text = ""; }
	public class Animator : Behaviour
	{
		public List<string> triggers = new List<string>();
		public void SetTrigger(string name) => triggers.Add(name);
	}

	public static class Social
	{
		public static SocialPlatforms.ISocialPlatform Active;
		public static SocialPlatforms.ILocalUser localUser => Active.localUser;
		public static void ReportScore(long score, string board, Action<bool> callback) => Active.ReportScore(score, board, callback);
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		bool authenticated { get; }
		void Authenticate(Action<bool> callback);
	}

	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }
		void ReportScore(long score, string board, Action<bool> callback);
	}
}
