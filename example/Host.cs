using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The start: does Unity's part for the game. It builds each scene's objects by the names the
/// scripts look up, as the scene files would, runs the player loop and carries out typed commands.
/// </summary>
public static class Host
{
	/// <summary>
	/// Loads the menu, then reads commands until the game quits or the input ends.
	/// </summary>
	public static void Main()
	{
		Start();
		string line;
		while ((line = Console.ReadLine()) != null && Run(line))
		{
		}
	}

	/// <summary>
	/// Registers the scenes and loads "play".
	/// </summary>
	public static void Start()
	{
		PlayerLoop.builders["play"] = Play;
		PlayerLoop.builders["level"] = Level;
		PlayerLoop.builders["start"] = Game;
		PlayerLoop.builders["gameover"] = GameOver;
		PlayerLoop.builders["levelcomplete"] = LevelComplete;
		SceneManager.LoadScene("play");
		Frame();
		Frame();
	}

	/// <summary>
	/// Carries out one command; false once the game has quit.
	/// </summary>
	public static bool Run(string line)
	{
		string[] words = line.Split(' ', 2);
		string name = words.Length > 1 ? words[1] : "";
		try
		{
			switch (words[0])
			{
				case "tap":
					Application.platform = RuntimePlatform.WindowsEditor;
					Input.mousePosition = Find(name).transform.position;
					Input.mouseDown = true;
					Frame();
					Input.mouseDown = false;
					Input.mouseUp = true;
					Frame();
					Input.mouseUp = false;
					break;
				case "touch":
					Application.platform = RuntimePlatform.Android;
					Input.touch = new Touch { position = Find(name).transform.position, phase = TouchPhase.Began };
					Input.touchCount = 1;
					Frame();
					Input.touch.phase = TouchPhase.Ended;
					Frame();
					Input.touchCount = 0;
					break;
				case "hit":
					string[] names = name.Split(' ');
					Find(names[0]).SendMessage("OnTriggerEnter2D", Find(names.Length > 1 ? names[1] : "").GetComponent<Collider2D>());
					Frame();
					Frame();
					break;
				case "wait":
					for (int i = (int)Math.Round(float.Parse(name, CultureInfo.InvariantCulture) / Time.deltaTime); i > 0; i--)
						Frame();
					break;
				case "show":
					Show();
					break;
				default:
					Console.WriteLine("commands: tap NAME, touch NAME, hit NAME OTHER, wait SECONDS, show");
					break;
			}
		}
		catch (Exception e) when (e is ArgumentException || e is FormatException)
		{
			Console.WriteLine(e.Message);
		}
		if (!Application.quit)
			return true;
		Console.WriteLine("quit");
		return false;
	}

	static void Frame()
	{
		string loaded = PlayerLoop.Frame();
		if (loaded != null)
			Console.WriteLine("scene: " + loaded);
	}

	static GameObject Find(string name)
	{
		GameObject go = GameObject.Find(name);
		if (go == null)
			throw new ArgumentException("no object named " + name);
		return go;
	}

	/// <summary>
	/// A line an object: name, tag and position, then its text, audio and texture offset.
	/// </summary>
	static void Show()
	{
		foreach (GameObject go in PlayerLoop.scene)
		{
			string line = go.name + " " + go.tag + " " + go.transform.position;
			Text text = go.GetComponent<Text>();
			AudioSource audio = go.GetComponent<AudioSource>();
			Renderer renderer = go.GetComponent<Renderer>();
			if (text != null)
				line += " text \"" + text.text + "\"";
			if (audio != null)
				line += (audio.isPlaying ? " playing" : " stopped") + (audio.mute ? " muted" : "");
			if (renderer != null)
				line += " offset " + renderer.material.mainTextureOffset;
			Console.WriteLine(line);
		}
	}

	static GameObject Make(string name, float x = 0, float y = 0)
	{
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, y, 0);
		return go;
	}

	/// <summary>
	/// An object with a collider, which taps and hits find.
	/// </summary>
	static GameObject Button(string name, float x, float y)
	{
		GameObject go = Make(name, x, y);
		go.AddComponent<Collider2D>();
		return go;
	}

	/// <summary>
	/// An asset to instantiate from: kept out of the scene.
	/// </summary>
	static GameObject Prefab(GameObject go, string tag = "Untagged")
	{
		go.tag = tag;
		PlayerLoop.scene.Remove(go);
		return go;
	}

	static GameObject MainCamera()
	{
		GameObject camera = Make("Main Camera");
		camera.AddComponent<Camera>();
		return camera;
	}

	static void Play()
	{
		MainCamera();
		GoogleAdsDemoScript ads = Make("ads").AddComponent<GoogleAdsDemoScript>();
		ads.adUnitId = "small-banner";
		ads.adUnitIdBig = "big-banner";
		Make("soundOnScript").AddComponent<soundOnScript>();
		Make("startplayScript").AddComponent<startplayScript>();
		Make("SoundText", 2, -2).AddComponent<Text>();
		Make("ESCAPES").AddComponent<AudioSource>();
		Button("sound", 2, -3);
		Button("playbut", 0, 1);
		Button("exit", -2, -3);
	}

	/// <summary>
	/// Levels 1 to 10 in two rows of five; a lock stands for each of levels 2 to 10.
	/// </summary>
	static void Level()
	{
		MainCamera();
		levelManageScript manager = Make("levelManageScript").AddComponent<levelManageScript>();
		Button("level1", -4, 2);
		for (int n = 2; n <= 10; n++)
		{
			Button("levellock" + n, (n - 1) % 5 * 2 - 4, 2 - (n - 1) / 5 * 2);
			typeof(levelManageScript).GetField("level" + n.ToString("00")).SetValue(manager, Prefab(Button("level" + n, 0, 0)));
		}
		Button("homebut", 0, -3);
		Make("startplayScript").AddComponent<startplayScript>();
	}

	static void Game()
	{
		MainCamera().AddComponent<gamePlayScript>();
		SpecialEffectsHelper effects = Make("SpecialEffectsHelper").AddComponent<SpecialEffectsHelper>();
		effects.redEffect = Prefab(Make("redEffect"));
		effects.orangeEffect = Prefab(Make("orangeEffect"));
		effects.cyanEffect = Prefab(Make("cyanEffect"));
		GameObject destorypoint = Button("Destorypoint", 0, -6);
		destorypoint.tag = "destoryObs";
		destorypoint.AddComponent<AudioSource>();
		destoryPointScript spawner = destorypoint.AddComponent<destoryPointScript>();
		GameObject[] obstacles = { Prefab(Button("redobs", 0, 0), "redobs"), Prefab(Button("voiletobs", 0, 0), "voiletobs"), Prefab(Button("cyanobs", 0, 0), "cyanobs") };
		// Each of levels 1 to 8 sends one colour down each lane, the colour set by the level and
		// the lane (the last digit of the field's name); levels 9 and 10 send any colour.
		foreach (FieldInfo field in typeof(destoryPointScript).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
		{
			int level = field.Name[field.Name.IndexOf("spawn") - 1] - '0';
			int lane = field.Name[field.Name.Length - 1] - '1';
			field.SetValue(spawner, level == 9 ? obstacles : new[] { obstacles[(level + lane) % 3] });
		}
		Make("spawnpoint1", -2, 6);
		Make("spawnpoint3", 2, 6);
		GameObject track = Make("track");
		track.AddComponent<Renderer>();
		track.AddComponent<AudioSource>();
		track.AddComponent<trackMove>().speed = 0.5f;
		Button("redCar", -2, -4).AddComponent<redCarScript>();
		Button("voiletCar", 0, -4).AddComponent<voiletCarrScript>();
		Button("yellowCar", 2, -4).AddComponent<yellowCarScript>();
	}

	static void GameOver()
	{
		MainCamera();
		Make("score", 0, 2).AddComponent<Text>();
		Make("failedScript").AddComponent<failedScript>();
		Make("startplayScript").AddComponent<startplayScript>();
		Button("gameoverbutton", 0, 0);
		Button("homebut", 0, -3);
	}

	static void LevelComplete()
	{
		MainCamera();
		Make("startplayScript").AddComponent<startplayScript>();
		Make("adboard");
		Button("completebutton", 0, -2);
		Button("closebut", 2, 3);
	}
}
