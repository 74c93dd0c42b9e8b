// Stand-in for the Unity engine, not Unity itself: the scene objects and components that the
// game's scripts call, and the player loop that the host (example/) drives in Unity's place.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Base of scene objects and components.
	/// </summary>
	public class Object
	{
		public string name;

		/// <summary>
		/// Copies the object and its components (fields copied, each bound to the copy) into the
		/// current scene as "NAME(Clone)"; the copy's behaviours get Awake at once.
		/// </summary>
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = new GameObject(original.name + "(Clone)");
			copy.tag = original.tag;
			copy.transform.position = position;
			foreach (Component component in original.components)
			{
				Component clone = (Component)component.MemberwiseClone();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			foreach (MonoBehaviour behaviour in copy.Behaviours())
				PlayerLoop.Call(behaviour, "Awake");
			return copy;
		}

		/// <summary>
		/// Takes the object out of the scene.
		/// </summary>
		public static void Destroy(GameObject obj)
		{
			PlayerLoop.scene.Remove(obj);
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();

		/// <summary>
		/// A new object joins the current scene.
		/// </summary>
		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			PlayerLoop.scene.Add(this);
		}

		public GameObject gameObject { get { return this; } }

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// Calls the method, public or not, on each of the object's behaviours.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			bool received = false;
			foreach (MonoBehaviour behaviour in Behaviours())
				received |= PlayerLoop.Call(behaviour, methodName, value == null ? null : new[] { value });
			if (!received)
				Console.Error.WriteLine("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find(string name)
		{
			return PlayerLoop.scene.Find(go => go.name == name);
		}

		internal List<MonoBehaviour> Behaviours()
		{
			return components.OfType<MonoBehaviour>().ToList();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		/// <summary>
		/// Calls the method after time seconds of game time, then every repeatRate seconds.
		/// </summary>
		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			PlayerLoop.repeats.Add(new PlayerLoop.Repeat { behaviour = this, method = methodName, next = Time.time + time, rate = repeatRate });
		}
	}

	/// <summary>
	/// Unity's part in a frame, for the host: scene builders by name, the scene's objects and the
	/// frame itself.
	/// </summary>
	public static class PlayerLoop
	{
		internal class Repeat
		{
			public MonoBehaviour behaviour;
			public string method;
			public float next, rate;
		}

		/// <summary>
		/// Each scene's builder makes its objects, as the scene file would.
		/// </summary>
		public static Dictionary<string, Action> builders = new Dictionary<string, Action>();
		public static List<GameObject> scene = new List<GameObject>();
		internal static List<Repeat> repeats = new List<Repeat>();
		internal static string pending;

		/// <summary>
		/// One frame: Start before a behaviour's first Update, Update, due invokes, then a pending
		/// scene load, whose name it returns (null when none). Time moves on by deltaTime.
		/// </summary>
		public static string Frame()
		{
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour behaviour in Behaviours().Where(b => !b.started))
			{
				behaviour.started = true;
				Call(behaviour, "Start");
			}
			foreach (MonoBehaviour behaviour in Behaviours().Where(b => b.started))
				Call(behaviour, "Update");
			foreach (Repeat repeat in repeats.ToList())
			{
				if (Time.time >= repeat.next && scene.Contains(repeat.behaviour.gameObject))
				{
					repeat.next += repeat.rate;
					Call(repeat.behaviour, repeat.method);
				}
			}
			string loaded = pending;
			if (loaded != null)
			{
				// The new scene's Awake comes once its builder has set all its objects up.
				pending = null;
				scene.Clear();
				repeats.Clear();
				Application.loadedLevelName = loaded;
				builders[loaded]();
				foreach (MonoBehaviour behaviour in Behaviours())
					Call(behaviour, "Awake");
			}
			return loaded;
		}

		static List<MonoBehaviour> Behaviours()
		{
			return scene.SelectMany(go => go.Behaviours()).ToList();
		}

		/// <summary>
		/// Calls a script's method, public or not; false when it has none. As in Unity, a script's
		/// exception is logged and the frame goes on.
		/// </summary>
		internal static bool Call(MonoBehaviour behaviour, string method, object[] args = null)
		{
			MethodInfo info = behaviour.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (info == null)
				return false;
			try
			{
				info.Invoke(behaviour, args);
			}
			catch (TargetInvocationException e)
			{
				Console.Error.WriteLine(e.InnerException);
			}
			return true;
		}
	}
}
