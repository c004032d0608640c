// Stand-in for UnityEngine.GameObject and UnityEngine.Transform: the scene graph. Since there is no scene
// file, lookups by path (GameObject.Find, Transform.FindChild) make the objects they miss.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeValue = true;
		readonly Transform transformValue;

		public GameObject(string name)
		{
			this.name = name;
			transformValue = new Transform();
			transformValue.owner = this;
			components.Add(transformValue);
			EngineHost.allObjects.Add(this);
		}

		public Transform transform { get { return transformValue; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return activeValue; } }
		public bool activeInHierarchy
		{
			get
			{
				if (destroyed) return false;
				for (Transform t = transformValue; !(t is null); t = t.parentValue)
					if (!t.owner.activeValue) return false;
				return true;
			}
		}

		/// <summary>Finds by absolute path ("/UI Root/Camera/Scenes/Lang"), inactive objects included; missing ones are made.</summary>
		public static GameObject Find(string name)
		{
			string[] parts = name.TrimStart('/').Split('/', 2);
			GameObject root = null;
			foreach (GameObject go in EngineHost.roots)
				if (go.name == parts[0]) { root = go; break; }
			if (root is null) root = new GameObject(parts[0]);
			return parts.Length == 1 ? root : root.transform.FindChild(parts[1]).gameObject;
		}

		/// <summary>First component assignable to T; a missing concrete component type is added, as a scene would hold it.</summary>
		public T GetComponent<T>()
		{
			foreach (Component c in components)
				if (c is T t) return t;
			Type type = typeof(T);
			if (destroyed || type.IsAbstract || type.IsInterface || !typeof(Component).IsAssignableFrom(type)) return default(T);
			return (T)(object)AddComponent(type);
		}

		public T[] GetComponents<T>()
		{
			List<T> list = new List<T>();
			foreach (Component c in components)
				if (c is T t) list.Add(t);
			return list.ToArray();
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		internal Component AddComponent(Type type)
		{
			Component c = Attach(type);
			SceneFill.Fill(c);
			if (c is MonoBehaviour mb) EngineHost.Refresh(mb);
			return c;
		}

		/// <summary>Creates the component (field initializers run) and attaches it, without filling or messages.</summary>
		internal Component Attach(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.owner = this;
			components.Add(c);
			if (c is MonoBehaviour mb) EngineHost.behaviours.Add(mb);
			return c;
		}

		/// <summary>SetActive(true) runs Awake (first time) and OnEnable below it, SetActive(false) runs OnDisable.</summary>
		public void SetActive(bool value)
		{
			if (activeValue == value || destroyed) return;
			activeValue = value;
			EngineHost.RefreshTree(transformValue);
		}
	}

	public class Transform : Component, IEnumerable
	{
		internal Transform parentValue;
		internal readonly List<Transform> children = new List<Transform>();
		Vector3 localPositionValue, localEulerAnglesValue;
		Vector3 localScaleValue = Vector3.one;

		internal Transform() { }

		public Vector3 localPosition { get { return localPositionValue; } set { localPositionValue = value; } }
		public Vector3 localScale { get { return localScaleValue; } set { localScaleValue = value; } }
		public Vector3 localEulerAngles { get { return localEulerAnglesValue; } set { localEulerAnglesValue = value; } }

		/// <summary>World scale: product of the local scales up the chain (rotation is ignored).</summary>
		internal Vector3 lossyScale
		{
			get { return parentValue is null ? localScaleValue : Vector3.Scale(parentValue.lossyScale, localScaleValue); }
		}

		/// <summary>World position (rotation ignored).</summary>
		public Vector3 position
		{
			get { return parentValue is null ? localPositionValue : parentValue.position + Vector3.Scale(parentValue.lossyScale, localPositionValue); }
			set { localPositionValue = parentValue is null ? value : Vector3.Unscale(value - parentValue.position, parentValue.lossyScale); }
		}

		/// <summary>Setting keeps the world position and scale, so the local values change; moves the child to the end of the new parent's children.</summary>
		public Transform parent
		{
			get { return parentValue; }
			set
			{
				Transform p = value is null || value.destroyed ? null : value;
				if (ReferenceEquals(p, parentValue) || destroyed) return;
				for (Transform t = p; !(t is null); t = t.parentValue)
					if (ReferenceEquals(t, this)) return;
				Vector3 pos = position, scale = lossyScale;
				if (!(parentValue is null)) parentValue.children.Remove(this);
				parentValue = p;
				if (!(p is null)) p.children.Add(this);
				position = pos;
				localScaleValue = p is null ? scale : Vector3.Unscale(scale, p.lossyScale);
				EngineHost.RefreshTree(this);
			}
		}

		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }

		/// <summary>Finds a child by name or "a/b" path, inactive ones included; missing ones are made (active, at local zero).</summary>
		public Transform FindChild(string n)
		{
			Transform cur = this;
			foreach (string part in n.Split('/'))
			{
				Transform found = null;
				foreach (Transform c in cur.children)
					if (c.owner.name == part) { found = c; break; }
				if (found is null)
				{
					found = new GameObject(part).transform;
					found.parentValue = cur;
					cur.children.Add(found);
				}
				cur = found;
			}
			return cur;
		}

		/// <summary>Direct children in order, inactive included (a snapshot, so the loop may reparent them).</summary>
		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }
	}
}
