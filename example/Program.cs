// The engine's part, which Unity does in the game: builds one scene in code with every script and
// turns typed lines into frames, collisions, triggers and clicks.
using System;
using System.Globalization;
using UnityEngine;

public class GameScene {
	public const float FrameLength = 1 / 16f; // exact in binary, so timers end on whole frames
	public GameObject police, enemy, camera, shadow;
	public CarHit carHit;
	public CarGameplay gameplay;
	public ChangeTexture billboard;

	public GameScene() {
		// Reset empties the scene, the started set, the coroutines and Time.time, but not the
		// scripts' static fields or PlayerPrefs, so those carry over from an earlier scene.
		Engine.Reset();
		police = new GameObject("PoliceCar");
		police.tag = "Player";
		police.AddComponent<Collider>();
		gameplay = new GameObject("Gameplay").AddComponent<CarGameplay>();
		gameplay.levelComplete = new GameObject("LEVEL_COMPLETE");
		gameplay.levelComplete.SetActive(false);
		enemy = new GameObject("EnemyCar");
		enemy.AddComponent<Rigidbody>();
		carHit = enemy.AddComponent<CarHit>();
		carHit.Health = new GameObject("Health").AddComponent<TextMesh>();
		carHit.Health.gameObject.AddComponent<Renderer>();
		carHit.Health.transform.position = new Vector3(0, 0, 10);
		carHit.particalobject = new GameObject("Particles");
		// Inactive, so Find and the frame loop skip it and its scripts until something activates
		// it.
		carHit.particalobject.SetActive(false);
		shadow = new GameObject("Shadow");
		shadow.AddComponent<FollowShadow>().player = police.transform;
		billboard = new GameObject("Billboard").AddComponent<ChangeTexture>();
		billboard.gameObject.AddComponent<Renderer>();
		billboard.textures = new[] { new Texture { name = "frame0" }, new Texture { name = "frame1" } };
		new GameObject("Bay").AddComponent<ParkingTrigger>();
		new GameObject("BayLeft").AddComponent<Parking_Left>();
		new GameObject("BayRight").AddComponent<Parking_Right>();
		new GameObject("BayBottom").AddComponent<Parking_Buttom>();
		camera = new GameObject("Camera");
		// Two parents, Normal and Active, each with a sprite and four child cars; the parent links
		// make GetComponentsInChildren return the parent's sprite first, then its children in
		// creation order.
		foreach (string set in new[] { "Normal", "Active" }) {
			GameObject sprites = new GameObject(set);
			sprites.AddComponent<UISprite>().spriteName = set;
			for (int i = 1; i <= 4; i++) {
				GameObject car = new GameObject(set + i);
				car.transform.parent = sprites.transform;
				car.AddComponent<UISprite>().spriteName = set + i;
			}
		}
		foreach (string name in new[] { "CarBttn1", "CarBttn2", "Button_Back", "Button_Drive" }) {
			GameObject button = new GameObject(name);
			button.AddComponent<UIButton>();
			CarSelection selection = button.AddComponent<CarSelection>();
			selection._Camera = camera;
			selection.smooth = 1;
		}
		// This one frame runs every script's Start before the first typed line arrives.
		Engine.Frame(FrameLength);
	}

	/// <summary>Delivers one typed line as the engine would, then runs its frames.</summary>
	public void Run(string line) {
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		int frames = 1;
		try {
			// The key joins the first word and the word count, so "move 3 4" gives move3; a wrong
			// count, an empty line or an unknown word reaches default.
			switch (w.Length == 0 ? "" : w[0] + w.Length) {
			// A time becomes whole frames, rounded: wait 2 gives 32 frames, and wait 0.1 gives
			// 1.6, so 2.
			case "wait2": frames = (int) Math.Round(Number(w[1]) / FrameLength); break;
			case "move3": police.transform.position = new Vector3(Number(w[1]), 0, Number(w[2])); break;
			case "turn2": police.transform.eulerAngles = new Vector3(10, Number(w[1]), 5); break;
			case "hit3":
				// Only z is set, so the velocity's magnitude equals the third word.
				Collision hit = new Collision { relativeVelocity = new Vector3(0, 0, Number(w[2])) };
				hit.gameObject = Other(w[1]);
				// Once EnemyCar is gone, Named throws and the line is reported as unknown.
				Named("EnemyCar").SendMessage("OnCollisionEnter", hit);
				break;
			case "enter3": case "stay3": case "exit3":
				// The message name capitalises the first word, so stay gives OnTriggerStay; it
				// goes to the object named by the second word, with a collider taken from the tag
				// in the third.
				Named(w[1]).SendMessage("OnTrigger" + char.ToUpper(w[0][0]) + w[0].Substring(1), Other(w[2]).GetComponent<Collider>());
				break;
			case "click2": Named(w[1]).SendMessage("OnClick", null); break;
			default: throw new FormatException();
			}
		} catch (FormatException) {
			Console.WriteLine("unknown line or object, nothing done: " + line);
			return;
		}
		// Frames run after the action, so even a move, hit or click gets one frame of Update to
		// react.
		for (int i = 0; i < frames; i++)
			Engine.Frame(FrameLength);
	}

	/// <summary>
	/// Invariant culture, so 0.5 parses the same whatever the machine's locale.
	/// </summary>
	static float Number(string word) { return float.Parse(word, CultureInfo.InvariantCulture); }
	static GameObject Named(string name) { return GameObject.Find(name) ?? throw new FormatException(); }

	/// <summary>
	/// Player means the police car itself; any other tag makes a new tagged object with a Collider,
	/// and that object stays in the scene after the line.
	/// </summary>
	GameObject Other(string tag) {
		if (tag == "Player")
			return police;
		GameObject other = new GameObject(tag);
		other.tag = tag;
		other.AddComponent<Collider>();
		return other;
	}

	static void Main() {
		GameScene scene = new GameScene();
		for (string line; (line = Console.ReadLine()) != null; ) {
			scene.Run(line);
			Console.WriteLine($"enemy: label {scene.carHit.Health.text} shown {scene.carHit.Health.renderer.enabled}, drag {scene.carHit.rigidbody.drag}, gone {GameObject.Find("EnemyCar") == null}, down {scene.gameplay.enemiesDown}, level complete {scene.gameplay.levelComplete.activeSelf}");
			Console.WriteLine($"selection: car {CarSelection.carNumber}, Carname {PlayerPrefs.GetString("Carname")}, camera {scene.camera.transform.position}, screen {SMGameEnvironment.Instance.SceneManager.Screen}");
			Console.WriteLine($"bay: left {ParkingTrigger.Isouter_LeftCollider}, right {ParkingTrigger.Isouter_RightCollider}, bottom {ParkingTrigger.Isouter_ButtomCollider}");
			Console.WriteLine($"shadow: {scene.shadow.transform.position} {scene.shadow.transform.eulerAngles}, texture {scene.billboard.renderer.material.mainTexture.name}");
		}
	}
}
