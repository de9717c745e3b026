// Stand-in for the Unity engine, not Unity itself: only the members this game's scripts call, plus the frame
// loop the example host drives (scenes, Update, LateUpdate and OnGUI, coroutines, keys, clicks, time). Nothing
// is rendered and there is no physics: the host raises the physics events itself.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static implicit operator bool(Object o) => o != null;
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform => gameObject.transform;

		public string tag { get => gameObject.tag; set => gameObject.tag = value; }

		public Rigidbody rigidbody => gameObject.rigidbody;

		public AudioSource audio => (AudioSource)GetComponent(typeof(AudioSource));

		public ParticleEmitter particleEmitter => (ParticleEmitter)GetComponent(typeof(ParticleEmitter));

		public Component GetComponent(Type type) => gameObject.GetComponent(type);
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				Engine.coroutines.Add(routine);
			}
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";

		public readonly List<Component> components = new List<Component>();

		public readonly Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = (Transform)AddComponent(typeof(Transform));
			Engine.objects.Add(this);
		}

		public Rigidbody rigidbody => (Rigidbody)GetComponent(typeof(Rigidbody));

		public static GameObject Find(string name) => Engine.objects.Find(o => o.name == name);

		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);
	}

	public class Transform : Component
	{
		private Transform parentTransform;

		private readonly List<Transform> children = new List<Transform>();

		public Transform parent
		{
			get => parentTransform;
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public int childCount => children.Count;

		public Transform GetChild(int index) => children[index];
	}

	public class Collider : Component
	{
	}

	public class BoxCollider : Collider
	{
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}

	public class Light : Behaviour
	{
		public float intensity = 1f;
	}

	public class AudioSource : Behaviour
	{
		public void Play() => Console.WriteLine("[sound] " + gameObject.name + " plays its AudioSource");
	}

	public class ParticleEmitter : Component
	{
		public bool emit;
	}

	public class ParticleAnimator : Component
	{
		public bool autodestruct;
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public override string ToString() => $"({x}, {y}, {z})";
	}

	public static class Random
	{
		private static readonly System.Random random = new System.Random();

		public static int Range(int min, int max) => random.Next(min, max);
	}

	public static class Time
	{
		public static float time;

		public static float timeScale = 1f;
	}

	public static class Screen
	{
		public static int width = 1280;

		public static int height = 720;
	}

	public enum KeyCode
	{
		Escape
	}

	public static class Input
	{
		public static readonly HashSet<KeyCode> down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();

		/// <summary>Where the mouse was clicked this frame, until a control takes the click.</summary>
		public static Vector3? click;

		public static bool GetKeyDown(KeyCode key) => down.Contains(key);

		public static bool GetKeyUp(KeyCode key) => up.Contains(key);
	}

	public static class Application
	{
		public static int loadedLevel;

		internal static int? levelToLoad;

		public static void LoadLevel(int index) => levelToLoad = index;

		public static void OpenURL(string url) => Console.WriteLine("[browser] opens " + url);
	}

	/// <summary>Kept in memory for the run: there is no disk here.</summary>
	public static class PlayerPrefs
	{
		public static readonly SortedDictionary<string, object> saved = new SortedDictionary<string, object>();

		public static int GetInt(string key) => saved.TryGetValue(key, out object value) && value is int i ? i : 0;

		public static void SetInt(string key, int value) => saved[key] = value;

		public static float GetFloat(string key) => saved.TryGetValue(key, out object value) && value is float f ? f : 0f;

		public static void SetFloat(string key, float value) => saved[key] = value;
	}

	/// <summary>The host's side: the current scene's objects, scene loading and the frame.</summary>
	public static class Engine
	{
		public static readonly List<GameObject> objects = new List<GameObject>();

		internal static readonly List<IEnumerator> coroutines = new List<IEnumerator>();

		/// <summary>Builds scene N into the emptied scene.</summary>
		public static Action<int> buildScene;

		public static void LoadScene(int index)
		{
			objects.Clear();
			coroutines.Clear();
			Application.loadedLevel = index;
			buildScene(index);
		}

		/// <summary>Runs one frame after step seconds; returns true when it ended by loading a scene.</summary>
		public static bool Frame(float step)
		{
			Time.time += step * Time.timeScale;
			Step("Update");
			foreach (IEnumerator routine in coroutines.ToArray())
			{
				if (!routine.MoveNext())
				{
					coroutines.Remove(routine);
				}
			}
			Step("LateUpdate");
			GUI.drawn.Clear();
			Step("OnGUI");
			Input.down.Clear();
			Input.up.Clear();
			Input.click = null;
			if (Application.levelToLoad is not int level)
			{
				return false;
			}
			Application.levelToLoad = null;
			LoadScene(level);
			return true;
		}

		/// <summary>Calls the method on each behaviour enabled now, running its Start first the first time.</summary>
		private static void Step(string method)
		{
			foreach (MonoBehaviour behaviour in objects.SelectMany(o => o.components).OfType<MonoBehaviour>().Where(b => b.enabled).ToList())
			{
				if (!behaviour.started)
				{
					behaviour.started = true;
					Call(behaviour, "Start");
				}
				Call(behaviour, method);
			}
		}

		/// <summary>Calls a message method by name, as Unity does, where the behaviour has one.</summary>
		public static void Call(Component target, string method, params object[] args) => target.GetType().GetMethod(method)?.Invoke(target, args);
	}
}
