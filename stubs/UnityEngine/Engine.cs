// Stand-in for the Unity engine's player loop, not a rebuild: the build's scene list, scene loading
// and the frames, for the start and the tests. Every frame is one physics step of a fixed length.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float step = 0.02f;
		/// The build list: a name and a builder for each index.
		public static readonly List<(string name, System.Action build)> scenes = new List<(string, System.Action)>();
		public static bool quit;

		internal static List<GameObject> roots = new List<GameObject>();
		internal static bool building;
		internal static int scene = -1, next = -1;
		static float time;
		static readonly List<(MonoBehaviour owner, IEnumerator routine, float at)> routines = new List<(MonoBehaviour, IEnumerator, float)>();
		static HashSet<(BoxCollider, BoxCollider)> touching = new HashSet<(BoxCollider, BoxCollider)>();

		internal static void Say(string line) => System.Console.WriteLine(line);

		/// Takes an object built for the scene out of it, as a prefab: Find and physics don't see it.
		public static void Prefab(GameObject g) => roots.Remove(g);

		public static void Run(float seconds)
		{
			for (int i = (int)System.Math.Round(seconds / step); i > 0 && !quit; i--) Frame();
		}

		public static void Frame()
		{
			if (next >= 0) Load();
			foreach (var m in Behaviours())
				if (!m.started && m.gameObject.activeInHierarchy)
				{
					m.started = true;
					Send(m, "Start");
				}
			Time.deltaTime = step * Time.timeScale;
			if (Time.timeScale > 0)
			{
				Each("FixedUpdate");
				Physics();
			}
			Each("Update");
			time += Time.deltaTime;
			foreach (var r in routines.ToArray())
				if (time >= r.at)
				{
					routines.Remove(r);
					if (r.owner) Resume(r.owner, r.routine);
				}
			Input.down.Clear();
		}

		static void Load()
		{
			foreach (var g in roots) g.destroyed = true;
			roots = new List<GameObject>();
			routines.Clear();
			touching.Clear();
			scene = next;
			next = -1;
			building = true;
			scenes[scene].build();
			building = false;
			Say("scene " + scene + " " + scenes[scene].name + " loaded");
			foreach (var g in roots.ToArray()) Enable(g);
		}

		/// Awake and OnEnable, once, for each component of an object that has become active.
		internal static void Enable(GameObject g)
		{
			foreach (var o in Tree(g).ToList())
				foreach (var m in o.GetComponents<MonoBehaviour>())
					if (!m.awoken && o.activeInHierarchy)
					{
						m.awoken = true;
						Send(m, "Awake");
						Send(m, "OnEnable");
					}
		}

		internal static void Resume(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext())
				routines.Add((owner, routine, time + (routine.Current is WaitForSeconds w ? w.seconds : 0)));
		}

		static IEnumerable<GameObject> Tree(GameObject g) => g.activeSelf
			? new[] { g }.Concat(g.transform.children.ToList().SelectMany(c => Tree(c.gameObject)))
			: Enumerable.Empty<GameObject>();

		internal static List<GameObject> Active() => roots.ToList().SelectMany(Tree).ToList();

		static List<MonoBehaviour> Behaviours() => Active().SelectMany(g => g.GetComponents<MonoBehaviour>()).ToList();

		static void Each(string message)
		{
			foreach (var m in Behaviours())
				if (m.started && m.gameObject.activeInHierarchy) Send(m, message);
		}

		/// A message, public or private, by name. A script's exception is logged and the frame goes on.
		static void Send(MonoBehaviour m, string message, params object[] args)
		{
			try { m.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(m, args); }
			catch (TargetInvocationException e) { Say("error: " + e.InnerException.Message); }
		}

		/// Moves each body by its velocity under gravity, down to a ground at y = 0, then reports
		/// each contact between boxes, once, when it begins. There is no bounce.
		static void Physics()
		{
			var objects = Active();
			foreach (var body in objects.Select(g => g.GetComponent<Rigidbody>()).Where(b => b != null))
			{
				body.velocity.y -= 9.81f * step;
				body.transform.position += body.velocity * step;
				if (body.transform.position.y < 0)
				{
					body.transform.position.y = 0;
					body.velocity.y = 0;
				}
			}
			var boxes = objects.Select(g => g.GetComponent<BoxCollider>()).Where(b => b != null).ToList();
			var now = new HashSet<(BoxCollider, BoxCollider)>();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
				{
					BoxCollider a = boxes[i], b = boxes[j];
					if (a.GetComponent<Rigidbody>() == null && b.GetComponent<Rigidbody>() == null || !Overlap(a, b)) continue;
					now.Add((a, b));
					if (touching.Contains((a, b))) continue;
					Hit(a.gameObject, b.gameObject);
					Hit(b.gameObject, a.gameObject);
				}
			touching = now;
		}

		static bool Overlap(BoxCollider a, BoxCollider b)
		{
			Vector3 d = a.transform.position - b.transform.position, s = (a.size + b.size) * 0.5f;
			return Mathf.Abs(d.x) < s.x && Mathf.Abs(d.y) < s.y && Mathf.Abs(d.z) < s.z;
		}

		static void Hit(GameObject g, GameObject other)
		{
			foreach (var m in g.GetComponents<MonoBehaviour>()) Send(m, "OnCollisionEnter", new Collision { gameObject = other });
		}
	}
}
