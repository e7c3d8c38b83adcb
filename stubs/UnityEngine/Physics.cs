// Stand-in for the Unity engine: colliders, rigidbodies, rays, collisions, layers and the camera.
namespace UnityEngine
{
	public abstract class Collider : Component
	{
		public bool enabled = true;
		public Vector3 center;

		internal Vector3 centre { get { return transform.position + transform.rotation * center; } }

		// The nearest rigidbody on this object or above it.
		public Rigidbody attachedRigidbody
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent)
				{
					Rigidbody rb = t.GetComponent<Rigidbody>();
					if (rb != null)
						return rb;
				}
				return null;
			}
		}

		// The object that a collision names: the rigidbody's, or else the collider's own.
		internal GameObject body { get { Rigidbody rb = attachedRigidbody; return rb != null ? rb.gameObject : gameObject; } }

		public abstract Vector3 ClosestPoint(Vector3 point);
		internal abstract bool Raycast(Ray ray, float maxDistance, out RaycastHit hit);
	}

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;

		public override Vector3 ClosestPoint(Vector3 point)
		{
			Vector3 d = point - centre;
			return d.magnitude <= radius ? point : centre + d.normalized * radius;
		}

		internal override bool Raycast(Ray ray, float maxDistance, out RaycastHit hit)
		{
			hit = default;
			Vector3 oc = ray.origin - centre;
			float b = Vector3.Dot(oc, ray.direction), c = Vector3.Dot(oc, oc) - radius * radius, disc = b * b - c;
			if (c <= 0 || disc < 0)
				return false;
			float dist = -b - Mathf.Sqrt(disc);
			if (dist < 0 || dist > maxDistance)
				return false;
			Vector3 p = ray.GetPoint(dist);
			hit = new RaycastHit { point = p, normal = (p - centre).normalized, distance = dist, collider = this };
			return true;
		}
	}

	// A box turned with its object.
	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3(1, 1, 1);

		public override Vector3 ClosestPoint(Vector3 point)
		{
			Vector3 l = Quaternion.Inverse(transform.rotation) * (point - centre);
			l = new Vector3(Mathf.Clamp(l.x, -size.x / 2, size.x / 2), Mathf.Clamp(l.y, -size.y / 2, size.y / 2), Mathf.Clamp(l.z, -size.z / 2, size.z / 2));
			return centre + transform.rotation * l;
		}

		internal override bool Raycast(Ray ray, float maxDistance, out RaycastHit hit)
		{
			hit = default;
			Quaternion inv = Quaternion.Inverse(transform.rotation);
			Vector3 o = inv * (ray.origin - centre), d = inv * ray.direction;
			float[] origin = { o.x, o.y, o.z }, dir = { d.x, d.y, d.z }, half = { size.x / 2, size.y / 2, size.z / 2 };
			float near = float.MinValue, far = float.MaxValue;
			int axis = 0;
			for (int i = 0; i < 3; i++)
			{
				if (Mathf.Abs(dir[i]) < 1e-9f)
				{
					if (Mathf.Abs(origin[i]) > half[i])
						return false;
					continue;
				}
				float t1 = (-half[i] - origin[i]) / dir[i], t2 = (half[i] - origin[i]) / dir[i];
				if (Math.Min(t1, t2) > near)
				{
					near = Math.Min(t1, t2);
					axis = i;
				}
				far = Math.Min(far, Math.Max(t1, t2));
			}
			if (near > far || near < 0 || near > maxDistance)
				return false;
			float[] n = new float[3];
			n[axis] = dir[axis] > 0 ? -1 : 1;
			hit = new RaycastHit { point = ray.GetPoint(near), normal = transform.rotation * new Vector3(n[0], n[1], n[2]), distance = near, collider = this };
			return true;
		}
	}

	public enum ForceMode
	{
		Force,
		Impulse
	}

	public class Rigidbody : Component
	{
		public float mass = 1;
		public bool useGravity = true;
		// A kinematic body is moved by its scripts alone.
		public bool isKinematic;
		public Vector3 velocity;
		public Vector3 angularVelocity;

		public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
		{
			// The velocity changes at once here, while Unity gathers forces and applies them at
			// the next physics step.
			velocity += force / mass * (mode == ForceMode.Impulse ? 1 : Time.deltaTime);
		}

		public void AddTorque(Vector3 torque, ForceMode mode = ForceMode.Force)
		{
			// Torque is divided by mass here, whereas Unity scales it by the inverse of the body's
			// inertia tensor.
			angularVelocity += torque / mass * (mode == ForceMode.Impulse ? 1 : Time.deltaTime);
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }

		public Vector3 GetPoint(float distance) { return origin + direction * distance; }
	}

	public struct RaycastHit
	{
		public Vector3 point, normal;
		public float distance;
		public Collider collider;

		public Transform transform { get { return collider.transform; } }
	}

	public struct ContactPoint
	{
		public Vector3 point;
	}

	public class Collision
	{
		public GameObject gameObject;
		public Collider collider;
		public ContactPoint[] contacts;
	}

	public static class LayerMask
	{
		private static readonly string[] names = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "", "Bullet", "", "Enemy" };

		public static int NameToLayer(string layerName) { return Array.IndexOf(names, layerName); }
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);

		private static IEnumerable<Collider> Colliders(int layerMask)
		{
			return Engine.Active<Collider>().Where(c => c.enabled && ((1 << c.gameObject.layer) & layerMask) != 0);
		}

		// The nearest hit along the ray within the distance, among the colliders on the mask's layers.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance, int layerMask)
		{
			hitInfo = default;
			bool found = false;
			foreach (Collider c in Colliders(layerMask))
			{
				if (c.Raycast(ray, distance, out RaycastHit hit))
				{
					distance = hit.distance;
					hitInfo = hit;
					found = true;
				}
			}
			return found;
		}

		public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask)
		{
			return Colliders(layerMask).Where(c => (c.ClosestPoint(position) - position).magnitude <= radius).ToArray();
		}
	}

	public class Camera : Behaviour
	{
		// The vertical field of view in degrees.
		public float fieldOfView = 60;

		public static Camera main { get { return Engine.Active<Camera>().FirstOrDefault(c => c.tag == "MainCamera"); } }

		private float focal { get { return Screen.height / 2f / Mathf.Tan(fieldOfView * Mathf.Deg2Rad / 2); } }

		// Screen points have their origin at the bottom left.
		public Ray ScreenPointToRay(Vector3 position)
		{
			// The ray starts at the camera's position here, while Unity's starts on the near clip
			// plane.
			return new Ray(transform.position, transform.rotation * new Vector3(position.x - Screen.width / 2f, position.y - Screen.height / 2f, focal));
		}

		// z is the depth in front of the camera.
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 l = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			return new Vector3(Screen.width / 2f + l.x * focal / l.z, Screen.height / 2f + l.y * focal / l.z, l.z);
		}
	}
}
