// Stand-in for the Unity engine: only the members that src/ calls, plus the engine's part that
// example/ and tests/ need (making objects, sending messages by name, running coroutines). Not the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		public static implicit operator bool(Object o) => o is not null;
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform;
	}

	public class GameObject : Object {
		readonly List<Component> components = new();
		readonly Transform transform = new();
		public bool activeSelf = true;

		public GameObject(string name) { this.name = name; }

		public void SetActive(bool value) { activeSelf = value; }

		public T AddComponent<T>() where T : Component, new() {
			var component = new T { gameObject = this, transform = transform, name = name };
			components.Add(component);
			return component;
		}

		// Calls the method of that name, private ones too, on each script of this object, as the engine does.
		public void SendMessage(string methodName, object value = null) {
			foreach (var component in components) {
				var method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
			}
		}
	}

	public class MonoBehaviour : Component {
		static readonly List<IEnumerator> coroutines = new();

		public static void print(object message) { Console.WriteLine(message); }

		public void StartCoroutine(IEnumerator routine) {
			if (routine.MoveNext()) coroutines.Add(routine);
		}

		// Resumes each started coroutine once; the host calls it once a frame.
		public static void RunCoroutines() { coroutines.RemoveAll(routine => !routine.MoveNext()); }
	}

	public class Transform { public Vector3 position; }

	public struct Vector3 { public float x, y, z; }

	public struct Color {
		public float r, g, b, a;
		public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public class SpriteRenderer : Component { public Color color; }

	public class Collider2D : Component { }

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Application {
		public static string loadedLevelName;
		public static int loadedLevel;

		public static void LoadLevel(string name) {
			loadedLevelName = name;
			Console.WriteLine("Loaded scene " + name);
		}

		public static void LoadLevel(int index) {
			loadedLevel = index;
			Console.WriteLine("Loaded scene of build index " + index);
		}
	}

	public static class PlayerPrefs {
		static readonly string path = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
		static readonly Dictionary<string, int> ints = File.Exists(path)
			? File.ReadAllLines(path).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]))
			: new();

		public static void SetInt(string key, int value) { ints[key] = value; }

		public static void Save() {
			var lines = ints.Select(pair => pair.Key + "=" + pair.Value).ToArray();
			File.WriteAllLines(path, lines);
			Console.WriteLine("Saved " + string.Join(", ", lines));
		}
	}

	public static class Time { public static float timeScale = 1; }

	public static class AudioListener { public static float volume = 1; }
}

// Stand-in for Unity Ads: no ad service; an ad is "shown" by a line on the console and closes at once.
namespace UnityEngine.Advertisements {
	public static class Advertisement {
		static bool initialized;

		public static bool isShowing => false;

		public static void Initialize(string gameId) { initialized = true; }

		public static bool IsReady(string placementId = null) => initialized;

		public static void Show() { Console.WriteLine("Ad shown"); }
	}
}
