// Stand-in for the Unity engine's scene registry: Object, GameObject, Component, Transform, MonoBehaviour and coroutines.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// New GameObjects join Scene.objects, components get Awake when added to an active object, and
	/// == treats a destroyed object as null.
	/// </summary>
	public class Object
	{
		internal bool destroyed;
		public string name;

		/// <summary>
		/// Acts at once, taking the object out of the scene; Unity puts off destruction until the
		/// end of the frame.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if ((object)obj == null) return;
			obj.destroyed = true;
			GameObject go = obj as GameObject;
			if ((object)go != null)
			{
				Scene.objects.Remove(go);
				foreach (Component c in go.components) c.destroyed = true;
				go.components.Clear();
			}
			Component comp = obj as Component;
			if ((object)comp != null && (object)comp.gameObject != null) comp.gameObject.components.Remove(comp);
		}

		/// <summary>
		/// Does nothing; LoadLevel here clears no objects anyway.
		/// </summary>
		public static void DontDestroyOnLoad(Object target) { }

		public static Object FindObjectOfType(Type type)
		{
			foreach (GameObject go in Scene.objects)
				foreach (Component c in go.components)
					if (type.IsInstanceOfType(c)) return c;
			return null;
		}

		public static bool operator ==(Object x, Object y)
		{
			bool xNull = (object)x == null || x.destroyed, yNull = (object)y == null || y.destroyed;
			if (xNull || yNull) return xNull && yNull;
			return ReferenceEquals(x, y);
		}
		public static bool operator !=(Object x, Object y) { return !(x == y); }
		public override bool Equals(object o) { return ReferenceEquals(this, o); }
		public override int GetHashCode() { return base.GetHashCode(); }
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		public Transform transform;
		public bool activeSelf = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Scene.objects.Add(this);
		}

		public static GameObject Find(string name)
		{
			foreach (GameObject go in Scene.objects)
				if (go.name == name) return go;
			return null;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			c.name = name;
			components.Add(c);
			if (activeSelf) Scene.Awake(c);
			return c;
		}

		// like a scene object made active: the components added while inactive get their Awake now
		public void SetActive(bool value)
		{
			activeSelf = value;
			if (value)
				foreach (Component c in components.ToArray()) Scene.Awake(c);
		}

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		// a message from a native plug-in: runs the method of that name on each component
		public void SendMessage(string methodName, params object[] value)
		{
			// A missing receiver is silently ignored; Unity's SendMessage logs an error by
			// default.
			foreach (Component c in components.ToArray()) Scene.Send(c, methodName, value);
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType(c)) return c;
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public NetworkView networkView { get { return GetComponent<NetworkView>(); } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class Transform : Component, IEnumerable
	{
		Transform _parent;
		List<Transform> children = new List<Transform>();
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public Transform parent
		{
			get { return _parent; }
			set
			{
				if ((object)_parent != null) _parent.children.Remove(this);
				_parent = value;
				if ((object)value != null) value.children.Add(this);
			}
		}
		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 right { get { return rotation * Vector3.right; } }
		public Vector3 up { get { return rotation * Vector3.up; } }

		public Transform FindChild(string name)
		{
			foreach (Transform t in children)
				if (t.gameObject.name == name) return t;
			return null;
		}

		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }
	}

	public class YieldInstruction { }

	public class Coroutine : YieldInstruction
	{
		internal IEnumerator routine;
		internal MonoBehaviour owner;
	}

	public class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		// runs the routine up to its first yield now; the frames run the rest
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine co = new Coroutine { routine = routine, owner = this };
			Scene.Resume(co);
			return co;
		}
	}
}
