// Stand-in for the Unity engine: what the scripts and the start call, run in memory.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

#pragma warning disable CS0660, CS0661
namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed, kept;

		public static bool operator ==(Object a, Object b) => a is null || a.destroyed ? b is null || b.destroyed : ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);

		public static void Destroy(Object obj)
		{
			// The object is marked destroyed at once, whereas Unity destroys it only after the
			// current frame's update loop.
			obj.destroyed = true;
			(obj as GameObject)?.components.ForEach(c => c.destroyed = true);
		}

		public static void DontDestroyOnLoad(Object target) => target.kept = true;
	}

	public class GameObject : Object
	{
		internal static List<GameObject> scene = new();
		internal List<Component> components = new();
		public string tag;
		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy => activeSelf;
		public Transform transform { get; }

		public GameObject()
		{
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		/// <summary>
		/// Unity calls Awake and OnEnable on an active object while adding the component, but this
		/// stub calls neither.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new() { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public void SetActive(bool value) => activeSelf = value;

		/// <summary>
		/// A message that no component handles is dropped silently, whereas Unity logs an error by
		/// default.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			if (!destroyed)
				components.ForEach(c => c.Call(methodName, value));
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public T GetComponent<T>() => gameObject.GetComponent<T>();

		internal void Call(string methodName, object value)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method?.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
		}
	}

	public class Behaviour : Component
	{
		bool on = true;

		public bool enabled
		{
			get => on;
			// Setting enabled to false calls no OnDisable here, unlike Unity.
			set
			{
				bool wakes = value && !on;
				on = value;
				if (wakes)
					Call("OnEnable", null);
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext())
				Time.waiting.Add((this, routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}

		public void StopAllCoroutines() => Time.waiting.RemoveAll(w => w.owner == this);
	}

	public class Collider : Component { }

	public class Transform : Component
	{
		readonly List<Transform> children = new();
		public Vector3 position;
		public Vector3 eulerAngles;

		public Transform GetChild(int index) => children[index];

		public void SetParent(Transform parent) => parent.children.Add(this);
	}

	public record struct Vector3(float x, float y, float z);

	public record struct Color(float r, float g, float b, float a)
	{
		public static Color green => new(0, 1, 0, 1);
		public static Color black => new(0, 0, 0, 1);
	}

	public static class RenderSettings
	{
		public static Color ambientLight;
	}

	public record WaitForSeconds(float seconds);

	public static class Time
	{
		internal static List<(MonoBehaviour owner, IEnumerator routine, float at)> waiting = new();
		internal static float time;

		public static void Advance(float seconds)
		{
			time += seconds;
			foreach (var w in waiting.FindAll(w => w.at <= time))
			{
				waiting.Remove(w);
				w.owner.StartCoroutine(w.routine);
			}
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new();

		public static int GetInt(string key) => ints.GetValueOrDefault(key);

		public static void SetInt(string key, int value) => ints[key] = value;
	}

	public static class Random
	{
		public static int Range(int minInclusive, int maxExclusive) => System.Random.Shared.Next(minInclusive, maxExclusive);
	}

	public static class Application
	{
		public static event Action quitting;

		public static void Quit() => quitting?.Invoke();
	}
}

namespace UnityEngine.SceneManagement
{
	public record struct Scene(string name);

	public static class SceneManager
	{
		static Scene active;

		public static Scene GetActiveScene() => active;

		/// <summary>
		/// Unity loads the scene on the next frame, but here the old objects are destroyed
		/// immediately.
		/// </summary>
		public static void LoadScene(string sceneName)
		{
			active = new(sceneName);
			GameObject.scene.Where(go => !go.kept).ToList().ForEach(Object.Destroy);
		}
	}
}

namespace UnityEngine.AI
{
	public class NavMeshAgent : Behaviour { }
}

namespace UnityEngine.UI { }
