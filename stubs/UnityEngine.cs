// Stand-in for the Unity engine: what src/ and the example call, run frame by frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Reflection;

namespace UnityEngine
{
	public record struct Vector2(float x, float y) { public override string ToString() => $"({x}, {y})"; }
	public record struct Vector3(float x, float y, float z)
	{
		public Vector3(float x, float y) : this(x, y, 0) { }
		public override string ToString() => $"({x}, {y}, {z})";
	}
	public struct Quaternion { public static Quaternion identity; }
	public record struct Rect(float yMin, float yMax);
	public record struct Resolution(int width, int height);
	/// <summary>
	/// Fixed at 800 × 480, while Unity reports the real display's resolution.
	/// </summary>
	public static class Screen { public static Resolution currentResolution = new(800, 480); }
	public static class Input { public static Vector3 mousePosition; }
	public static class Random { public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min); }
	public static class Debug { public static void Log(object message) => Console.WriteLine(message); }
	/// <summary>
	/// Only prints the address, while Unity opens it in the browser.
	/// </summary>
	public static class Application { public static void OpenURL(string url) => Console.WriteLine("Opening " + url); }

	public class Object
	{
		public string name;
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var copies = new Dictionary<object, object>();
			void Copy(GameObject from)
			{
				var copy = (GameObject)(copies[from] = from.MemberwiseClone());
				copy.parts = from.parts.Select(part => (Component)(copies[part] = part.MemberwiseClone())).ToList();
				Engine.objects.Add(copy);
				foreach (var child in from.transform.children) Copy(child.gameObject);
			}
			// Casts the original to Component, so passing a GameObject throws here, while Unity
			// accepts either.
			Copy(((Component)original).gameObject);
			foreach (var part in copies.Values.OfType<Component>())
				foreach (var field in part.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
					if (field.GetValue(part) is object value && copies.TryGetValue(value, out var copy)) field.SetValue(part, copy);
			var root = (Component)copies[original];
			root.transform.parent = null;
			root.transform.position = position;
			return root;
		}
	}

	public class GameObject : Object
	{
		internal List<Component> parts = new();
		public GameObject(string name) { this.name = name; parts.Add(new Transform { gameObject = this }); Engine.objects.Add(this); }
		public bool activeSelf = true;
		public bool activeInHierarchy => activeSelf && transform.parent?.gameObject.activeInHierarchy != false;
		public Transform transform => (Transform)parts[0];
		public GameObject gameObject => this;
		public void SetActive(bool value)
		{
			if (value == activeSelf) return;
			activeSelf = value;
			// Prints every change, which Unity does not do; the tests check these lines.
			Console.WriteLine(name + (value ? " shown" : " hidden"));
			if (transform.parent?.gameObject.activeInHierarchy != false) Notify(value ? "OnEnable" : "OnDisable");
		}
		void Notify(string message)
		{
			SendMessage(message);
			foreach (var child in transform.children) if (child.gameObject.activeSelf) child.gameObject.Notify(message);
		}
		public T GetComponent<T>() => parts.OfType<T>().FirstOrDefault();
		public void SendMessage(string methodName)
		{
			foreach (var script in parts.OfType<MonoBehaviour>().ToArray())
				for (var type = script.GetType(); type != null; type = type.BaseType)
					if (type.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) is MethodInfo found) { found.Invoke(script, null); break; }
		}
		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
	}
	public class Transform : Component
	{
		public Vector3 position, localPosition;
		public Transform parent;
		internal Transform[] children => Engine.objects.Select(g => g.transform).Where(t => t.parent == this).ToArray();
	}
	public class MonoBehaviour : Component
	{
		public void StartCoroutine(IEnumerator routine) => Engine.Resume(new(this, routine));
		public void StopCoroutine(string methodName) => Engine.routines.RemoveAll(r => r.owner == this && r.steps.GetType().Name.StartsWith($"<{methodName}>"));
	}

	public class BoxCollider : Component { public Vector3 size; }
	public class Camera : Component
	{
		/// <summary>
		/// Only shifts the point by half the fixed resolution, while Unity projects it through the
		/// camera.
		/// </summary>
		public Vector3 ScreenToWorldPoint(Vector3 p) => new(p.x - Screen.currentResolution.width / 2f, p.y - Screen.currentResolution.height / 2f, p.z);
	}
	public class AudioClip : Object { }
	/// <summary>
	/// Prints the clip name instead of playing audio.
	/// </summary>
	public class AudioSource : Component { public AudioClip clip; public void Play() => Console.WriteLine("Sound: " + clip.name); }
	public class Texture2D : Object { }
	public class Material : Object { public Texture2D mainTexture; }
	public class Renderer : Component { Material own; public Material material => own ??= new(); }

	public class AnimationState { public float time, length; public string endEvent; public bool playing; }
	public class Animation : MonoBehaviour
	{
		Dictionary<string, AnimationState> clips = new();
		public void AddClip(string name, float length, string endEvent = null) => clips[name] = new() { length = length, endEvent = endEvent };
		public AnimationState this[string name] => clips[name];
		public bool isPlaying => clips.Values.Any(s => s.playing);
		public bool IsPlaying(string name) => clips[name].playing;
		public void Play(string name) { Stop(); clips[name].playing = true; Console.WriteLine($"{gameObject.name} plays {name}"); }
		public void Stop(string name) { clips[name].playing = false; clips[name].time = 0; }
		public void Stop() { foreach (var name in clips.Keys) Stop(name); }
		void Update()
		{
			foreach (var (name, state) in clips.ToArray())
				if (state.playing && (state.time += Engine.delta) >= state.length)
					if (state.endEvent == null) state.time -= state.length;
					else { Stop(name); gameObject.SendMessage(state.endEvent); }
		}
	}

	public class WaitForSeconds(float seconds) { internal float until = Engine.time + seconds; }
	// WWW_HOST, where set, takes the place of the address's scheme and host.
	public class WWW(string url)
	{
		internal System.Threading.Tasks.Task<string> download = new HttpClient().GetStringAsync(Environment.GetEnvironmentVariable("WWW_HOST") is string host ? host + new Uri(url).PathAndQuery : url);
		public string text => download.Result;
		/// <summary>
		/// Returns a new empty texture whatever was downloaded, while Unity decodes the downloaded
		/// image.
		/// </summary>
		public Texture2D texture => new();
	}

	public static class Engine
	{
		internal record Routine(MonoBehaviour owner, IEnumerator steps);
		internal static List<GameObject> objects = new();
		internal static List<Routine> routines = new();
		internal static float time, delta;

		public static void Reset() { objects.Clear(); routines.Clear(); }
		public static void Load()
		{
			foreach (var target in objects.ToArray()) target.SendMessage("Awake");
			foreach (var target in objects.ToArray()) if (target.activeInHierarchy) target.SendMessage("OnEnable");
		}
		public static void Tick(float seconds)
		{
			time += delta = seconds;
			foreach (var target in objects.ToArray()) if (target.activeInHierarchy) target.SendMessage("Update");
			foreach (var routine in routines.ToArray())
				if (routines.Remove(routine) && routine.owner.gameObject.activeInHierarchy)
					if (routine.steps.Current is WaitForSeconds wait && wait.until > time) routines.Add(routine);
					else { (routine.steps.Current as WWW)?.download.Wait(); Resume(routine); }
		}
		internal static void Resume(Routine routine) { if (routine.steps.MoveNext()) routines.Add(routine); }
	}
}
