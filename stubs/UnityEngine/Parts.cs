// Stand-in for the Unity engine, not Unity itself: colliders, camera, audio, renderer, text,
// input, application, scene loading, time and saved preferences, with only the members the
// game's scripts call; the host (example/) sets the input and reads the rest.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// A unit box around its object.
	/// </summary>
	public class Collider2D : Component
	{
	}

	public static class Physics2D
	{
		public static Collider2D OverlapPoint(Vector2 point)
		{
			return PlayerLoop.scene.Select(go => go.GetComponent<Collider2D>())
				.FirstOrDefault(c => c != null && Math.Abs(c.transform.position.x - point.x) <= 0.5f && Math.Abs(c.transform.position.y - point.y) <= 0.5f);
		}
	}

	/// <summary>
	/// Screen and world are the same here.
	/// </summary>
	public class Camera : Component
	{
		public static Camera main
		{
			get { return PlayerLoop.scene.Select(go => go.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return position;
		}
	}

	public class AudioSource : Component
	{
		public bool mute, isPlaying;

		public void Play()
		{
			isPlaying = true;
		}
	}

	public class Material
	{
		public Vector2 mainTextureOffset;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Ended
	}

	/// <summary>
	/// This frame's input, set by the host: one touch, and the left mouse button.
	/// </summary>
	public static class Input
	{
		public static int touchCount;
		public static Touch touch;
		public static bool mouseDown, mouseUp;
		public static Vector3 mousePosition;

		public static Touch GetTouch(int index)
		{
			return touch;
		}

		public static bool GetMouseButtonDown(int button)
		{
			return mouseDown;
		}

		public static bool GetMouseButtonUp(int button)
		{
			return mouseUp;
		}
	}

	public enum RuntimePlatform
	{
		WindowsEditor,
		Android
	}

	public static class Application
	{
		public static RuntimePlatform platform;
		public static string loadedLevelName;
		/// <summary>
		/// Set by Quit; the host ends on it.
		/// </summary>
		public static bool quit;

		public static void Quit()
		{
			quit = true;
		}
	}

	public static class Time
	{
		public static float time;
		public static readonly float deltaTime = 1f / 60;
	}

	/// <summary>
	/// Kept in playerprefs.txt in the working folder, one key=value a line, so that it outlives a run.
	/// </summary>
	public static class PlayerPrefs
	{
		const string file = "playerprefs.txt";
		static Dictionary<string, int> prefs;

		static Dictionary<string, int> Prefs
		{
			get
			{
				if (prefs == null)
					prefs = File.Exists(file) ? File.ReadAllLines(file).Select(line => line.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new Dictionary<string, int>();
				return prefs;
			}
		}

		public static bool HasKey(string key)
		{
			return Prefs.ContainsKey(key);
		}

		public static int GetInt(string key)
		{
			return Prefs.TryGetValue(key, out int value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			Prefs[key] = value;
			Save();
		}

		public static void DeleteAll()
		{
			Prefs.Clear();
			Save();
		}

		static void Save()
		{
			File.WriteAllLines(file, Prefs.Select(p => p.Key + "=" + p.Value));
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>
		/// Loads at the end of the frame, as in Unity.
		/// </summary>
		public static void LoadScene(string sceneName)
		{
			PlayerLoop.pending = sceneName;
		}
	}
}
