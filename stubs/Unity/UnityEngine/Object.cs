// Stand-in for UnityEngine's object model: Object, Component, Behaviour, MonoBehaviour, the yield
// instructions and the inspector attributes. The lifecycle itself runs in EngineHost.
using System;
using System.Collections;

namespace UnityEngine
{
	public class Object
	{
		string nameValue;
		internal bool destroyed;

		public string name
		{
			get { Component c = this as Component; return c is null ? (nameValue ?? "") : c.gameObject.name; }
			set { Component c = this as Component; if (c is null) nameValue = value; else c.gameObject.name = value; }
		}

		/// <summary>Destroys at the end of the frame, as Unity does; until then the object still compares non-null.</summary>
		public static void Destroy(Object obj) { EngineHost.DestroyLater(obj, 0f); }
		public static void Destroy(Object obj, float t) { EngineHost.DestroyLater(obj, t); }

		/// <summary>First live component (or GameObject) of type T on an active object, else null.</summary>
		public static T FindObjectOfType<T>() where T : Object
		{
			foreach (GameObject go in EngineHost.allObjects)
			{
				if (!go.activeInHierarchy) continue;
				if (go is T g) return g;
				foreach (Component c in go.components)
					if (c is T t) return t;
			}
			return null;
		}

		/// <summary>Clones a GameObject (or a component's GameObject) with its whole hierarchy; returns the counterpart of original.</summary>
		public static Object Instantiate(Object original) { return SceneFill.Clone(original); }

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !(o is null) && !o.destroyed; }

		public override string ToString() { return name + " (" + GetType().Name + ")"; }
	}

	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public T GetComponent<T>() { return owner.GetComponent<T>(); }
		public T[] GetComponents<T>() { return owner.GetComponents<T>(); }
	}

	public class Behaviour : Component
	{
		[SerializeField] internal bool enabledValue = true;

		/// <summary>A disabled behaviour gets no Update; changing it runs OnEnable/OnDisable on an active object.</summary>
		public bool enabled
		{
			get { return enabledValue; }
			set
			{
				if (enabledValue == value) return;
				enabledValue = value;
				if (this is MonoBehaviour mb) EngineHost.Refresh(mb);
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool isAwake, isStarted, isOnEnabled;

		/// <summary>Runs the routine to its first yield now, then on the game clock (null = next frame, WaitForSeconds, nested IEnumerator).</summary>
		public Coroutine StartCoroutine(IEnumerator routine) { return EngineHost.StartRoutine(this, routine); }

		/// <summary>Calls this instance's parameterless method of that name (any visibility) after time seconds of game time.</summary>
		public void Invoke(string methodName, float time) { EngineHost.AddInvoke(this, methodName, time); }
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class Coroutine : YieldInstruction { }

	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get { return true; } }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }

	[AttributeUsage(AttributeTargets.Field)]
	public abstract class PropertyAttribute : Attribute { }

	public class HeaderAttribute : PropertyAttribute
	{
		public readonly string header;
		public HeaderAttribute(string header) { this.header = header; }
	}
}
