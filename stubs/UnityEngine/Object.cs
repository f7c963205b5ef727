// Stand-in for Unity's engine (UnityEngine): Object, GameObject, Component, Behaviour and MonoBehaviour,
// with Unity's names and meanings (a destroyed object compares equal to null, finds see active scene
// objects only, messages by name). Not Unity's code; written for this project so its scripts run here.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class MissingReferenceException : Exception
	{
		public MissingReferenceException(string message) : base(message) { }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public Type type;
		/// <summary>
		/// Takes a single type here, unlike Unity's RequireComponent, which also has constructors
		/// for two and three types.
		/// </summary>
		public RequireComponent(Type type) { this.type = type; }
	}

	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		internal void CheckAlive()
		{
			if (destroyed) throw new MissingReferenceException("The object of type '" + GetType().Name + "' has been destroyed but you are still trying to access it.");
		}

		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
		public static implicit operator bool(Object o) { return !IsNull(o); }
		public static bool operator ==(Object a, Object b) { return IsNull(a) ? IsNull(b) : !IsNull(b) && ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object other) { return base.Equals(other); }
		public override int GetHashCode() { return base.GetHashCode(); }

		public static Object Instantiate(Object original) { return Host.Copy(original, null, Quaternion.identity); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Host.Copy(original, position, rotation); }
		public static void Destroy(Object obj, float t = 0) { Host.Destroy(obj, t); }
		public static void DestroyObject(Object obj, float t = 0) { Host.Destroy(obj, t); }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal Transform tf;
		internal bool inScene = true;
		bool isActive = true;
		public string tag = "Untagged";
		public int layer;

		public GameObject(string name) : this(name, true) { }
		internal GameObject(string name, bool withTransform)
		{
			this.name = name;
			if (withTransform) AddComponent<Transform>();
			Host.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { CheckAlive(); return tf; } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }

		public bool active
		{
			get { return isActive; }
			// Turning an object on calls no OnEnable in this stub, unlike Unity, which calls it on
			// each enabled script of the object being activated.
			set
			{
				CheckAlive();
				if (isActive == value) return;
				isActive = value;
				if (!value)
					foreach (Component c in components.ToArray())
						if (c is MonoBehaviour mb && mb.enabled) Host.Call(mb, "OnDisable");
			}
		}

		public void SetActiveRecursively(bool state)
		{
			active = state;
			foreach (Transform child in tf.children.ToArray()) child.gameObject.SetActiveRecursively(state);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			CheckAlive();
			foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(req.type) == null) AddComponent(req.type);
			// No Awake or OnEnable is called on the new component here, unlike Unity's
			// AddComponent, which calls them at once on an active object.
			Component c = (Component)Activator.CreateInstance(type, true);
			Attach(c);
			return c;
		}

		internal void Attach(Component c)
		{
			c.go = this;
			if (c is Transform t) tf = t;
			components.Add(c);
		}

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public Component GetComponent(Type type)
		{
			CheckAlive();
			foreach (Component c in components) if (type.IsInstanceOfType(c)) return c;
			return null;
		}

		public Component GetComponent(string type)
		{
			CheckAlive();
			foreach (Component c in components) if (c.GetType().Name == type) return c;
			return null;
		}

		public void SendMessage(string methodName) { SendMessage(methodName, null); }

		public void SendMessage(string methodName, object value)
		{
			CheckAlive();
			if (!Host.Send(this, methodName, value)) Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		/// <summary>
		/// Matches the whole name only; Unity's Find also reads a name with slashes as a path down
		/// the hierarchy.
		/// </summary>
		public static GameObject Find(string name) { return Host.FindLive(g => g.name == name); }
		public static GameObject FindWithTag(string tag) { return Host.FindLive(g => g.tag == tag); }
		public static GameObject FindGameObjectWithTag(string tag) { return FindWithTag(tag); }
	}

	public class Component : Object
	{
		internal GameObject go;

		public GameObject gameObject { get { CheckAlive(); return go; } }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public Animation animation { get { return gameObject.animation; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Camera camera { get { return gameObject.camera; } }
		public ParticleEmitter particleEmitter { get { return gameObject.particleEmitter; } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public Component GetComponent(string type) { return gameObject.GetComponent(type); }
		public void SendMessage(string methodName) { gameObject.SendMessage(methodName); }
		public void SendMessage(string methodName, object value) { gameObject.SendMessage(methodName, value); }

		/// <summary>Gives fields that hold collections a copy of their own after Instantiate.</summary>
		internal virtual void Copied() { }
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		public bool enabled
		{
			get { return isEnabled; }
			// Enabling calls no OnEnable here, unlike Unity, which calls it when the object is
			// active.
			set
			{
				if (isEnabled == value) return;
				isEnabled = value;
				if (!value && this is MonoBehaviour && go.active) Host.Call(this, "OnDisable");
			}
		}
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal bool done;
		internal object waitingOn;
		internal double resumeAt;
		internal int startedFrame;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine) { return Host.StartCoroutine(this, routine); }
		public Coroutine StartCoroutine_Auto(IEnumerator routine) { return Host.StartCoroutine(this, routine); }
		public Coroutine StartCoroutine(string methodName) { return Host.StartCoroutine(this, (IEnumerator)Host.Call(this, methodName)); }

		public static void print(object message) { Debug.Log(message); }
	}
}
