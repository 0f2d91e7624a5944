// Stand-in for the Unity engine, which can't be had here: not Unity, only the members that the game's scripts
// and the host in example/ call, with a plain player loop that the host drives in frames of 0.02 s.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>The player loop: the build settings, the current scene's objects, coroutines and scene loads.</summary>
	public static class Engine
	{
		/// <summary>The build settings: scene name -> code that creates that scene's objects.</summary>
		public static readonly Dictionary<string, Action> Scenes = new();
		internal static int Frames;
		public static bool Quit;
		internal static readonly List<GameObject> Objects = new();
		internal static readonly List<AsyncOperation> Loads = new();
		static readonly List<(IEnumerator routine, int frame)> routines = new();

		/// <summary>Starts the game afresh at time 0 in that scene.</summary>
		public static void Open(string scene)
		{
			Frames = 0;
			Quit = false;
			Loads.Clear();
			Load(scene);
		}

		static void Load(string scene)
		{
			Objects.Clear();
			routines.Clear();
			Print("scene " + scene);
			Scenes[scene]();
		}

		/// <summary>Each frame: Start once, FixedUpdate, Update, the coroutines that are due, then scene loads (OnDestroy to the scene left).</summary>
		public static void Run(float seconds)
		{
			for (int n = (int)Math.Round(seconds * 50); n > 0; n--, Frames++)
			{
				var behaviours = Objects.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
				foreach (var b in behaviours.Where(b => !b.started))
				{
					b.started = true;
					Call(b, "Start");
				}
				behaviours.ForEach(b => Call(b, "FixedUpdate"));
				behaviours.ForEach(b => Call(b, "Update"));
				foreach (var due in routines.Where(r => r.frame <= Frames).ToList())
				{
					routines.Remove(due);
					Resume(due.routine);
				}
				foreach (var load in Loads.ToList())
				{
					if (load.progress == 0.9f && load.allowSceneActivation)
					{
						Loads.Remove(load);
						load.progress = 1;
						load.isDone = true;
						behaviours.ForEach(b => Call(b, "OnDestroy"));
						Load(load.scene);
					}
					else
						load.progress = Math.Min(load.progress + 0.45f, 0.9f);
				}
			}
		}

		/// <summary>Runs the coroutine to its next yield: null waits a frame, WaitForSeconds until that time.</summary>
		internal static void Resume(IEnumerator routine)
		{
			if (routine.MoveNext())
				routines.Add((routine, Frames + (routine.Current is WaitForSeconds wait ? (int)Math.Ceiling(wait.seconds * 50) : 1)));
		}

		/// <summary>Calls the method of that name, private or not, as Unity sends its messages.</summary>
		internal static object Call(object target, string method, object value = null)
		{
			var info = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return info?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, info.GetParameters().Length == 0 ? null : new[] { value }, null);
		}

		/// <summary>What the screen would show, prefixed with the game time.</summary>
		internal static void Print(string message) => Console.WriteLine(FormattableString.Invariant($"[{Time.time:0.00}] {message}"));
	}

	public class GameObject
	{
		public string name, tag = "Untagged";
		public bool activeSelf = true;
		public readonly Transform transform = new();
		internal readonly List<Component> components = new();

		public GameObject(string name)
		{
			this.name = name;
			Engine.Objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public void SetActive(bool value)
		{
			if (activeSelf != value)
				Engine.Print(name + (value ? " shown" : " hidden"));
			activeSelf = value;
		}

		public void SendMessage(string methodName, object value = null) => components.ForEach(c => Engine.Call(c, methodName, value));

		public static GameObject Find(string name) => Engine.Objects.FirstOrDefault(o => o.activeSelf && o.name == name);
	}

	public class Component
	{
		public GameObject gameObject;
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine) => Engine.Resume(routine);

		public void StartCoroutine(string methodName) => StartCoroutine((IEnumerator)Engine.Call(this, methodName));

		public static void Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			new GameObject(original.name + "(Clone)").transform.position = position;
			Engine.Print($"{original.name}(Clone) at {position}");
		}
	}

	public class Transform
	{
		public Vector3 position, forward = new(0, 0, 1);
		public Quaternion rotation;
	}

	/// <summary>A sphere of radius 0.5 around its object's position.</summary>
	public class Collider : Component
	{
		public Rigidbody attachedRigidbody => gameObject.GetComponent<Rigidbody>();
	}

	public class Rigidbody : Component { }

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
		public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
		public override string ToString() => FormattableString.Invariant($"({x}, {y}, {z})");
	}

	public struct Quaternion { }

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		/// <summary>The hit is the nearest active Collider that the ray meets within maxDistance.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
		{
			hit = default;
			foreach (var collider in Engine.Objects.Where(o => o.activeSelf).Select(o => o.GetComponent<Collider>()).Where(c => c != null))
			{
				var to = collider.gameObject.transform.position - ray.origin;
				float along = Vector3.Dot(to, ray.direction);
				// NaN, so no hit, where the ray passes the sphere by.
				float distance = along - MathF.Sqrt(0.25f - (Vector3.Dot(to, to) - along * along));
				if (distance >= 0 && distance <= maxDistance)
				{
					maxDistance = distance;
					hit.collider = collider;
				}
			}
			return hit.collider != null;
		}
	}

	public static class Time
	{
		public static float time => Engine.Frames / 50f;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public class AsyncOperation
	{
		internal readonly string scene;
		public float progress { get; internal set; }
		public bool isDone { get; internal set; }
		public bool allowSceneActivation = true;

		internal AsyncOperation(string scene)
		{
			this.scene = scene;
			Engine.Loads.Add(this);
		}
	}

	public static class Application
	{
		/// <summary>The scene opens at the end of this frame.</summary>
		public static void LoadLevel(string name) => new AsyncOperation(name).progress = 0.9f;

		public static AsyncOperation LoadLevelAsync(string name) => new(name);

		public static void Quit()
		{
			Engine.Quit = true;
			Engine.Print("Quit");
		}
	}

	public static class Debug
	{
		public static void Log(object message) => Engine.Print($"{message}");
	}

	public static class Mathf
	{
		public static float Clamp01(float value) => Math.Clamp(value, 0f, 1f);
	}

	public class SerializeFieldAttribute : Attribute { }
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static AsyncOperation LoadSceneAsync(string sceneName) => new(sceneName);
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text
		{
			set => Engine.Print($"{gameObject.name} text: {value}");
		}
	}
}
