// Stand-in for the Unity engine: the frame loop that a host steps, with time, screen, application and log.
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public float wait;
			public int frame;

			public bool Next()
			{
				if (!body.MoveNext())
					return false;
				wait = body.Current is WaitForSeconds w ? w.seconds : 0;
				return true;
			}
		}

		// Every object in the scene; prefabs are kept out of it.
		public static readonly List<GameObject> objects = new List<GameObject>();
		// What game code threw during the frames; each is also logged.
		public static readonly List<Exception> exceptions = new List<Exception>();
		public static int frameCount;

		internal static readonly List<Routine> routines = new List<Routine>();
		internal static readonly List<(GameObject obj, float time)> destroys = new List<(GameObject, float)>();
		private static HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();
		private static readonly Dictionary<(Type, string, Type), MethodInfo> methods = new Dictionary<(Type, string, Type), MethodInfo>();

		// Takes an object and its children out of the scene, to serve as a prefab for Instantiate.
		public static GameObject Prefab(GameObject obj)
		{
			objects.Remove(obj);
			foreach (Transform child in obj.transform)
				Prefab(child.gameObject);
			return obj;
		}

		// Empties the scene and sets time, input and drawing back to the start.
		public static void Reset()
		{
			foreach (GameObject o in objects)
				MarkDestroyed(o);
			objects.Clear();
			routines.Clear();
			destroys.Clear();
			contacts.Clear();
			exceptions.Clear();
			GUI.drawn.Clear();
			GUI.skin = null;
			Input.Reset();
			frameCount = 0;
			Time.time = 0;
			AudioListener.volume = 1;
			Screen.lockCursor = false;
			Application.quitRequested = false;
		}

		// One frame: Start, Update, coroutines, rigidbodies and collisions, animations, delayed destroys, OnGUI.
		public static void Step()
		{
			List<MonoBehaviour> behaviours = Active<MonoBehaviour>();
			foreach (MonoBehaviour mb in behaviours)
			{
				if (!mb.started && mb.enabled)
				{
					mb.started = true;
					Call(mb, "Start", null);
				}
			}
			foreach (MonoBehaviour mb in behaviours)
			{
				if (mb.enabled && !mb.destroyed)
					Call(mb, "Update", null);
			}

			foreach (Routine r in routines.ToList())
			{
				if (r.owner.destroyed)
					routines.Remove(r);
				else if (r.frame < frameCount && (r.wait -= Time.deltaTime) < 1e-4f)
				{
					r.frame = frameCount;
					bool more;
					try { more = r.Next(); }
					catch (Exception e) { Report(e); more = false; }
					if (!more)
						routines.Remove(r);
				}
			}

			StepPhysics();

			foreach (Animation a in Active<Animation>())
				a.Advance(Time.deltaTime);

			foreach (var d in destroys.ToList())
			{
				if (d.time <= Time.time + 1e-4f)
				{
					destroys.Remove(d);
					DestroyNow(d.obj);
				}
			}

			GUI.drawn.Clear();
			foreach (MonoBehaviour mb in Active<MonoBehaviour>())
			{
				if (mb.enabled)
					Call(mb, "OnGUI", null);
			}

			Input.EndFrame();
			Time.time += Time.deltaTime;
			frameCount++;
		}

		// The components of this kind on the active objects of the scene.
		public static List<T> Active<T>()
		{
			return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<T>()).ToList();
		}

		// Calls a method by name, public or private, with no argument or with one that fits the value.
		internal static bool Call(MonoBehaviour mb, string name, object value)
		{
			Type type = mb.GetType(), arg = value?.GetType();
			if (!methods.TryGetValue((type, name, arg), out MethodInfo m))
			{
				m = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.Where(x => x.Name == name)
					.FirstOrDefault(x => x.GetParameters().Length == 0 || (x.GetParameters().Length == 1 && (arg == null || x.GetParameters()[0].ParameterType.IsAssignableFrom(arg))));
				methods[(type, name, arg)] = m;
			}
			if (m == null)
				return false;
			try
			{
				m.Invoke(mb, m.GetParameters().Length == 0 ? null : new[] { value });
			}
			catch (TargetInvocationException e)
			{
				Report(e.InnerException);
			}
			return true;
		}

		private static void Report(Exception e)
		{
			exceptions.Add(e);
			Debug.LogError(e);
		}

		private static void DestroyNow(GameObject obj)
		{
			if (obj == null)
				return;
			foreach (Transform child in obj.transform)
				DestroyNow(child.gameObject);
			foreach (MonoBehaviour mb in obj.components.OfType<MonoBehaviour>())
				Call(mb, "OnDestroy", null);
			obj.transform.Attach(null);
			objects.Remove(obj);
			MarkDestroyed(obj);
		}

		private static void MarkDestroyed(GameObject obj)
		{
			obj.destroyed = true;
			foreach (Component c in obj.components)
				c.destroyed = true;
		}

		// Moves each rigidbody that is not kinematic, and sends OnCollisionEnter to both sides of a new contact.
		// A body that touches something stops there.
		private static void StepPhysics()
		{
			var touching = new HashSet<(Collider, Collider)>();
			List<Collider> colliders = Active<Collider>().Where(c => c.enabled).ToList();
			foreach (Rigidbody rb in Active<Rigidbody>())
			{
				if (rb.isKinematic || rb.destroyed)
					continue;
				Transform t = rb.transform;
				Vector3 from = t.position;
				if (rb.useGravity)
					rb.velocity += Physics.gravity * Time.deltaTime;
				t.position += rb.velocity * Time.deltaTime;
				if (rb.angularVelocity.magnitude > 0)
					t.rotation = Quaternion.AngleAxis(rb.angularVelocity.magnitude * Time.deltaTime * Mathf.Rad2Deg, rb.angularVelocity) * t.rotation;
				Vector3 moved = t.position - from;

				// the first contact along the move, else one at its end
				Collider a = null, b = null;
				Vector3 point = Vector3.zero;
				float first = float.MaxValue;
				foreach (Collider own in colliders.Where(c => c.attachedRigidbody == rb))
				{
					Vector3 centre = own.centre;
					foreach (Collider other in colliders.Where(c => c.attachedRigidbody != rb))
					{
						Vector3 near = other.ClosestPoint(centre);
						float at = float.MaxValue;
						if (moved.magnitude > 0 && other.Raycast(new Ray(centre - moved, moved), moved.magnitude, out RaycastHit hit))
						{
							at = hit.distance;
							near = hit.point;
						}
						else if ((own.ClosestPoint(near) - near).magnitude < 1e-3f)
							at = moved.magnitude + 1;
						if (at < first)
						{
							first = at;
							a = own;
							b = other;
							point = near;
						}
					}
				}
				if (a == null)
					continue;
				// it stops at the contact, or where it was when it ends the move touching
				t.position = first <= moved.magnitude ? t.position + point - a.centre : from;
				rb.velocity = Vector3.zero;
				rb.angularVelocity = Vector3.zero;
				var key = a.id < b.id ? (a, b) : (b, a);
				touching.Add(key);
				if (contacts.Add(key))
				{
					SendCollision(a, b, point);
					SendCollision(b, a, point);
				}
			}
			contacts = touching;
		}

		private static void SendCollision(Collider self, Collider other, Vector3 point)
		{
			var collision = new Collision { collider = other, gameObject = other.body, contacts = new[] { new ContactPoint { point = point } } };
			foreach (MonoBehaviour mb in self.body.components.OfType<MonoBehaviour>().ToList())
				Call(mb, "OnCollisionEnter", collision);
		}
	}

	public static class Time
	{
		public const float deltaTime = 0.02f;
		public static float time;
	}

	public static class Screen
	{
		public static int width = 1024;
		public static int height = 768;
		public static bool lockCursor;
	}

	public static class Application
	{
		// Read by the host, which then ends the program.
		public static bool quitRequested;

		public static void Quit() { quitRequested = true; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.Error.WriteLine(message); }
		public static void LogError(object message) { Console.Error.WriteLine("Error: " + message); }
	}
}
