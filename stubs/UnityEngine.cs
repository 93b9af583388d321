// Plain stand-in for the Unity engine: only the members that the scripts and the start call.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		// False when null or destroyed, as in Unity.
		public static implicit operator bool(Object o) => o != null && !o.destroyed;

		// A GameObject's scripts get OnDestroy.
		public static void Destroy(Object o)
		{
			// Here this takes effect at once, OnDestroy included, while Unity destroys the object
			// only after the current Update loop.
			o.destroyed = true;
			if (o is GameObject gameObject)
				foreach (Component component in gameObject.components.Where(c => c)) {
					component.destroyed = true;
					// Only a non-public OnDestroy is found here; Unity calls it whatever its
					// access.
					component.GetType().GetMethod("OnDestroy", BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, null);
				}
		}
	}

	public class GameObject : Object
	{
		// The objects of the current scene.
		internal static List<GameObject> scene = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		public Transform transform = new Transform();
		public bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			scene.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault(c => (Object)c);

		public static GameObject Find(string name) => scene.FirstOrDefault(o => o && o.active && o.name == name);
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public GUITexture guiTexture => GetComponent<GUITexture>();
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message) => Debug.Log(message);
	}

	public class Transform
	{
		public Vector3 position;
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
	}

	public class Texture2D : Object { }

	public class GUITexture : Behaviour
	{
		public Texture2D texture;
	}

	public class Canvas : Behaviour { }

	public enum KeyCode { None, Escape }

	public static class Input
	{
		// The key that the host holds down this frame.
		internal static KeyCode held;
		public static bool GetKeyDown(KeyCode key) => key == held;
	}

	public static class Application
	{
		// The build order.
		static readonly string[] levels = { "MainMenu", "LevelScreen", "level1", "level2", "level3", "level4", "level5" };
		// The host builds the scene of the given name.
		internal static System.Action<string> build;
		internal static bool quit;
		public static int loadedLevel { get; private set; }
		public static bool isLoadingLevel { get; private set; }

		public static void LoadLevel(int index) => LoadLevel(levels[index]);

		public static void LoadLevel(string name)
		{
			Debug.Log("Loading level " + name);
			isLoadingLevel = true;
			foreach (GameObject gameObject in GameObject.scene)
				Object.Destroy(gameObject);
			GameObject.scene.Clear();
			loadedLevel = System.Array.IndexOf(levels, name);
			build(name);
			isLoadingLevel = false;
		}

		public static void OpenURL(string url) => Debug.Log("Opening URL " + url);

		public static void Quit()
		{
			Debug.Log("Quitting");
			// Here this only sets the flag that stops the host's steps; Unity's Quit closes the
			// player and is ignored in the editor.
			quit = true;
		}
	}

	// Kept as key=value lines in a plain text file in the working folder.
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";

		static Dictionary<string, int> Read() => File.Exists(file)
			? File.ReadLines(file).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]))
			: new Dictionary<string, int>();

		public static int GetInt(string key) => Read().GetValueOrDefault(key);
		public static bool HasKey(string key) => Read().ContainsKey(key);

		public static void SetInt(string key, int value)
		{
			Dictionary<string, int> prefs = Read();
			prefs[key] = value;
			File.WriteAllLines(file, prefs.Select(pair => pair.Key + "=" + pair.Value));
		}

		public static void DeleteAll() => File.Delete(file);
	}

	public static class Debug
	{
		public static void Log(object message) => System.Console.WriteLine(message);
	}
}

namespace UnityEngine.UI
{
	public class Button : Behaviour { }
}
