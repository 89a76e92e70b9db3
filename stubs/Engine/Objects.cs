// Stand-in for the Unity engine's object model (UnityEngine.Object with its fake null, GameObject, Component, Behaviour, MonoBehaviour, Transform).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }

	public class Object
	{
		static int nextId;
		internal readonly int id = ++nextId;
		internal bool destroyed;
		string objName = "";

		public virtual string name { get => objName; set => objName = value; }

		static bool Dead(Object o) => ReferenceEquals(o, null) || o.destroyed;
		/// <summary>Unity's fake null: a destroyed object compares equal to null.</summary>
		public static bool operator ==(Object a, Object b)
		{
			bool an = Dead(a), bn = Dead(b);
			return an || bn ? an && bn : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => !Dead(o);
		// Reference identity, so the engine's own lists and maps never mix up two destroyed objects.
		public override bool Equals(object o) => ReferenceEquals(this, o);
		public override int GetHashCode() => id;
		public override string ToString() => name;

		public static void Destroy(Object obj) => EngineHost.ScheduleDestroy(obj, 0f);
		public static void DontDestroyOnLoad(Object target) { var go = target as GameObject ?? (target as Component)?.gameObject; if (go != null) go.persistent = true; }
		public static void Destroy(Object obj, float t) => EngineHost.ScheduleDestroy(obj, t);
		public static Object Instantiate(Object original) => EngineHost.Instantiate(original, null, null);
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => EngineHost.Instantiate(original, position, rotation);

		/// <summary>Live active scene objects (or their components) of the type, as an array of that type.</summary>
		public static Object[] FindObjectsOfType(Type type)
		{
			var found = new List<Object>();
			foreach (var go in EngineHost.Live())
			{
				if (!go.activeInHierarchy) continue;
				if (type.IsInstanceOfType(go)) found.Add(go);
				else found.AddRange(go.components.Where(c => !c.destroyed && type.IsInstanceOfType(c)));
			}
			var arr = System.Array.CreateInstance(type, found.Count);
			for (int i = 0; i < found.Count; i++) arr.SetValue(found[i], i);
			return (Object[])arr;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool isAsset, persistent, activeField = true;

		public string tag { get; set; } = "Untagged";
		public int layer { get; set; }
		public Transform transform { get; }

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			this.name = name;
			EngineHost.Register(this);
			transform = (Transform)EngineHost.CreateComponent(this, typeof(Transform));
		}

		public bool activeInHierarchy => activeField && (transform.parentT == null || transform.parentT.go.activeInHierarchy);
		public bool CompareTag(string t) => tag == t;

		public T GetComponent<T>()
		{
			foreach (var c in components) if (!c.destroyed && c is T t) return t;
			return default;
		}
		public Component GetComponent(Type type) => components.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c));
		/// <summary>This object's and its active descendants' components of the type, depth first.</summary>
		public Component[] GetComponentsInChildren(Type type) => Hierarchy().Where(g => g.activeInHierarchy)
			.SelectMany(g => g.components).Where(c => !c.destroyed && type.IsInstanceOfType(c)).ToArray();
		internal IEnumerable<GameObject> Hierarchy()
		{
			yield return this;
			foreach (var child in transform.children.ToList())
				foreach (var g in child.go.Hierarchy()) yield return g;
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		public Component AddComponent(Type type) => EngineHost.AddComponent(this, type);

		public void BroadcastMessage(string methodName) => EngineHost.Message(this, methodName, false, null);
		public void BroadcastMessage(string methodName, object parameter) => EngineHost.Message(this, methodName, true, parameter);

		/// <summary>
		/// Matches the whole name only; Unity treats a name that contains '/' as a path down the
		/// hierarchy.
		/// </summary>
		public static GameObject Find(string name) => EngineHost.Live().FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		/// <summary>
		/// A tag that is not defined simply finds nothing in this stub, unlike Unity, which throws;
		/// FindGameObjectsWithTag differs from Unity in the same way.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) => EngineHost.Live().FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
		public static GameObject FindWithTag(string tag) => FindGameObjectWithTag(tag);
		public static GameObject[] FindGameObjectsWithTag(string tag) => EngineHost.Live().Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
	}

	public class Component : Object
	{
		internal GameObject go;
		public GameObject gameObject => go;
		public Transform transform => go.transform;
		public string tag { get => go.tag; set => go.tag = value; }
		public override string name { get => go.name; set => go.name = value; }
		public bool CompareTag(string t) => go.tag == t;
		public T GetComponent<T>() => go.GetComponent<T>();
		public Component GetComponent(Type type) => go.GetComponent(type);
		public Component[] GetComponentsInChildren(Type type) => go.GetComponentsInChildren(type);
		public void BroadcastMessage(string methodName) => go.BroadcastMessage(methodName);
		public void BroadcastMessage(string methodName, object parameter) => go.BroadcastMessage(methodName, parameter);
	}

	public class Behaviour : Component
	{
		internal bool enabledField = true;
		public bool enabled
		{
			get => enabledField;
			set { if (enabledField == value) return; enabledField = value; EngineHost.EnabledChanged(this); }
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started, live;
		public Coroutine StartCoroutine(IEnumerator routine) => EngineHost.StartCoroutine(this, routine);
		public void Invoke(string methodName, float time) => EngineHost.AddInvoke(this, methodName, time);
		public static void print(object message) => Debug.Log(message);
	}

	/// <summary>World position kept per object; moving one moves its children by the same offset.
	/// Rotation and scale do not propagate.</summary>
	public sealed class Transform : Component
	{
		internal Vector3 pos;
		internal Transform parentT;
		internal readonly List<Transform> children = new List<Transform>();

		public Quaternion rotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = Vector3.one;
		public new Vector3 position { get => pos; set => Shift(value - pos); }
		/// <summary>Setting the parent keeps the world position.</summary>
		public Transform parent { get => parentT; set => SetParent(value); }

		internal void SetParent(Transform p)
		{
			for (var t = p; t != null; t = t.parentT) if (t == this) return;
			parentT?.children.Remove(this);
			parentT = p;
			p?.children.Add(this);
		}
		void Shift(Vector3 d)
		{
			pos += d;
			foreach (var c in children) c.Shift(d);
		}
	}
}
