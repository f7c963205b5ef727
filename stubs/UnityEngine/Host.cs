// Stand-in for the Unity host: what the engine does by itself for a scene. The example and the tests use
// Host to step frames (Start, Update, FixedUpdate, coroutines, trigger events, then the frame's Destroy
// calls), press and release an object, set touches and held keys, mark a prefab and clear everything.
// Not Unity's code; written for this project so its scripts run here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<KeyValuePair<Object, double>> toDestroy = new List<KeyValuePair<Object, double>>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static readonly HashSet<string> logged = new HashSet<string>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		internal static double now, levelLoadedAt;
		static int frame;

		/// <summary>Clears the scene, time, input, PlayerPrefs and the loaded level.</summary>
		public static void Reset()
		{
			foreach (GameObject g in objects) g.destroyed = true;
			objects.Clear();
			coroutines.Clear();
			toDestroy.Clear();
			touching.Clear();
			logged.Clear();
			Input.touches.Clear();
			Input.keys.Clear();
			PlayerPrefs.DeleteAll();
			Application.loadedLevelName = "";
			Random.source = new System.Random(0);
			now = levelLoadedAt = 0;
			frame = 0;
			Time.deltaTime = 0;
		}

		/// <summary>A prefab is not in the scene: it is not updated or found until Instantiate copies it.</summary>
		public static void MakePrefab(GameObject prefab)
		{
			prefab.inScene = false;
			foreach (Transform child in prefab.transform.children) MakePrefab(child.gameObject);
		}

		public static void Press(GameObject target) { target.SendMessage("OnMouseDown"); }
		public static void Release(GameObject target) { target.SendMessage("OnMouseUp"); }

		/// <summary>Sets a finger for the next frame; Began and Moved become Stationary after it, Ended goes.</summary>
		public static void Touch(int fingerId, TouchPhase phase, Vector2 position)
		{
			int i = Input.touches.FindIndex(t => t.fingerId == fingerId);
			Vector2 delta = i < 0 ? Vector2.zero : position - Input.touches[i].position;
			Touch touch = new Touch { fingerId = fingerId, phase = phase, position = position, deltaPosition = delta };
			if (i < 0) Input.touches.Add(touch); else Input.touches[i] = touch;
		}

		public static void Key(string name, bool held) { if (held) Input.keys.Add(name); else Input.keys.Remove(name); }

		/// <summary>The screen point at which a camera sees a world point.</summary>
		public static Vector2 ScreenPoint(Camera camera, Vector3 world)
		{
			Vector3 d = world - camera.transform.position;
			return new Vector2(Camera.ScreenWidth / 2 + Vector3.Dot(d, camera.transform.right) * Camera.PixelsPerUnit,
				Camera.ScreenHeight / 2 + Vector3.Dot(d, camera.transform.up) * Camera.PixelsPerUnit);
		}

		public static void Run(float seconds, float deltaTime = 0.02f)
		{
			for (int n = (int)Math.Round(seconds / deltaTime); n > 0; n--) Frame(deltaTime);
		}

		public static void Frame(float deltaTime = 0.02f)
		{
			frame++;
			now += deltaTime;
			Time.deltaTime = deltaTime;
			foreach (MonoBehaviour mb in Running())
				if (!mb.started && Runs(mb)) { mb.started = true; Message(mb, "Start", null); }
			foreach (MonoBehaviour mb in Running()) if (mb.started && Runs(mb)) Call(mb, "Update");
			// FixedUpdate runs exactly once per frame here, after every Update. Unity runs it on
			// its own fixed timestep, before Update, zero or more times per frame.
			foreach (MonoBehaviour mb in Running()) if (mb.started && Runs(mb)) Call(mb, "FixedUpdate");
			foreach (Coroutine c in coroutines.ToArray()) if (Ready(c)) Advance(c);
			coroutines.RemoveAll(c => c.done);
			Triggers();
			for (int i = Input.touches.Count - 1; i >= 0; i--)
			{
				Touch t = Input.touches[i];
				if (t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled) { Input.touches.RemoveAt(i); continue; }
				t.phase = TouchPhase.Stationary;
				t.deltaPosition = Vector2.zero;
				Input.touches[i] = t;
			}
			foreach (KeyValuePair<Object, double> d in toDestroy.ToArray())
				if (d.Value <= now + 1e-6) { toDestroy.Remove(d); Remove(d.Key); }
		}

		static List<MonoBehaviour> Running()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject g in objects.ToArray())
				if (Live(g)) foreach (Component c in g.components.ToArray()) if (c is MonoBehaviour mb) list.Add(mb);
			return list;
		}

		static bool Live(GameObject g) { return g.inScene && !g.destroyed && g.active; }
		static bool Runs(MonoBehaviour mb) { return !mb.destroyed && mb.enabled && Live(mb.go); }

		internal static GameObject FindLive(Predicate<GameObject> match)
		{
			foreach (GameObject g in objects) if (Live(g) && match(g)) return g;
			return null;
		}

		static MethodInfo Method(Type type, string name)
		{
			if (methods.TryGetValue((type, name), out MethodInfo found)) return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length <= 1) { found = m; break; }
			return methods[(type, name)] = found;
		}

		/// <summary>Calls a script's method by name, with the argument when it takes one; an exception is logged.</summary>
		internal static object Call(Component target, string name, object arg = null)
		{
			MethodInfo m = Method(target.GetType(), name);
			if (m == null) return null;
			try { return m.Invoke(target, m.GetParameters().Length == 1 ? new[] { arg } : null); }
			catch (TargetInvocationException e) { LogOnce(e.InnerException); return null; }
		}

		/// <summary>Calls the method, and runs it as a coroutine when it returns IEnumerator.</summary>
		static bool Message(MonoBehaviour target, string name, object arg)
		{
			if (Method(target.GetType(), name) == null) return false;
			if (Call(target, name, arg) is IEnumerator routine) StartCoroutine(target, routine);
			return true;
		}

		internal static bool Send(GameObject target, string name, object arg)
		{
			bool received = false;
			foreach (Component c in target.components.ToArray())
				if (c is MonoBehaviour mb && !mb.destroyed) received |= Message(mb, name, arg);
			return received;
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = owner, routine = routine, startedFrame = frame };
			coroutines.Add(c);
			if (routine == null) c.done = true; else Advance(c);
			return c;
		}

		/// <summary>A script's exception is logged, and the same one again from the same place is counted, not repeated.</summary>
		static void LogOnce(Exception e)
		{
			// An exception with the same type, message and stack trace is printed only the first
			// time, whereas Unity logs each occurrence.
			string key = e.GetType().Name + e.Message + e.StackTrace;
			if (logged.Add(key)) Debug.LogError(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
		}

		static bool Ready(Coroutine c)
		{
			if (c.done) return false;
			if (c.owner.destroyed) { c.done = true; return false; }
			if (c.startedFrame >= frame) return false;
			if (c.waitingOn is Coroutine inner) return inner.done;
			return now + 1e-6 >= c.resumeAt;
		}

		static void Advance(Coroutine c)
		{
			c.startedFrame = frame;
			try
			{
				if (!c.routine.MoveNext()) { c.done = true; return; }
			}
			catch (Exception e) { LogOnce(e); c.done = true; return; }
			object current = c.routine.Current;
			c.waitingOn = current;
			c.resumeAt = current is WaitForSeconds w ? now + w.seconds : 0;
		}

		static void Triggers()
		{
			List<Collider> live = new List<Collider>();
			foreach (GameObject g in objects.ToArray())
				foreach (Component c in g.components) if (c is Collider col && col.Live) live.Add(col);
			HashSet<(Collider, Collider)> next = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < live.Count; i++)
				for (int j = i + 1; j < live.Count; j++)
				{
					Collider a = live[i], b = live[j];
					// Here a pair needs only one trigger collider and no Rigidbody, and only
					// OnTriggerEnter is sent. Unity sends trigger messages only when one of the
					// two has a Rigidbody, and also sends OnTriggerStay and OnTriggerExit.
					if (a.go == b.go || !(a.isTrigger || b.isTrigger) || !a.Overlaps(b)) continue;
					next.Add((a, b));
					if (touching.Contains((a, b))) continue;
					if (a.Live && b.Live) Send(a.go, "OnTriggerEnter", b);
					if (a.Live && b.Live) Send(b.go, "OnTriggerEnter", a);
				}
			touching = next;
		}

		internal static void Destroy(Object obj, float delay)
		{
			if (obj != null) toDestroy.Add(new KeyValuePair<Object, double>(obj, now + delay));
		}

		static void Remove(Object obj)
		{
			if (obj.destroyed) return;
			if (obj is Component c)
			{
				// Destroying calls OnDisable only; Unity also calls OnDestroy on each destroyed
				// script.
				if (c is MonoBehaviour mb && mb.enabled && c.go.active) Call(mb, "OnDisable");
				c.destroyed = true;
				c.go.components.Remove(c);
				return;
			}
			GameObject g = (GameObject)obj;
			foreach (Transform child in g.tf.children.ToArray()) Remove(child.gameObject);
			foreach (Component comp in g.components.ToArray())
			{
				if (comp is MonoBehaviour mb && mb.enabled && g.active) Call(mb, "OnDisable");
				comp.destroyed = true;
			}
			g.destroyed = true;
			if (g.tf.parentTransform != null) g.tf.parentTransform.children.Remove(g.tf);
			objects.Remove(g);
		}

		/// <summary>Instantiate: copies the object with its children and components, references inside the copy pointing at the copy.</summary>
		internal static Object Copy(Object original, Vector3? position, Quaternion rotation)
		{
			original.CheckAlive();
			GameObject source = original is Component oc ? oc.gameObject : (GameObject)original;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			GameObject copy = CopyTree(source, null, map);
			copy.name = source.name + "(Clone)";
			foreach (KeyValuePair<Object, Object> pair in map)
				if (pair.Key is Component from) CopyFields(from, (Component)pair.Value, map);
			copy.tf.localPos = position ?? source.transform.position;
			copy.tf.localRot = position.HasValue ? rotation : source.transform.rotation;
			return map[original];
		}

		static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject g = new GameObject(source.name, false) { tag = source.tag, layer = source.layer };
			g.active = source.active;
			map[source] = g;
			foreach (Component c in source.components)
			{
				Component n = (Component)Activator.CreateInstance(c.GetType(), true);
				g.Attach(n);
				map[c] = n;
			}
			g.tf.localPos = source.tf.localPos;
			g.tf.localRot = source.tf.localRot;
			g.tf.parentTransform = parent;
			if (parent != null) parent.children.Add(g.tf);
			foreach (Transform child in source.tf.children) CopyTree(child.gameObject, g.tf, map);
			return g;
		}

		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			if (from is Behaviour fb) ((Behaviour)to).enabled = fb.enabled;
			for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Transform); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object value = f.GetValue(from);
					if (value is Object o && map.TryGetValue(o, out Object mapped)) value = mapped;
					f.SetValue(to, value);
				}
			to.Copied();
		}
	}
}
