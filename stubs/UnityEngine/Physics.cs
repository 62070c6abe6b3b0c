// Stand-in for the Unity engine (UnityEngine), not Unity itself: cameras, box raycasts, bodies that
// move by their velocity (no gravity, no contacts), audio and renderers that only record.
using System;
using System.Linq;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float fieldOfView = 60;

		public static Camera main
		{
			get
			{
				GameObject go = Host.objects.FirstOrDefault(o => o.tag == "MainCamera" && o.activeInHierarchy && o.GetComponent<Camera>() != null);
				return go == null ? null : go.GetComponent<Camera>();
			}
		}

		public static Camera current { get; internal set; }

		/// <summary>A perspective ray from the camera through the screen point.</summary>
		public Ray ScreenPointToRay(Vector3 p)
		{
			float tan = (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2);
			Vector3 dir = new Vector3((p.x / Screen.width - 0.5f) * 2 * tan * Screen.width / Screen.height, (p.y / Screen.height - 0.5f) * 2 * tan, 1);
			return new Ray(transform.position, transform.rotation * dir);
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
	}

	public static class Physics
	{
		/// <summary>The nearest active collider, taken as a box of its localScale about its position, that
		/// the ray enters within maxDistance.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
		{
			hit = new RaycastHit { distance = float.MaxValue };
			foreach (GameObject go in Host.objects.Where(o => o.activeInHierarchy).ToList())
			{
				Collider c = go.collider;
				if (!c || !c.enabled) continue;
				Vector3 center = go.transform.position, half = go.transform.localScale / 2;
				float near = 0, far = maxDistance;
				bool miss = false;
				for (int axis = 0; axis < 3 && !miss; axis++)
				{
					float o = ray.origin[axis], d = ray.direction[axis];
					float lo = center[axis] - Math.Abs(half[axis]), hi = center[axis] + Math.Abs(half[axis]);
					if (Math.Abs(d) < 1e-6f) { miss = o < lo || o > hi; continue; }
					float t1 = (lo - o) / d, t2 = (hi - o) / d;
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
					miss = near > far;
				}
				if (!miss && near > 0 && near < hit.distance) hit = new RaycastHit { collider = c, distance = near };
			}
			return hit.collider != null;
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class Collision
	{
		public GameObject gameObject { get; private set; }
		public Collision(GameObject other) { gameObject = other; }
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1;
		public RigidbodyInterpolation interpolation;

		/// <summary>Changes the velocity by force / mass over one fixed step.</summary>
		public void AddForce(Vector3 force) { velocity += force / mass * Time.fixedDeltaTime; }

		/// <summary>A force that falls off to nothing at radius, pushing away from the explosion point
		/// lowered by upwardsModifier.</summary>
		public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier)
		{
			float distance = Vector3.Distance(transform.position, explosionPosition);
			if (distance > explosionRadius) return;
			Vector3 dir = (transform.position - (explosionPosition - Vector3.up * upwardsModifier)).normalized;
			AddForce(dir * explosionForce * (1 - distance / explosionRadius));
		}
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}
}
