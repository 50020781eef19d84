// Stand-in for the Unity scenes: builds the levels Menu, Guide and GamePlay with the objects, prefabs and Inspector values the scripts use.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Registers three level builders with Engine by name. Each builder creates GameObjects, attaches
/// the game's components and fills the fields those components read, so the scripts find the tags,
/// children and prefabs they expect. Click turns a button name into a press and release at that
/// button's screen point, which it gets from the main camera's WorldToScreenPoint. Clickable
/// decides which names Click can hit.
/// </summary>
public static class Levels {
	public static void Register() {
		Engine.Register("Menu", Menu);
		Engine.Register("Guide", Guide);
		Engine.Register("GamePlay", GamePlay);
	}

	public static List<GameObject> Clickable() {
		// A button counts when it carries BtnParent (or any subclass) or BtnPause and its
		// SpriteRenderer is enabled. Every such object must have a SpriteRenderer, or this line
		// throws.
		return Engine.Live().Where(g => (g.GetComponent<BtnParent>() != null || g.GetComponent<BtnPause>() != null) && g.GetComponent<SpriteRenderer>().enabled).ToList();
	}

	public static void Click(string name) {
		// A name that matches nothing does nothing. With duplicate names the first match wins:
		// GamePlay has two objects named Replay, one under GameOver and one under PausePanel.
		GameObject target = Clickable().FirstOrDefault(g => g.name == name);
		if (target != null)
			Click(Camera.main.WorldToScreenPoint(target.transform.position));
	}

	public static void Tap() {
		// (400, 300) is the centre of the stub camera's 800 by 600 screen, so a tap lands on the
		// camera's own x and y.
		Click(new Vector3(400, 300, 0));
	}

	static void Click(Vector3 screenPoint) {
		Engine.Press(screenPoint);
		Engine.Release();
	}

	static GameObject Make(string name, float x, float y, GameObject parent = null, string tag = "Untagged") {
		GameObject go = new GameObject(name);
		go.tag = tag;
		go.transform.position = new Vector3(x, y, 0);
		if (parent != null)
			go.transform.parent = parent.transform;
		return go;
	}

	static BoxCollider2D Box(GameObject go, float width, float height) {
		BoxCollider2D box = go.AddComponent<BoxCollider2D>();
		box.size = new Vector2(width, height);
		return box;
	}

	static GameObject With<T>(GameObject go) where T : Component, new() {
		go.AddComponent<T>();
		return go;
	}

	static T Button<T>(string name, float x, float y, GameObject parent = null, string tag = "Untagged") where T : BtnParent, new() {
		GameObject go = Make(name, x, y, parent, tag);
		go.AddComponent<SpriteRenderer>();
		// Every button gets the same 2 by 1 collider, and its Down and Up sprites have that size.
		Box(go, 2, 1);
		T button = go.AddComponent<T>();
		button.Down = new Sprite(2, 1);
		button.Up = new Sprite(2, 1);
		return button;
	}

	static GameObject MakeCamera(float x) {
		GameObject camera = With<Camera>(Make("Camera", x, 0, null, "MainCamera"));
		// Make placed the camera at z 0. Moving it back to z -10 gives objects at z 0 a screen z
		// of 10.
		camera.transform.position = new Vector3(x, 0, -10);
		return camera;
	}

	static void Menu() {
		MakeCamera(0).AddComponent<mainCamera>();
		Button<BtnPlay>("Play", 0, -1);
		Button<QuitGame>("Quit", 6, -4);
		Make("Pengu", 0, 1.5f).AddComponent<PlayerMenu>();
	}

	static void Guide() {
		MakeCamera(0);
		Make("Guide", 0, 0).AddComponent<Tap>();
	}

	static GameObject Wheel(float x) {
		GameObject wheel = Make("Wheel", x, -1.05f, null, "Wheel");
		Box(wheel, 1, 0.8f);
		// The Rim is a child at the wheel's point, so moving the wheel carries it along.
		Make("Rim", x, -1.05f, wheel).AddComponent<WheelRote>();
		return wheel;
	}

	static GameObject SwayingWheel(float x) {
		GameObject wheel = Wheel(x);
		wheel.AddComponent<WheelOscillate>();
		wheel.AddComponent<Rigidbody2D>().isKinematic = true;
		// Trigger strip 0.5 above the wheel centre (-0.55 against -1.05). As a child it follows
		// the wheel's sway.
		Box(Make("BoxScore", x, -0.55f, wheel, "BoxScore"), 0.8f, 0.2f).isTrigger = true;
		return wheel;
	}

	static void GamePlay() {
		GameObject penguin = Make("Penguin", 0, -0.1f, null, "Player");
		penguin.AddComponent<Rigidbody2D>();
		Box(penguin, 0.4f, 0.5f);
		PlayerMove move = penguin.AddComponent<PlayerMove>();
		move.gravity = new Vector3(0, -4, 0);
		move.spriterPlayerLead = Enumerable.Range(0, 16).Select(i => new Sprite(1, 1)).ToArray();
		With<SpriteRenderer>(With<Animator>(Make("Look", 0, -0.1f, penguin)));
		// Score box 0.4 below the penguin centre (-0.5 against -0.1), moving with the penguin.
		GameObject box = Make("Box", 0, -0.5f, penguin);
		Box(box, 0.2f, 0.1f);
		PlayerBoxScore boxScore = box.AddComponent<PlayerBoxScore>();

		GameObject camera = MakeCamera(5);
		CameraTracksPlayer tracks = camera.AddComponent<CameraTracksPlayer>();
		tracks.ScoreGameOVer = With<UILabel>(Make("ScoreGameOver", 5, 1, camera));
		tracks.BestGameOVer = With<UILabel>(Make("BestGameOver", 5, 0.5f, camera));
		tracks.gameOver = With<GameOver>(Make("GameOver", 0, 0));
		Button<Replay>("Replay", -2, -1, tracks.gameOver, "GameOver");
		Button<BtnShare>("Share", 2, -1, tracks.gameOver, "GameOver");
		Engine.Prefab(tracks.gameOver);

		GameObject pause = Make("Pause", -2.5f, 4, camera, "BtnPause");
		pause.AddComponent<SpriteRenderer>().sprite = new Sprite(1, 1);
		BtnPause btnPause = pause.AddComponent<BtnPause>();
		btnPause.pauseParent = Make("PausePanel", 0, 0);
		Button<Resume>("Resume", 0, 1, btnPause.pauseParent);
		Button<BtnMenuBackPause>("Menu", -2, -1, btnPause.pauseParent);
		Button<RePlayPause>("Replay", 2, -1, btnPause.pauseParent);
		Engine.Prefab(btnPause.pauseParent);
		GameObject bg = Make("Bg", 5, 0, camera, "Bg");
		// Background pushed to z -1. Its 20 by 12 trigger is centred on the camera point.
		bg.transform.position = new Vector3(5, 0, -1);
		Box(bg, 20, 12).isTrigger = true;

		With<UILabel>(With<Score>(Make("Score", 0, 4)));
		Make("Duong", 0, -4, null, "Duong");
		move.objAudioJump = With<AudioSource>(Make("AudioJump", 0, 0));
		move.objAudioDie = With<AudioSource>(Make("AudioDie", 0, 0, null, "audioDie"));
		boxScore.objAudioScore = With<AudioSource>(Make("AudioScore", 0, 0));

		// Only this first wheel gets WheelMove. The wheels at x 5 and 11 sway instead, each with a
		// kinematic body and a score trigger.
		Wheel(0).AddComponent<WheelMove>();
		SwayingWheel(5);
		SwayingWheel(11);
		// A fourth swaying wheel is passed to Engine.Prefab, and the object it returns becomes
		// PlayerMove's Wheel.
		move.Wheel = Engine.Prefab(SwayingWheel(0));
	}
}
