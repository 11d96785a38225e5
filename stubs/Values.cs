// Stand-in for the Unity engine (UnityEngine): vectors, colours, maths, time and input. The start
// sets Input.held and Input.touches; screen and world coordinates are the same.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace UnityEngine {

	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}
		public static Vector2 zero { get { return new Vector2 (0, 0); } }
		public static Vector2 operator + (Vector2 a, Vector2 b) { return new Vector2 (a.x + b.x, a.y + b.y); }
		public static Vector2 operator * (Vector2 v, float f) { return new Vector2 (v.x * f, v.y * f); }
		public static implicit operator Vector3 (Vector2 v) { return new Vector3 (v.x, v.y, 0); }
		public static implicit operator Vector2 (Vector3 v) { return new Vector2 (v.x, v.y); }
		public override string ToString () {
			return string.Format (CultureInfo.InvariantCulture, "({0:F2}, {1:F2})", x, y);
		}
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
	}

	public struct Quaternion {
		/// <summary>
		/// identity is a plain field left at its default here, while Unity's is a property giving
		/// the no-rotation quaternion (0, 0, 0, 1).
		/// </summary>
		public static Quaternion identity;
	}

	public struct Color {
		public float r, g, b, a;
		public Color (float r, float g, float b, float a = 1) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public static class Mathf {
		public static float Sign (float f) { return f >= 0 ? 1 : -1; }
		public static float Abs (float f) { return System.Math.Abs (f); }
	}

	public static class Random {
		static System.Random random = new System.Random ();
		public static int Range (int min, int max) { return random.Next (min, max); }
	}

	public static class Time {
		public static float timeScale = 1, deltaTime;
		internal static double time;
	}

	public enum KeyCode { None, LeftArrow, RightArrow, UpArrow, Escape }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch {
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Input {
		public static HashSet<KeyCode> held = new HashSet<KeyCode> ();
		public static List<Touch> touches = new List<Touch> ();
		static HashSet<KeyCode> before = new HashSet<KeyCode> (), pressed = new HashSet<KeyCode> ();

		internal static void NextFrame () {
			pressed = new HashSet<KeyCode> (held.Except (before));
			before = new HashSet<KeyCode> (held);
		}
		public static bool GetKey (KeyCode key) { return held.Contains (key); }
		public static bool GetKeyDown (KeyCode key) { return pressed.Contains (key); }
		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch (int index) { return touches[index]; }
	}

	public class Camera : Behaviour {
		/// <summary>
		/// main is one fixed camera here; Unity looks up the enabled camera tagged MainCamera.
		/// </summary>
		public static Camera main = new Camera ();
		public Vector3 ScreenToWorldPoint (Vector3 position) { return position; }
	}
}
