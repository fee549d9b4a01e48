// Stand-in for the game engine (UnityEngine): its running part. It builds a scene, runs frames of a
// fixed 1/60 s (Start, Update, due Invokes, coroutines, trigger messages, OnGUI), and loads the next
// scene when one is asked for.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameTime = 1f / 60f;

		public class Pending
		{
			public MonoBehaviour script;
			public string method;
			public float due;

			public Pending(MonoBehaviour script, string method, float due) { this.script = script; this.method = method; this.due = due; }
		}

		public class Routine
		{
			public MonoBehaviour script;
			public IEnumerator body;
			public float resume;

			/// <summary>
			/// Resume is set to now, so the body first runs in the next frame's coroutine pass;
			/// Unity runs it at once, inside StartCoroutine, up to its first yield.
			/// </summary>
			public Routine(MonoBehaviour script, IEnumerator body) { this.script = script; this.body = body; resume = Time.time; }
		}

		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static List<GameObject> objects = new List<GameObject>();
		internal static List<Pending> invokes = new List<Pending>();
		internal static List<Routine> coroutines = new List<Routine>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static List<GameObject> doomed = new List<GameObject>();
		internal static Camera camera;
		public static string scene;
		public static string pendingLoad;
		public static bool quit;

		public static void Load(string name)
		{
			objects = new List<GameObject>();
			invokes.Clear();
			coroutines.Clear();
			touching.Clear();
			doomed.Clear();
			pendingLoad = null;
			Action build;
			if (!scenes.TryGetValue(name, out build))
			{
				Console.WriteLine("scene " + name + " does not exist");
				return;
			}
			scene = name;
			GameObject cam = new GameObject("Main Camera");
			cam.transform.position = new Vector3(0, 0, -10);
			camera = cam.AddComponent<Camera>();
			build();
		}

		internal static void Destroy(GameObject go)
		{
			doomed.Add(go);
		}

		internal static IEnumerable<Collider> Colliders()
		{
			foreach (GameObject o in objects)
			{
				Collider c = o.GetComponent<Collider>();
				if (c != null && o.activeInHierarchy)
					yield return c;
			}
		}

		static List<MonoBehaviour> Scripts()
		{
			return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.Components.OfType<MonoBehaviour>()).ToList();
		}

		// A script message that throws is reported and the frame goes on, as the engine does.
		static void Send(MonoBehaviour script, string message, params object[] args)
		{
			MethodInfo m;
			if (!methods.TryGetValue((script.GetType(), message), out m))
				methods[(script.GetType(), message)] = m = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null)
				return;
			try
			{
				m.Invoke(script, args.Length == 0 ? null : args);
			}
			catch (TargetInvocationException e)
			{
				Console.Error.WriteLine(script.GetType().Name + "." + message + ": " + e.InnerException);
			}
		}

		public static void Frame()
		{
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour s in Scripts())
				if (!s.started)
				{
					s.started = true;
					Send(s, "Start");
				}
			foreach (MonoBehaviour s in Scripts())
				if (s.started && s.gameObject.activeInHierarchy)
					Send(s, "Update");
			foreach (Pending p in invokes.Where(p => p.due <= Time.time).ToList())
			{
				invokes.Remove(p);
				if (!p.script.gameObject.destroyed)
					Send(p.script, p.method);
			}
			RunCoroutines();
			// Trigger messages come after Update here, while Unity sends them in its physics step
			// before Update.
			Triggers();
			// OnGUI is sent once a frame here; Unity may call it several times a frame, once for
			// each GUI event.
			foreach (MonoBehaviour s in Scripts())
				if (s.started)
					Send(s, "OnGUI");
			foreach (GameObject go in doomed)
				foreach (GameObject o in objects.Where(o => IsWithin(o, go)))
					o.destroyed = true;
			doomed.Clear();
			// Removed scripts get no OnDestroy or OnDisable message, which Unity would send.
			objects.RemoveAll(o => o.destroyed);
			invokes.RemoveAll(p => p.script.gameObject.destroyed);
			if (pendingLoad != null)
				Load(pendingLoad);
		}

		static bool IsWithin(GameObject o, GameObject root)
		{
			for (Transform t = o.transform; t != null; t = t.parent)
				if (t.gameObject == root)
					return true;
			return false;
		}

		static void RunCoroutines()
		{
			foreach (Routine r in coroutines.ToList())
			{
				// As in the engine, a coroutine ends with its object's activity.
				if (!r.script.gameObject.activeInHierarchy)
				{
					coroutines.Remove(r);
					continue;
				}
				if (r.resume > Time.time)
					continue;
				bool more;
				try
				{
					more = r.body.MoveNext();
				}
				catch (Exception e)
				{
					Console.Error.WriteLine(r.script.GetType().Name + " coroutine: " + e);
					more = false;
				}
				if (!more)
					coroutines.Remove(r);
				else if (r.body.Current is WaitForSeconds w)
					r.resume = Time.time + w.seconds;
			}
		}

		// A non-trigger collider against a trigger, where one of the two objects has a Rigidbody.
		static void Triggers()
		{
			List<Collider> all = Colliders().ToList();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			foreach (Collider trigger in all.Where(c => c.isTrigger))
				foreach (Collider other in all.Where(c => !c.isTrigger))
					if ((trigger.GetComponent<Rigidbody>() != null || other.GetComponent<Rigidbody>() != null) && Overlap(trigger, other))
						now.Add((trigger, other));
			foreach ((Collider trigger, Collider other) in now.Where(p => !touching.Contains(p)).ToList())
				Notify(trigger, other, "OnTriggerEnter");
			foreach ((Collider trigger, Collider other) in touching.Where(p => !now.Contains(p)).ToList())
				if (trigger.gameObject.activeInHierarchy && other.gameObject.activeInHierarchy)
					Notify(trigger, other, "OnTriggerExit");
			touching = now;
		}

		static void Notify(Collider trigger, Collider other, string message)
		{
			foreach (MonoBehaviour s in trigger.gameObject.Components.OfType<MonoBehaviour>().ToList())
				Send(s, message, other);
			foreach (MonoBehaviour s in other.gameObject.Components.OfType<MonoBehaviour>().ToList())
				Send(s, message, trigger);
		}

		static bool Overlap(Collider a, Collider b)
		{
			Vector3 amin = a.Min, amax = a.Max, bmin = b.Min, bmax = b.Max;
			return amin.x < bmax.x && bmin.x < amax.x && amin.y < bmax.y && bmin.y < amax.y && amin.z < bmax.z && bmin.z < amax.z;
		}
	}
}
