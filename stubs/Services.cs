// Stand-in for the Unity engine (UnityEngine): saved prefs, resources, the platform, sound and what
// is drawn. Nothing is drawn or played: sounds, pages and levels are printed, and renderers and
// animators keep what they were last told so that the start can show it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {

	/// <summary>Kept in the file PlayerPrefs.txt of the working folder, a line a key.</summary>
	public static class PlayerPrefs {
		public static string file = "PlayerPrefs.txt";
		static Dictionary<string, string> prefs;

		static Dictionary<string, string> Prefs {
			get {
				if (prefs == null) {
					prefs = File.Exists (file) ? File.ReadAllLines (file).Select (l => l.Split ('\t')).ToDictionary (kv => kv[0], kv => kv[1]) : new Dictionary<string, string> ();
				}
				return prefs;
			}
		}
		public static int GetInt (string key) {
			int value;
			int.TryParse (GetString (key), out value);
			return value;
		}
		public static string GetString (string key) {
			string value;
			return Prefs.TryGetValue (key, out value) ? value : "";
		}
		public static void SetInt (string key, int value) {
			SetString (key, value.ToString ());
		}
		public static void SetString (string key, string value) {
			Prefs[key] = value;
			// Each set rewrites the whole file at once; Unity keeps changes in memory until
			// PlayerPrefs.Save or until the application quits.
			File.WriteAllLines (file, Prefs.Select (kv => kv.Key + "\t" + kv.Value));
		}
	}

	public static class Resources {
		public static Dictionary<string, Object> prefabs = new Dictionary<string, Object> ();
		/// <summary>
		/// A path not in prefabs throws KeyNotFoundException here, where Unity's Resources.Load
		/// returns null.
		/// </summary>
		public static Object Load (string path) { return prefabs[path]; }
	}

	public static class Application {
		public static void OpenURL (string url) { Console.WriteLine ("url: " + url); }
		public static void LoadLevel (string name) { Console.WriteLine ("level: " + name); }
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine ("log: " + message); }
	}

	public class AudioClip : Object {
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public void Play () { PlayClipAtPoint (clip, transform.position); }
		public static void PlayClipAtPoint (AudioClip clip, Vector3 position) {
			if (AudioListener.volume > 0) Console.WriteLine ("sound: " + clip.name);
		}
	}

	public class Sprite : Object {
	}

	public class Renderer : Component {
		public bool enabled = true;
	}

	public class SpriteRenderer : Renderer {
		public Sprite sprite;
		public Color color = new Color (1, 1, 1);
		public int sortingOrder;
	}

	public class GUITexture : Behaviour {
		public Color color = new Color (1, 1, 1);
	}

	public class GUIText : Behaviour {
		public string text = "";
	}

	public class Animator : Behaviour {
		Dictionary<string, bool> bools = new Dictionary<string, bool> ();
		public string playing;
		public void SetBool (string name, bool value) { bools[name] = value; }
		public bool GetBool (string name) { return bools.ContainsKey (name) && bools[name]; }
		public void Play (string stateName) { playing = stateName; }
	}
}

namespace UnityEngine.UI {
	public class Text : Component {
		public string text = "";
	}
}
