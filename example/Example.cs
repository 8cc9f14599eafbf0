// Does the engine's part: builds the editor's scene in code and plays a frame of 0.1 s per input line.
using System;
using System.Linq;
using UnityEngine;

public static class Example {
	/// <summary>
	/// Makes the object, which the GameObject constructor already puts in Scene.objects, then adds
	/// each part by class name; a name matching no type makes AddComponent throw.
	/// </summary>
	static GameObject Add(string name, string tag, float x, float y, params string[] parts) {
		GameObject go = new GameObject(name) { tag = tag };
		go.transform.position = new Vector3(x, y);
		foreach (string part in parts)
			go.AddComponent(part);
		return go;
	}

	public static void BuildScene() {
		Scene.objects.Clear();
		// The player is a prefab, not in the scene
		GameObject player = Add("Player", "Untagged", 0, 0, "AddScore");
		// Taken back out so that Find, Start and Update skip it; copies made from it are named
		// "Player(Clone)" and join the scene.
		Scene.objects.Remove(player);
		GameObject cam = Add("Main Camera", "MainCamera", 0, 0, "Camera", "GameCamera", "GameManager", "TouchInput");
		cam.transform.position = new Vector3(0, 0, -10);
		cam.GetComponent<GameManager>().player = player;
		Add("score", "Untagged", 0, 0, "GUIText");
		Add("Coin1", "hellome", 2, 0, "Renderer", "Collider", "CoinRotate");
		Add("Coin2", "hellome", 4, 0, "Renderer", "Collider", "CoinRotate");
		Add("Cube", "cube", 0, 3, "Renderer", "Collider", "ExplodingCubes");
		Add("Label", "Untagged", 0, 0, "GUIText", "TextController", "updown");
		Button button = Add("Button", "Untagged", -3, -3, "Renderer", "Collider", "Button").GetComponent<Button>();
		button.defaultColour = new Color(1, 1, 1, 1);
		button.selectedColour = new Color(1, 0, 0, 1);
	}

	// b, click X Y, hit NAME, move X Y, touch X Y PHASE, or an empty line
	public static void Play(string line) {
		string[] w = line.Split(' ');
		// Only commands of three or more words carry a point: "click 2 3" gives (2, 3, 0), while
		// "hit Coin1" and "b" leave it at zero.
		Vector3 at = w.Length > 2 ? new Vector3(float.Parse(w[1]), float.Parse(w[2])) : Vector3.zero;
		Scene.Frame(0.1f, () => {
			GameObject player = GameObject.Find("Player(Clone)");
			// The last word names the object to hit; for other commands it is a number or phase
			// and usually matches nothing.
			Collider other = GameObject.Find(w.Last())?.GetComponent<Collider>();
			if (w[0] == "b")
				Input.keysUp = new[] { KeyCode.B };
			if (w[0] == "click") {
				Input.leftButtonDown = true;
				Input.mousePosition = at;
			}
			if (w[0] == "touch")
				Input.touches = new[] { new Touch { position = at, phase = Enum.Parse<TouchPhase>(w[3]) } };
			// Sent straight to the player's components, with no physics check.
			if (w[0] == "hit" && player != null && other != null)
				player.SendMessage("OnTriggerEnter", other);
			if (w[0] == "move" && player != null)
				player.transform.position = at;
		});
	}

	static object Of(string name, Func<GameObject, object> show) {
		GameObject go = GameObject.Find(name);
		// Objects destroyed or cleared by LoadLevel print as "gone" rather than throwing.
		return go == null ? "gone" : show(go);
	}

	public static void Main() {
		BuildScene();
		string line;
		while ((line = Console.ReadLine()) != null) {
			Play(line);
			Console.WriteLine($"fov {Of("Main Camera", g => g.GetComponent<Camera>().fieldOfView)} | camera {Of("Main Camera", g => g.transform.position)} | cubes {GameObject.FindGameObjectsWithTag("cube").Length} | Coin1 {Of("Coin1", g => g.transform.eulerAngles)} | score {Of("score", g => g.guiText.text)} | label alpha {Of("Label", g => g.guiText.material.color.a)} | level {Application.loadedLevelName} | button {Of("Button", g => g.renderer.material.color)}");
		}
	}
}
