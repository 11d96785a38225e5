// Stand-in for Unity's 2-D physics (UnityEngine): bodies fall and rest on static colliders; each
// frame, colliders that start to touch get OnTriggerEnter2D or OnCollisionEnter2D, and
// OnCollisionExit2D when they part. No friction, bounce or push between bodies.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Collider2D : Behaviour {
		public bool isTrigger;
		internal Vector2 half { get { return ((BoxCollider2D)this).size * 0.5f; } }
		internal Vector2 center { get { return transform.position; } }
	}

	public class BoxCollider2D : Collider2D {
		public Vector2 size = new Vector2 (1, 1);
	}

	public class Rigidbody2D : Component {
		public Vector2 velocity;
		/// <summary>
		/// No rotation is simulated here, so angularVelocity has no effect, unlike Unity.
		/// </summary>
		public float angularVelocity, mass = 1;
		// A force acts for one physics step of 0.02 s.
		public void AddForce (Vector2 force) {
			velocity = velocity + force * (0.02f / mass);
		}
	}

	public struct ContactPoint2D {
		public Vector2 point;
	}

	public class Collision2D {
		public GameObject gameObject;
		public ContactPoint2D[] contacts;
	}

	public static class Physics2D {
		/// <summary>
		/// A single vertical number here, while Unity's gravity is a Vector2.
		/// </summary>
		public static float gravity = -9.81f;
		static HashSet<(int, int)> ignored = new HashSet<(int, int)> ();
		static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)> ();

		/// <summary>
		/// Collisions between the two layers can't be restored here, unlike with Unity's third
		/// argument.
		/// </summary>
		public static void IgnoreLayerCollision (int layer1, int layer2) {
			ignored.Add ((layer1, layer2));
			ignored.Add ((layer2, layer1));
		}
		public static Collider2D OverlapPoint (Vector2 point) {
			return Colliders ().FirstOrDefault (c => Gap (c, point, Vector2.zero) <= 0);
		}

		static List<Collider2D> Colliders () {
			return GameObject.all.Where (g => g.activeInHierarchy).SelectMany (g => g.components.OfType<Collider2D> ()).ToList ();
		}
		static Rigidbody2D Body (Collider2D c) {
			for (Transform t = c.transform; t != null; t = t.parent) {
				if (t.GetComponent<Rigidbody2D> () != null) return t.GetComponent<Rigidbody2D> ();
			}
			return null;
		}
		// Below 0 the boxes overlap, at 0 they touch.
		static float Gap (Collider2D a, Vector2 center, Vector2 half) {
			return System.Math.Max (Mathf.Abs (a.center.x - center.x) - a.half.x - half.x, Mathf.Abs (a.center.y - center.y) - a.half.y - half.y);
		}
		static float Middle (float a, float halfA, float b, float halfB) {
			return (System.Math.Max (a - halfA, b - halfB) + System.Math.Min (a + halfA, b + halfB)) / 2;
		}
		static Collision2D Hit (Collider2D other, Vector2 point) {
			return new Collision2D { gameObject = other.gameObject, contacts = new[] { new ContactPoint2D { point = point } } };
		}

		internal static void Step (float dt) {
			if (dt == 0) return;
			List<Collider2D> colliders = Colliders ();
			foreach (Collider2D c in colliders.Where (c => !c.isTrigger && c.GetComponent<Rigidbody2D> () != null)) {
				Rigidbody2D body = c.GetComponent<Rigidbody2D> ();
				// Every body falls at full gravity here; there is no gravity scale or drag as in
				// Unity.
				body.velocity.y += gravity * dt;
				c.transform.position = c.transform.position + (Vector3)(body.velocity * dt);
				foreach (Collider2D wall in colliders.Where (w => !w.isTrigger && Body (w) == null && !ignored.Contains ((c.gameObject.layer, w.gameObject.layer)))) {
					Vector3 d = c.transform.position - wall.transform.position;
					float dx = c.half.x + wall.half.x - Mathf.Abs (d.x), dy = c.half.y + wall.half.y - Mathf.Abs (d.y);
					if (dx <= 0 || dy <= 0) continue;
					if (dy <= dx) {
						c.transform.position = c.transform.position + new Vector3 (0, Mathf.Sign (d.y) * dy, 0);
						if (body.velocity.y * d.y < 0) body.velocity.y = 0;
					} else {
						c.transform.position = c.transform.position + new Vector3 (Mathf.Sign (d.x) * dx, 0, 0);
						if (body.velocity.x * d.x < 0) body.velocity.x = 0;
					}
				}
			}
			HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)> ();
			for (int i = 0; i < colliders.Count; i++) {
				for (int j = i + 1; j < colliders.Count; j++) {
					Collider2D a = colliders[i], b = colliders[j];
					if ((Body (a) == null && Body (b) == null) || ignored.Contains ((a.gameObject.layer, b.gameObject.layer)) || Gap (a, b.center, b.half) > 0.001f) continue;
					now.Add ((a, b));
					if (touching.Contains ((a, b))) continue;
					if (a.isTrigger || b.isTrigger) {
						a.gameObject.Send ("OnTriggerEnter2D", b);
						b.gameObject.Send ("OnTriggerEnter2D", a);
					} else {
						Vector2 point = new Vector2 (Middle (a.center.x, a.half.x, b.center.x, b.half.x), Middle (a.center.y, a.half.y, b.center.y, b.half.y));
						a.gameObject.Send ("OnCollisionEnter2D", Hit (b, point));
						b.gameObject.Send ("OnCollisionEnter2D", Hit (a, point));
					}
				}
			}
			// Triggers never get OnTriggerExit2D here, unlike Unity.
			foreach ((Collider2D a, Collider2D b) in touching.Where (pair => !now.Contains (pair) && !pair.Item1.isTrigger && !pair.Item2.isTrigger)) {
				a.gameObject.Send ("OnCollisionExit2D", Hit (b, Vector2.zero));
				b.gameObject.Send ("OnCollisionExit2D", Hit (a, Vector2.zero));
			}
			touching = now;
		}
	}
}
