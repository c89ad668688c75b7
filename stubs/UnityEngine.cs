// Stand-in for the Unity engine, which can't be had here: only what the game's scripts and the
// start call, run headless. Engine is the player loop; the start builds the scenes and runs frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {
		public static List<GameObject> objects = new List<GameObject>();
		internal static List<GameObject> doomed = new List<GameObject>();
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		internal static List<AsyncOperation> loads = new List<AsyncOperation>();
		static List<Action> later = new List<Action>();
		static Dictionary<int, Action> scenes = new Dictionary<int, Action>();
		internal static double time;
		internal static int frame;

		public static void Register (int buildIndex, Action build) { scenes[buildIndex] = build; }

		// Runs the job at the start of the next frame.
		public static void Later (Action job) { later.Add(job); }

		public static void Reset () {
			objects.Clear(); doomed.Clear(); coroutines.Clear(); loads.Clear(); later.Clear(); scenes.Clear();
			PlayerPrefs.keys.Clear();
			QualitySettings.level = 0;
			GUI.lastText = null;
			Time.deltaTime = 1 / 60f;
			time = 0;
			frame = 0;
		}

		public static void Frame () {
			List<Action> jobs = later;
			later = new List<Action>();
			foreach (Action job in jobs) job();
			List<MonoBehaviour> all = objects.SelectMany(o => o.components).ToList();
			List<MonoBehaviour> fresh = all.Where(b => !b.awake).ToList();
			foreach (MonoBehaviour b in fresh) { b.awake = true; Send(b, "Awake"); }
			foreach (MonoBehaviour b in fresh) Send(b, "Start");
			foreach (MonoBehaviour b in all) Send(b, "Update");
			foreach (Coroutine c in coroutines.ToList())
				if (c.frame < frame && c.until <= time) c.Step();
			foreach (MonoBehaviour b in all) Send(b, "LateUpdate");
			foreach (MonoBehaviour b in all) Send(b, "OnGUI");
			Clean();
			foreach (AsyncOperation load in loads.Where(l => l.allowSceneActivation).ToList()) {
				doomed.AddRange(objects.Where(o => !o.kept));
				Clean();
				scenes[load.scene]();
				load.progress = 1;
				load.isDone = true;
				loads.Remove(load);
				Console.WriteLine("scene " + load.scene + " loaded");
			}
			frame++;
			time += Time.deltaTime;
		}

		static void Clean () {
			objects.RemoveAll(o => doomed.Contains(o));
			coroutines.RemoveAll(c => doomed.Contains(c.owner.gameObject));
			doomed.Clear();
		}

		static void Send (MonoBehaviour b, string message) {
			MethodInfo m = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null) m.Invoke(b, null);
		}
	}

	public class Object {
		/// <summary>
		/// A component passed here throws InvalidCastException, unlike Unity, which keeps the
		/// component's GameObject.
		/// </summary>
		public static void DontDestroyOnLoad (Object target) { ((GameObject)target).kept = true; }

		// The object goes at the end of the frame.
		public static void Destroy (Object obj) { Engine.doomed.Add((GameObject)obj); }
	}

	public class GameObject : Object {
		internal List<MonoBehaviour> components = new List<MonoBehaviour>();
		internal bool kept;
		public Transform transform = new Transform();

		public GameObject () { Engine.objects.Add(this); }

		public T AddComponent<T> () where T : MonoBehaviour, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T> () { return components.OfType<T>().FirstOrDefault(); }
	}

	public class MonoBehaviour : Object {
		public GameObject gameObject;
		internal bool awake;

		public Transform transform { get { return gameObject.transform; } }

		/// <summary>
		/// Returns nothing, unlike Unity's StartCoroutine, which returns a Coroutine handle.
		/// </summary>
		public void StartCoroutine (IEnumerator routine) {
			Coroutine c = new Coroutine { owner = this, routine = routine };
			Engine.coroutines.Add(c);
			c.Step();
		}
	}

	public class Coroutine {
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal int frame;
		internal double until;

		// Runs to the next yield: null waits a frame, WaitForSeconds its game time.
		internal void Step () {
			frame = Engine.frame;
			if (!routine.MoveNext()) { Engine.coroutines.Remove(this); return; }
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			until = Engine.time + (wait == null ? 0 : wait.seconds);
		}
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public class AsyncOperation {
		internal int scene;
		/// <summary>
		/// Stays 0.9 until the scene is built, unlike Unity, where progress rises while loading.
		/// </summary>
		public float progress = 0.9f;
		public bool allowSceneActivation = true;
		public bool isDone;
	}

	public enum Space { World, Self }

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
	}

	public class Transform {
		public Vector3 eulerAngles;

		// Adds the angle about each axis, kept in 0..360: right for turns about one axis, as here.
		public void Rotate (Vector3 axis, float angle, Space relativeTo) {
			// relativeTo is ignored, unlike Unity, where Space.Self turns about the object's own
			// axes.
			eulerAngles = new Vector3(Wrap(eulerAngles.x + axis.x * angle), Wrap(eulerAngles.y + axis.y * angle), Wrap(eulerAngles.z + axis.z * angle));
		}

		static float Wrap (float degrees) { return (degrees % 360 + 360) % 360; }
	}

	public static class Time {
		/// <summary>
		/// Fixed unless a caller sets it, unlike Unity, which measures each frame's time.
		/// </summary>
		public static float deltaTime = 1 / 60f;
	}

	public static class Screen {
		/// <summary>
		/// A fixed size, unlike Unity, which reports the real screen.
		/// </summary>
		public static int width = 1920, height = 1080;
	}

	public static class QualitySettings {
		internal static int level;

		public static void SetQualityLevel (int index) { level = index; }
		public static int GetQualityLevel () { return level; }
	}

	public static class PlayerPrefs {
		internal static Dictionary<string, int> keys = new Dictionary<string, int>();

		public static bool HasKey (string key) { return keys.ContainsKey(key); }
		public static void SetInt (string key, int value) { keys[key] = value; }
		public static int GetInt (string key) { return keys.TryGetValue(key, out int value) ? value : 0; }
	}

	public enum TextAnchor { UpperLeft }

	// Nothing is drawn, so the place and colour aren't kept.
	public struct Rect {
		public Rect (float x, float y, float width, float height) { }
	}

	public struct Color {
		public Color (float r, float g, float b, float a) { }
	}

	public class GUIStyleState {
		public Color textColor;
	}

	public class GUIStyle {
		public TextAnchor alignment;
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
	}

	public static class GUI {
		public static string lastText;

		/// <summary>
		/// Only the text is kept and nothing is drawn, unlike Unity's GUI.Label.
		/// </summary>
		public static void Label (Rect position, string text, GUIStyle style) { lastText = text; }
	}
}

namespace UnityEngine.EventSystems {

	public class PointerEventData { }

	public interface IPointerDownHandler { void OnPointerDown (PointerEventData eventData); }

	public interface IPointerUpHandler { void OnPointerUp (PointerEventData eventData); }
}

namespace UnityEngine.SceneManagement {

	public static class SceneManager {
		public static AsyncOperation LoadSceneAsync (int sceneBuildIndex) {
			AsyncOperation load = new AsyncOperation { scene = sceneBuildIndex };
			Engine.loads.Add(load);
			return load;
		}
	}
}

namespace UnityEngine.UI { }
