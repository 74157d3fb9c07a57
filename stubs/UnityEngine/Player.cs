// Stand-in for the Unity engine, which is not rebuilt here: the player's frame loop, scene loading,
// screen, input, time, log, sound, resources and saved preferences, with only the members that this
// project's scripts call and the few (Application.scenes, Application.RunFrame, the Input fields)
// through which the host program plays Unity's part.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {

	public static class Application {
		// The scenes in the build, each built by the host as its scene file would be.
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static string loadedLevelName;
		static string levelToLoad;

		// Takes effect at the end of the frame.
		public static void LoadLevel(string name) {
			levelToLoad = name;
		}

		// One frame: Start before a behaviour's first Update, Update on active objects, then the
		// Invokes that are due, then the scene load asked for.
		public static void RunFrame() {
			Time.time += Time.deltaTime;
			List<MonoBehaviour> behaviours = Object.FindObjectsOfType<MonoBehaviour>().ToList();
			foreach(MonoBehaviour behaviour in behaviours.Where(b => !b.started)) {
				behaviour.started = true;
				behaviour.Call("Start");
			}
			foreach(MonoBehaviour behaviour in behaviours.Where(b => b && b.gameObject.activeSelf)) {
				behaviour.Call("Update");
			}
			behaviours.ForEach(b => b.RunInvokes());
			if(levelToLoad == null) {
				return;
			}
			string name = levelToLoad;
			levelToLoad = null;
			if(!scenes.ContainsKey(name)) {
				Console.WriteLine("Scene '" + name + "' is not in this build (saved Level " + PlayerPrefs.GetInt("Level") + "); staying in " + loadedLevelName);
				return;
			}
			GameObject.all.ToList().ForEach(Object.Destroy);
			loadedLevelName = name;
			Console.WriteLine("Scene " + name + " loaded");
			scenes[name]();
		}
	}

	public static class Time {
		public static float deltaTime { get { return 1f / 64; } }
		public static float time { get; internal set; }
	}

	// A fixed size other than the 1366x768 layout, so that the scaling shows.
	public static class Screen {
		public static int width { get { return 1920; } }
		public static int height { get { return 1080; } }
	}

	public static class Input {
		// Set by the host for the frame it runs: pixels from the bottom left, and whether the left
		// button goes down or up in that frame.
		public static Vector3 mousePosition;
		public static bool buttonDown, buttonUp;

		public static bool GetMouseButtonDown(int button) {
			return button == 0 && buttonDown;
		}

		public static bool GetMouseButtonUp(int button) {
			return button == 0 && buttonUp;
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	public static class AudioListener {
		public static float volume = 1f;
	}

	// Plays nothing: it prints the clip and the volume it would play at.
	public static class AudioSource {
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) {
			Console.WriteLine("Sound " + clip.name + " at volume " + AudioListener.volume);
		}
	}

	// Loads from the Resources folder beside the program; sounds are the only resources here.
	public static class Resources {
		public static Object Load(string path) {
			return File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".wav")) ? new AudioClip { name = path } : null;
		}
	}

	// Kept as key=value lines in PlayerPrefs.txt in the folder the program runs in, read and written
	// on every call, so that a value written in by hand counts at once.
	public static class PlayerPrefs {
		const string file = "PlayerPrefs.txt";

		static Dictionary<string, string> Read() {
			Dictionary<string, string> prefs = new Dictionary<string, string>();
			foreach(string line in File.Exists(file) ? File.ReadAllLines(file) : new string[0]) {
				int split = line.IndexOf('=');
				if(split > 0) {
					prefs[line.Substring(0, split).Trim()] = line.Substring(split + 1).Trim();
				}
			}
			return prefs;
		}

		public static string GetString(string key) {
			return Read().TryGetValue(key, out string value) ? value : "";
		}

		public static int GetInt(string key) {
			return int.TryParse(GetString(key), out int value) ? value : 0;
		}

		public static void SetString(string key, string value) {
			Dictionary<string, string> prefs = Read();
			prefs[key] = value;
			File.WriteAllLines(file, prefs.Select(p => p.Key + "=" + p.Value));
		}

		public static void SetInt(string key, int value) {
			SetString(key, value.ToString());
		}
	}
}
