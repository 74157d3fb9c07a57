// The host's part of the player. Unity's scene files are not written, so each scene is built here in
// code as its file would hold it. It opens "Menu", then reads standard input a line at a time:
// "click X Y" presses at pixel X,Y (from the bottom left) and releases in the next frame, and
// "wait SECONDS" runs frames. After each line it prints what a player would see.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program {
	public static void Main() {
		Open("Menu");
		string line;
		while((line = Console.ReadLine()) != null) {
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if(words.Length == 3 && words[0] == "click") {
				Click(float.Parse(words[1]), float.Parse(words[2]));
			} else if(words.Length == 2 && words[0] == "wait") {
				Wait(float.Parse(words[1]));
			} else {
				Console.WriteLine("Use: click X Y, or wait SECONDS");
				continue;
			}
			Show();
		}
	}

	public static void Open(string scene) {
		Application.scenes["Menu"] = () => Build<MenuManager>();
		// Only levels 1 and 2 show before any paging, and the hit areas over them are transparent.
		Application.scenes["LevelSelection"] = () => Build<LevelSelection>(Enumerable.Range(3, 18).Select(n => "l" + n + "gui").Concat(new[] { "selectionBtn1", "selectionBtn2" }).ToArray());
		Application.LoadLevel(scene);
		Application.RunFrame();
	}

	// A camera tagged MainCamera, the ads manager, and the scene's script with an object for each of
	// its GUITexture fields, each with a blank placeholder texture named after the field.
	static void Build<T>(params string[] transparent) where T : MonoBehaviour, new() {
		new GameObject("Main Camera").tag = "MainCamera";
		new GameObject("AdsManager").AddComponent<OBMENOAdsManager>();
		T script = new GameObject(typeof(T).Name).AddComponent<T>();
		foreach(FieldInfo field in typeof(T).GetFields().Where(f => f.FieldType == typeof(GUITexture))) {
			GUITexture gui = new GameObject(field.Name).AddComponent<GUITexture>();
			gui.texture = new Texture { name = field.Name };
			if(transparent.Contains(field.Name)) {
				gui.color.a = 0f;
			}
			field.SetValue(script, gui);
		}
	}

	public static void Click(float x, float y) {
		Input.mousePosition = new Vector3(x, y);
		Input.buttonDown = true;
		Application.RunFrame();
		Input.buttonDown = false;
		Input.buttonUp = true;
		Application.RunFrame();
		Input.buttonUp = false;
	}

	public static void Wait(float seconds) {
		for(float t = 0f; t < seconds; t += Time.deltaTime) {
			Application.RunFrame();
		}
	}

	// Each active GUITexture on the screen with alpha above 0, in draw order (z).
	static void Show() {
		Console.WriteLine("On the screen: name, texture, x, y, width, height, alpha");
		foreach(GUITexture gui in UnityEngine.Object.FindObjectsOfType<GUITexture>().OrderBy(g => g.transform.position.z)) {
			Rect r = gui.GetScreenRect();
			if(gui.color.a > 0f && r.width > 0f && r.height > 0f && r.x < Screen.width && r.x + r.width > 0f && r.y < Screen.height && r.y + r.height > 0f) {
				Console.WriteLine($"  {gui.gameObject.name,-14} {gui.texture.name,-14} {r.x,5:0} {r.y,5:0} {r.width,5:0} {r.height,5:0}  {gui.color.a:0.00}");
			}
		}
	}
}
