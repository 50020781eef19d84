// Stand-in for Unity's built-in components: camera, sprites, 2D colliders and bodies, animator and audio.
namespace UnityEngine {
	public class Camera : Behaviour {
		/// <summary>
		/// Fixed 800 by 600 screen, orthographic size 5 and 4:3 aspect, unlike Unity, where these
		/// come from the display and camera settings.
		/// </summary>
		public int pixelWidth = 800;
		public int pixelHeight = 600;
		public float orthographicSize = 5;
		public float aspect = 4f / 3f;

		public static Camera main {
			get {
				GameObject go = GameObject.FindGameObjectWithTag("MainCamera");
				return go == null ? null : go.GetComponent<Camera>();
			}
		}

		public Vector3 ScreenToWorldPoint(Vector3 p) {
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x * 2 / pixelWidth - 1) * orthographicSize * aspect, c.y + (p.y * 2 / pixelHeight - 1) * orthographicSize, c.z + p.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 p) {
			Vector3 c = transform.position;
			return new Vector3(((p.x - c.x) / (orthographicSize * aspect) + 1) * pixelWidth / 2, ((p.y - c.y) / orthographicSize + 1) * pixelHeight / 2, p.z - c.z);
		}
	}

	public class Sprite : Object {
		public Bounds bounds;

		public Sprite(float width, float height) {
			bounds.size = new Vector3(width, height, 0);
		}
	}

	public class SpriteRenderer : Component {
		public Sprite sprite;
		public bool enabled = true;
	}

	public class Collider2D : Behaviour {
		public bool isTrigger;
	}

	public class BoxCollider2D : Collider2D {
		public Vector2 size = new Vector2(1, 1);

		internal bool Contains(Vector3 p, float width = 0, float height = 0) {
			Vector3 c = transform.position;
			return Mathf.Abs(p.x - c.x) * 2 < size.x + width && Mathf.Abs(p.y - c.y) * 2 < size.y + height;
		}

		internal bool Overlaps(BoxCollider2D other) {
			return Contains(other.transform.position, other.size.x, other.size.y);
		}
	}

	public class Collision2D {
		public Collider2D collider;
	}

	public class Rigidbody2D : Component {
		public bool isKinematic;
		public float gravityScale = 1;
		public bool fixedAngle;
	}

	public class Animator : Behaviour {
		public string trigger;

		public void SetTrigger(string name) {
			trigger = name;
			Debug.Log(gameObject.name + " animator: " + name);
		}
	}

	public class AudioSource : Behaviour {
		public int plays;

		/// <summary>
		/// Counts and logs the play but makes no sound, unlike Unity.
		/// </summary>
		public void Play() {
			plays++;
			Debug.Log(gameObject.name + " plays");
		}
	}
}
