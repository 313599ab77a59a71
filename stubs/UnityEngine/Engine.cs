// Stand-in for the Unity engine: the loop that calls the scripts, driven by the host one frame at a time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// The host's side of the engine: it registers and loads scenes, keeps prefabs out of the running
	/// scene, runs frames, holds keys and buttons and moves the pointer.
	/// </summary>
	public static class Engine
	{
		public const float frameLength = 1f / 60;

		internal static double now;
		internal static string pendingLevel;
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<GameObject> doomed = new List<GameObject>();
		internal static List<Timer> timers = new List<Timer>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static GameObject hovered;

		/// <summary>
		/// A coroutine, or a method invoked every rate seconds.
		/// </summary>
		internal class Timer
		{
			public MonoBehaviour owner;
			public double due;
			public IEnumerator routine;
			public string method;
			public float rate;
			public bool done;
		}

		public static void RegisterScene(string name, Action build)
		{
			scenes[name] = build;
		}

		/// <summary>
		/// Every object of the running scene goes, and the scene registered under this name is built.
		/// </summary>
		public static void LoadLevel(string name)
		{
			foreach (var o in objects)
				o.destroyed = true;
			objects.Clear();
			doomed.Clear();
			timers.Clear();
			touching.Clear();
			hovered = null;
			pendingLevel = null;
			Application.loadedLevelName = name;
			scenes[name]();
		}

		/// <summary>
		/// Takes an object out of the running scene, to be cloned by Instantiate.
		/// </summary>
		public static GameObject Prefab(GameObject prefab)
		{
			objects.Remove(prefab);
			return prefab;
		}

		public static void Press(string name)
		{
			if (Input.held.Add(name))
				Input.pressed.Add(name);
		}

		public static void Release(string name)
		{
			if (Input.held.Remove(name))
				Input.released.Add(name);
		}

		/// <summary>
		/// The pointer leaves the object that it was on and moves onto this one, or off all with null.
		/// </summary>
		public static void Hover(GameObject target)
		{
			if (hovered != null)
				Send(hovered, "OnMouseExit");
			hovered = target;
			if (target != null)
				Send(target, "OnMouseEnter");
		}

		public static void Frame()
		{
			Time.deltaTime = frameLength * Time.timeScale;
			now += Time.deltaTime;
			if (pendingLevel != null)
				LoadLevel(pendingLevel);
			foreach (var script in Scripts())
				if (!script.started && Runs(script)) {
					script.started = true;
					if (Call(script, "Start") is IEnumerator routine)
						StartRoutine(script, routine);
				}
			if (Time.timeScale > 0) {
				foreach (var script in Scripts())
					if (script.started && Runs(script))
						Call(script, "FixedUpdate");
				Move();
			}
			foreach (var script in Scripts())
				if (script.started && Runs(script))
					Call(script, "Update");
			RunTimers();
			Sweep();
			Input.pressed.Clear();
			Input.released.Clear();
		}

		internal static void StartRoutine(MonoBehaviour owner, IEnumerator routine)
		{
			var timer = new Timer { owner = owner, routine = routine };
			timers.Add(timer);
			Step(timer);
		}

		static List<MonoBehaviour> Scripts() => objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();

		static bool Runs(Component component) => !component.gameObject.destroyed && component.gameObject.activeInHierarchy;

		static object Call(MonoBehaviour script, string name, params object[] args)
		{
			var key = (script.GetType(), name);
			if (!methods.TryGetValue(key, out var method))
				methods[key] = method = script.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args.Length);
			try {
				return method?.Invoke(script, args);
			} catch (TargetInvocationException e) {
				// As in the engine, a script's exception is logged and the frame goes on.
				Console.Error.WriteLine(script.GetType().Name + "." + name + ": " + e.InnerException.GetType().Name + ": " + e.InnerException.Message);
				return null;
			}
		}

		static void Send(GameObject target, string message, params object[] args)
		{
			if (!target.destroyed && target.activeInHierarchy)
				foreach (var script in target.components.OfType<MonoBehaviour>().ToList())
					Call(script, message, args);
		}

		/// <summary>
		/// Velocity moves each body; two boxes that start to overlap tell the scripts on both.
		/// </summary>
		static void Move()
		{
			foreach (var o in objects)
				if (o.activeInHierarchy && o.rigidbody != null)
					o.transform.position += o.rigidbody.velocity * Time.deltaTime;
			var colliders = Object.FindObjectsOfType(typeof(Collider)).Cast<Collider>().ToList();
			var overlapping = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++) {
					var pair = (colliders[i], colliders[j]);
					if (!Overlap(pair.Item1, pair.Item2))
						continue;
					overlapping.Add(pair);
					if (!touching.Contains(pair))
						Touch(pair.Item1, pair.Item2);
				}
			touching = overlapping;
		}

		static bool Overlap(Collider a, Collider b)
		{
			Vector3 apart = a.transform.position - b.transform.position, reach = a.size + b.size;
			return Math.Abs(apart.x) * 2 < reach.x && Math.Abs(apart.y) * 2 < reach.y && Math.Abs(apart.z) * 2 < reach.z;
		}

		static void Touch(Collider a, Collider b)
		{
			if (a.isTrigger || b.isTrigger) {
				Send(a.gameObject, "OnTriggerEnter", b);
				Send(b.gameObject, "OnTriggerEnter", a);
			} else {
				Send(a.gameObject, "OnCollisionEnter", new Collision(b.gameObject));
				Send(b.gameObject, "OnCollisionEnter", new Collision(a.gameObject));
			}
		}

		/// <summary>
		/// Due invokes and coroutines run, in the order that they were started; those of inactive
		/// objects wait.
		/// </summary>
		static void RunTimers()
		{
			for (int i = 0; i < timers.Count; i++) {
				var timer = timers[i];
				if (timer.done || !Runs(timer.owner) || now < timer.due - 1e-6)
					continue;
				if (timer.routine != null)
					Step(timer);
				else {
					timer.due += timer.rate;
					Call(timer.owner, timer.method);
				}
			}
		}

		static void Step(Timer timer)
		{
			if (timer.routine.MoveNext())
				timer.due = now + (timer.routine.Current is WaitForSeconds wait ? wait.seconds : 0);
			else
				timer.done = true;
		}

		static void Sweep()
		{
			foreach (var o in objects.Where(Doomed).ToList()) {
				o.destroyed = true;
				objects.Remove(o);
			}
			doomed.Clear();
			timers.RemoveAll(t => t.done || t.owner.gameObject.destroyed);
		}

		static bool Doomed(GameObject o) => doomed.Contains(o) || o.transform.parent != null && Doomed(o.transform.parent.gameObject);
	}
}
