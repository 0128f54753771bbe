// Stand-in for the Unity engine's built-in components and physics (namespace UnityEngine), not
// Unity's code: boxes only, for triggers and raycasts; sound and animation are names that print or
// are remembered, with nothing heard or drawn.
namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;

		internal bool present { get { return enabled && !destroyed && gameObject.activeInHierarchy; } }
	}

	/// <summary>An axis-aligned box around the object's position.</summary>
	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = new Vector3(1, 1, 1);

		internal void bounds(out Vector3 low, out Vector3 high)
		{
			Vector3 middle = transform.position + center;
			low = middle - size * 0.5f;
			high = middle + size * 0.5f;
		}

		/// <summary>Where a ray from outside the box first meets it.</summary>
		internal bool hit(Vector3 origin, Vector3 direction, out float near)
		{
			bounds(out Vector3 low, out Vector3 high);
			near = 0;
			float far = float.PositiveInfinity;
			return slab(origin.x, direction.x, low.x, high.x, ref near, ref far)
			    && slab(origin.y, direction.y, low.y, high.y, ref near, ref far)
			    && slab(origin.z, direction.z, low.z, high.z, ref near, ref far)
			    && near > 0;
		}

		static bool slab(float origin, float direction, float low, float high, ref float near, ref float far)
		{
			if (direction == 0) {
				return origin >= low && origin <= high;
			}
			float t1 = (low - origin) / direction, t2 = (high - origin) / direction;
			near = System.Math.Max(near, System.Math.Min(t1, t2));
			far = System.Math.Min(far, System.Math.Max(t1, t2));
			return near <= far;
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	/// <summary>Remembers the clip last played and not stopped.</summary>
	public class Animation : Component
	{
		public string clipPlaying { get; private set; }

		public bool Play(string animation)
		{
			clipPlaying = animation;
			return true;
		}

		public void Stop()
		{
			clipPlaying = null;
		}

		public bool IsPlaying(string name)
		{
			return clipPlaying == name;
		}
	}

	public class AudioClip : Object
	{
		internal readonly float length;

		public AudioClip(string name, float length = 1f)
		{
			this.name = name;
			this.length = length;
		}
	}

	/// <summary>A clip that starts prints a "sound:" line; it plays for its length, or on if looping.</summary>
	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool loop, playOnAwake;
		bool playing;
		float until;

		public bool isPlaying { get { return playing && (loop || Time.time < until); } }

		public void Play()
		{
			playing = true;
			until = Time.time + clip.length;
			Engine.print("sound", clip.name);
		}

		public void Stop()
		{
			playing = false;
		}

		public void PlayOneShot(AudioClip clip)
		{
			Engine.print("sound", clip.name);
		}

		internal override void onAwake()
		{
			if (playOnAwake) {
				Play();
			}
		}
	}

	/// <summary>Looks along +z whatever its rotation, over a screen of 800 by 480 pixels, 100 a unit.</summary>
	public class Camera : Component
	{
		public static Camera main
		{
			get {
				return Engine.present<Camera>().Find(c => c.gameObject.tag == "MainCamera");
			}
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(transform.position + new Vector3((position.x - 400) / 100, (position.y - 240) / 100, 0), Vector3.forward);
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public float distance;
		public Transform transform;
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			return Raycast(ray.origin, ray.direction, out hitInfo, Mathf.Infinity, ~0);
		}

		/// <summary>The nearest enabled box of an active object whose layer is in the mask; the
		/// direction is taken as given, of length one.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			hitInfo = new RaycastHit();
			bool found = false;
			foreach (BoxCollider box in Engine.present<BoxCollider>()) {
				if (box.enabled && (layerMask & (1 << box.gameObject.layer)) != 0 && box.hit(origin, direction, out float d) && d <= maxDistance && (!found || d < hitInfo.distance)) {
					found = true;
					hitInfo = new RaycastHit { point = origin + direction * d, distance = d, transform = box.transform };
				}
			}
			return found;
		}
	}
}
