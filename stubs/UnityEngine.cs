// Stand-in for the Unity engine, a host program that no registry serves: only the members that the
// game, the example and the tests call, with plain behaviour and no rendering, physics or sound.
// Engine.Frame() plays the engine's loop one frame at a time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}
	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero => new Vector3();
	}
	public struct Quaternion { }
	public struct Rect {
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}
	public class Color { public static readonly Color black = new Color(), grey = new Color(); }

	public class Object {
		public string name;
		// An active copy of the object and of each of its components, placed at position.
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) {
			var copy = new GameObject { name = original.name, tag = original.tag };
			copy.components = original.components.Select(c => c.Copy(copy)).ToList();
			copy.transform.position = position; copy.transform.rotation = rotation;
			return copy;
		}
		public static void Destroy(GameObject obj) { Engine.scene.Remove(obj); }
	}
	public class Texture : Object { }
	public class Material : Object { public Vector2 mainTextureOffset; }

	public class GameObject : Object {
		internal List<Component> components = new List<Component>();
		public bool active = true;
		public string tag;
		public GameObject() {
			AddComponent<Transform>();
			Engine.scene.Add(this);
		}
		public Transform transform => GetComponent<Transform>();
		public T AddComponent<T>() where T : Component, new() {
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}
		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
		public void SendMessage(string methodName, object value) {
			foreach (var component in components.ToArray()) component.Call(methodName, value);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public Renderer renderer => gameObject.GetComponent<Renderer>();
		public GUITexture guiTexture => gameObject.GetComponent<GUITexture>();
		public GUIText guiText => gameObject.GetComponent<GUIText>();
		public Animation animation => gameObject.GetComponent<Animation>();
		public bool active { get => gameObject.active; set => gameObject.active = value; }
		public string tag => gameObject.tag;
		internal virtual Component Copy(GameObject owner) {
			var copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			return copy;
		}
		// Calls a method by name, public or private, as the engine does; none when it is missing.
		internal object Call(string methodName, params object[] args) {
			var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null || method.GetParameters().Length != args.Length) return null;
			return method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}
	public class Transform : Component {
		public Vector3 position; public Quaternion rotation;
		public void Translate(float x, float y, float z) { position.x += x; position.y += y; position.z += z; }
	}
	public class Renderer : Component { public Material material; }
	public class GUIText : Component { public string text; }
	public class Collider : Component { }
	public class GUITexture : Component {
		public Rect pixelInset;
		public Texture texture;
		public bool HitTest(Vector2 p) {
			return p.x >= pixelInset.x && p.x <= pixelInset.x + pixelInset.width && p.y >= pixelInset.y && p.y <= pixelInset.y + pixelInset.height;
		}
	}
	public class Animation : Component {
		public string lastPlayed;
		public void Play(string animation) { lastPlayed = animation; }
	}
	public class MonoBehaviour : Component {
		internal class Invocation { public string methodName; public float next, rate; }
		internal List<Invocation> invocations = new List<Invocation>();
		internal bool started;
		internal IEnumerator routine;
		internal float resumeAt;
		public void InvokeRepeating(string methodName, float time, float repeatRate) {
			invocations.Add(new Invocation { methodName = methodName, next = Time.time + time, rate = repeatRate });
		}
		// Once: an invocation with no repeat rate.
		public void Invoke(string methodName, float time) { InvokeRepeating(methodName, time, 0); }
		internal override Component Copy(GameObject owner) {
			var copy = (MonoBehaviour)base.Copy(owner);
			copy.invocations = new List<Invocation>();
			copy.started = false;
			copy.routine = null;
			return copy;
		}
		// Runs the coroutine to its next yield; a WaitForSeconds holds it that long in game time.
		internal void Resume() {
			if (!routine.MoveNext()) routine = null;
			else resumeAt = Time.time + (routine.Current is WaitForSeconds wait ? wait.seconds : 0);
		}
	}
	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public struct Touch { public Vector2 position; public TouchPhase phase; }
	public static class Input {
		public static Touch[] touches = new Touch[0];
		public static int touchCount => touches.Length;
		public static Vector3 acceleration;
	}
	public static class Screen { public static int width = 800, height = 480; }
	public static class Time { public static float time, timeScale = 1; }
	public static class RenderSettings { public static Color ambientLight; }
	public static class Handheld {
		public static bool vibrated;
		public static void Vibrate() { vibrated = true; }
	}
	public static class Debug { public static void Log(object message) { Console.WriteLine(message); } }
	public static class Application {
		public static string loadedLevelName;
		// The old scene's objects leave at once; the host builds the new scene's objects.
		public static void LoadLevel(string name) {
			loadedLevelName = name;
			Engine.scene.Clear();
		}
	}
	// Saved as key=value lines in a small text file, read on each Get and written on each Set.
	public static class PlayerPrefs {
		public static string path = "PlayerPrefs.txt";
		static Dictionary<string, string> Read() {
			if (!File.Exists(path)) return new Dictionary<string, string>();
			return File.ReadAllLines(path).Select(line => line.Split('=', 2)).ToDictionary(pair => pair[0], pair => pair[1]);
		}
		public static int GetInt(string key) { return Read().TryGetValue(key, out var value) ? int.Parse(value) : 0; }
		public static string GetString(string key, string defaultValue) { return Read().TryGetValue(key, out var value) ? value : defaultValue; }
		public static void SetInt(string key, int value) { SetString(key, value.ToString()); }
		public static void SetString(string key, string value) {
			var prefs = Read();
			prefs[key] = value;
			File.WriteAllLines(path, prefs.Select(pair => pair.Key + "=" + pair.Value));
		}
	}

	// The engine's loop: the objects of the open scene and one frame of 0.02 s of game time.
	public static class Engine {
		public static List<GameObject> scene = new List<GameObject>();
		// Over a copy of the scene; each behaviour only while its object is active and still in the scene.
		static IEnumerable<MonoBehaviour> Live() {
			return scene.ToArray().SelectMany(g => g.components.ToArray()).OfType<MonoBehaviour>()
				.Where(b => b.gameObject.active && scene.Contains(b.gameObject));
		}
		static void Send(string methodName) {
			foreach (var behaviour in Live()) behaviour.Call(methodName);
		}
		public static void Frame() {
			foreach (var behaviour in Live().Where(b => !b.started)) {
				behaviour.started = true;
				if (behaviour.Call("Start") is IEnumerator routine) {
					behaviour.routine = routine;
					behaviour.Resume();
				}
			}
			if (Time.timeScale != 0) {
				// Exact 0.02 s steps, so that a call due after 2 s or 15 s lands on a set frame.
				Time.time = (float)Math.Round(Time.time + 0.02, 2);
				Send("FixedUpdate");
				foreach (var behaviour in Live())
					foreach (var due in behaviour.invocations.Where(i => i.next <= Time.time + 0.001f).ToArray()) {
						if (due.rate == 0) behaviour.invocations.Remove(due);
						due.next += due.rate;
						behaviour.Call(due.methodName);
					}
			}
			Send("Update");
			foreach (var behaviour in Live().Where(b => b.routine != null && b.resumeAt <= Time.time + 0.001f))
				behaviour.Resume();
			Send("OnGUI");
			for (int i = 0; i < Input.touches.Length; i++) Input.touches[i].phase = TouchPhase.Stationary;
		}
	}
}
