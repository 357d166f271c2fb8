// A plain stand-in for the Unity engine, which can't be had here: only the members that the project's code calls.
// GUI.Label stands in for the renderer and prints where it draws and what; MonoBehaviour runs Invoke on game time.
using System.Reflection;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}
	public struct Vector3 {
		public float x, y, z;
		public static Vector3 zero => new Vector3(0, 0, 0);
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public override string ToString() => $"({x}, {y}, {z})";
	}
	public struct Rect {
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}
	public struct Color {
		public float r, g, b;
		public static Color blue = new Color { b = 1 };
	}
	public enum TextAnchor { MiddleLeft }
	public class Font {}
	public class GUIContent {
		public string text;
		public GUIContent(string text) { this.text = text; }
	}
	public class GUIStyleState { public Color textColor; }
	public class GUIStyle {
		public Font font;
		public int fontSize;
		public TextAnchor alignment;
		public GUIStyleState normal = new GUIStyleState();
		public GUIStyle() {}
		public GUIStyle(GUIStyle other) { font = other.font; fontSize = other.fontSize; alignment = other.alignment; normal.textColor = other.normal.textColor; }
		/// <summary>
		/// Estimates the size as half the font size per character of the longest line, by one font
		/// size per line, in integer arithmetic: "ab\ncde" at size 20 gives 30 by 40. Unity
		/// measures the font's actual glyphs.
		/// </summary>
		public Vector2 CalcSize(GUIContent content)
		{
			var lines = content.text.Split('\n');
			return new Vector2(lines.Max(l => l.Length) * fontSize / 2, lines.Length * fontSize);
		}
	}
	public class GUISkin { public GUIStyle label = new GUIStyle(); }
	public static class GUI {
		public static GUISkin skin = new GUISkin();
		public static void Label(Rect position, string text, GUIStyle style) => Console.WriteLine($"Label at ({position.x}, {position.y}): {text}");
	}
	public static class Screen {
		/// <summary>
		/// Fixed at 800 by 700, where Unity reports the current window size.
		/// </summary>
		public static int width = 800, height = 700;
	}
	public class Camera {
		public static Camera main = new Camera();
		// orthographic, 100 pixels a unit, world origin at the screen's centre
		public Vector3 WorldToScreenPoint(Vector3 p) => new Vector3(Screen.width / 2 + p.x * 100, Screen.height / 2 + p.y * 100, p.z);
	}
	public class Transform {
		public Vector3 position, localScale = new Vector3(1, 1, 1);
	}
	public class GameObject {
		internal static List<GameObject> scene = new List<GameObject>();
		public string name;
		public Transform transform = new Transform();
		public bool activeSelf { get; private set; } = true;
		public GameObject(string name) { this.name = name; scene.Add(this); }
		public static GameObject Find(string name) => scene.Find(g => g.activeSelf && g.name == name);
		public void SetActive(bool value) => activeSelf = value;
		/// <summary>
		/// Unity calls Awake on a new component at once when its object is active, but this stub
		/// only creates it.
		/// </summary>
		public T AddComponent<T>() where T : MonoBehaviour, new() => new T { gameObject = this };
	}
	public class MonoBehaviour {
		internal static float time;
		static List<(MonoBehaviour who, string method, float when)> invokes = new();
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public void Invoke(string methodName, float seconds) => invokes.Add((this, methodName, time + seconds));
		internal void Send(string message) => GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
		internal static void Tick(float seconds)
		{
			time += seconds;
			foreach(var i in invokes.FindAll(i => i.when <= time)) { invokes.Remove(i); i.who.Send(i.method); }
		}
	}
	public static class PlayerPrefs {
		const string File = "PlayerPrefs.txt";
		static Dictionary<string, int> Load() => System.IO.File.Exists(File) ? System.IO.File.ReadAllLines(File).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new Dictionary<string, int>();
		public static int GetInt(string key) => Load().GetValueOrDefault(key);
		public static void SetInt(string key, int value)
		{
			var prefs = Load();
			prefs[key] = value;
			System.IO.File.WriteAllLines(File, prefs.Select(p => p.Key + "=" + p.Value));
		}
	}
	public static class Input {
		internal static bool click;
		public static bool GetMouseButtonDown(int button) => button == 0 && click;
	}
}
