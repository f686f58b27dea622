// Stand-in for the host engine (Unity): objects, game objects, components and the translation-only
// transform. Messages (Awake, Start, Update, OnDestroy) are sent by EngineHost.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal string m_name = "";
		internal bool destroyed;

		public virtual string name { get { return m_name; } set { m_name = value; } }

		// A destroyed object compares equal to null, as in the engine.
		public static bool operator ==(Object a, Object b) {
			bool an = ReferenceEquals(a, null) || a.destroyed;
			bool bn = ReferenceEquals(b, null) || b.destroyed;
			if(an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return o != null; }
		public override bool Equals(object o) { return ReferenceEquals(this, o); }
		public override int GetHashCode() { return base.GetHashCode(); }

		public static Object Instantiate(Object original) {
			if(original == null) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject go = original as GameObject;
			// Anything but a game object throws in this stub, unlike Unity, which also clones
			// components and other objects.
			if(go == null) throw new ArgumentException("Only game objects can be instantiated here.");
			return EngineHost.Copy(go);
		}

		public static void Destroy(Object obj) { EngineHost.Destroy(obj); }
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true;
		internal bool isAsset;
		readonly Transform tf;

		public GameObject(string name) {
			m_name = name;
			tf = new Transform();
			tf.go = this;
			components.Add(tf);
			EngineHost.roots.Add(tf);
		}

		public Transform transform { get { return tf; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (tf.parent == null || tf.parent.gameObject.activeInHierarchy); } }
		internal bool inScene { get { return !destroyed && (tf.parent == null ? !isAsset : tf.parent.gameObject.inScene); } }

		public T AddComponent<T>() where T : Component, new() {
			T c = new T();
			c.go = this;
			components.Add(c);
			if(activeInHierarchy && inScene) EngineHost.Awake(c);
			return c;
		}

		public T GetComponent<T>() where T : class {
			foreach(Component c in components) {
				T t = c as T;
				if(t != null) return t;
			}
			return null;
		}

		// Activating wakes the components that waited, in this object and below it.
		public void SetActive(bool value) {
			active = value;
			if(value && activeInHierarchy && inScene) EngineHost.AwakeTree(tf);
		}
	}

	public class Component : Object
	{
		internal GameObject go;
		internal bool awoken;
		internal bool started;

		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public override string name { get { return go.name; } set { go.name = value; } }

		public T GetComponent<T>() where T : class { return go.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	// Declares no message methods: the engine finds them on the script's own class.
	public class MonoBehaviour : Behaviour
	{
	}

	public class Transform : Component, IEnumerable
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform m_parent;

		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Vector3 localEulerAngles;

		public Transform parent {
			get { return m_parent; }
			set {
				// Keeps the world position, as the engine does.
				Vector3 world = position;
				if(m_parent != null) m_parent.children.Remove(this); else EngineHost.roots.Remove(this);
				m_parent = value;
				if(m_parent != null) m_parent.children.Add(this); else EngineHost.roots.Add(this);
				position = world;
				if(gameObject.activeInHierarchy && gameObject.inScene) EngineHost.AwakeTree(this);
			}
		}

		public Vector3 position {
			// World position here is the parents' positions plus localPosition, with scale and
			// rotation left out, unlike Unity, where a parent's rotation and scale also move its
			// child.
			get { return m_parent == null ? localPosition : m_parent.position + localPosition; }
			set { localPosition = m_parent == null ? value : value - m_parent.position; }
		}

		public int childCount { get { return children.Count; } }

		// A name or a path of names separated by '/'.
		public Transform Find(string path) {
			Transform t = this;
			foreach(string part in path.Split('/')) {
				Transform next = null;
				foreach(Transform c in t.children) if(c.name == part) { next = c; break; }
				if(next == null) return null;
				t = next;
			}
			return t;
		}

		// Walks a copy, so a loop that destroys children keeps going.
		public IEnumerator GetEnumerator() { return new List<Transform>(children).GetEnumerator(); }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class ExecuteInEditMode : Attribute { }

	public class WaitForSeconds
	{
		/// <summary>
		/// The seconds are ignored in this stub, while in Unity a coroutine that yields this waits
		/// that long in scaled time.
		/// </summary>
		public WaitForSeconds(float seconds) { }
	}
}
