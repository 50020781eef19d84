// Stand-in for Unity's static services: time, input, application, player preferences, log and URL escaping.
using System;
using System.Collections.Generic;
using System.Net;

namespace UnityEngine {
	public enum KeyCode {
		None,
		Space,
		Escape
	}

	public static class Time {
		public static float timeScale = 1;
		public static float time;

		/// <summary>
		/// A fixed 0.02 s per step scaled by timeScale, unlike Unity, where it is the measured
		/// frame time.
		/// </summary>
		public static float deltaTime { get { return 0.02f * timeScale; } }
	}

	public static class Input {
		internal static KeyCode key;
		internal static bool mouseDown;
		public static Vector3 mousePosition;

		public static bool GetKeyDown(KeyCode k) {
			return key == k;
		}

		public static bool GetMouseButtonDown(int button) {
			return button == 0 && mouseDown;
		}
	}

	public static class Application {
		public static void LoadLevel(string name) {
			Engine.nextLevel = name;
		}

		public static void Quit() {
			Engine.quit = true;
			Debug.Log("Application quits");
		}

		public static void OpenURL(string url) {
			Engine.url = url;
			Debug.Log("Open " + url);
		}
	}

	public static class PlayerPrefs {
		/// <summary>
		/// Kept in memory only, unlike Unity, which saves preferences between runs.
		/// </summary>
		static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue) {
			return ints.GetValueOrDefault(key, defaultValue);
		}

		public static void SetInt(string key, int value) {
			ints[key] = value;
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}

		public static void LogError(object message) {
			Console.WriteLine("Error: " + message);
		}
	}

	public class WWW {
		public static string EscapeURL(string s) {
			return WebUtility.UrlEncode(s);
		}
	}
}
