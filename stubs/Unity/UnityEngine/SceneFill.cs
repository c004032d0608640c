// Stand-in for Unity's scene loading and serialization (not a Unity API): fills the inspector fields a scene
// would have set when a component is added, and clones hierarchies for Object.Instantiate.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class SceneFill
	{
		const int maxDepth = 6;
		static int depth;
		static readonly Type[] assetTypes = { typeof(Sprite), typeof(AudioClip), typeof(Font), typeof(Material), typeof(Texture2D), typeof(Texture) };

		/// <summary>Fields Unity serializes: public instance fields not [NonSerialized], or private ones with [SerializeField].</summary>
		static IEnumerable<FieldInfo> SerializedFields(Type type)
		{
			for (Type t = type; t != null && t != typeof(Object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsInitOnly && (f.IsPublic ? (f.Attributes & FieldAttributes.NotSerialized) == 0 : f.IsDefined(typeof(SerializeField), false)))
						yield return f;
		}

		/// <summary>Null GameObject/Component fields get a child named after the field carrying that component; null entries of
		/// arrays sized in code get children "field0", "field1"...; asset fields get a blank placeholder.</summary>
		internal static void Fill(Component c)
		{
			foreach (FieldInfo f in SerializedFields(c.GetType()))
			{
				Type ft = f.FieldType;
				if (ft == f.DeclaringType || ft == c.GetType() || EngineHost.emptyFields.Contains(f.DeclaringType.Name + "." + f.Name)) continue;
				if (ft.IsArray)
				{
					Array arr = f.GetValue(c) as Array;
					if (arr == null) f.SetValue(c, Array.CreateInstance(ft.GetElementType(), 0));
					if (arr == null || arr.Rank != 1 || ft.GetElementType() == f.DeclaringType || ft.GetElementType() == c.GetType()) continue;
					for (int i = 0; i < arr.Length; i++)
						if (arr.GetValue(i) is null) arr.SetValue(Make(c, ft.GetElementType(), f.Name + i), i);
				}
				else if (f.GetValue(c) is null && ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>))
					f.SetValue(c, Activator.CreateInstance(ft)); // a serialized list is never null
				else if (f.GetValue(c) is null)
				{
					object v = Make(c, ft, f.Name);
					if (v != null) f.SetValue(c, v);
				}
			}
		}

		static object Make(Component owner, Type t, string name)
		{
			if (Array.IndexOf(assetTypes, t) >= 0)
			{
				Object asset = t == typeof(Texture) ? new Texture2D() : (Object)Activator.CreateInstance(t);
				asset.name = name;
				return asset;
			}
			bool isGo = t == typeof(GameObject);
			if (!isGo && (!typeof(Component).IsAssignableFrom(t) || t.IsAbstract)) return null;
			if (depth >= maxDepth) return null;
			GameObject child = new GameObject(name);
			child.transform.parentValue = owner.transform;
			owner.transform.children.Add(child.transform);
			if (isGo) return child;
			if (t == typeof(Transform)) return child.transform;
			depth++;
			try { return child.AddComponent(t); }
			finally { depth--; }
		}

		/// <summary>Object.Instantiate: clones the hierarchy (root named "name(Clone)", parent unset), makes fresh components
		/// (field initializers run), copies their serialized fields with references into the original pointed at the clone's
		/// counterparts, then runs Awake/OnEnable on the active clones.</summary>
		internal static Object Clone(Object original)
		{
			if (!original) return null;
			GameObject src = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			List<Component> pairs = new List<Component>();
			GameObject copy = CloneObject(src, map, pairs);
			copy.name = src.name + "(Clone)";
			for (int i = 0; i < pairs.Count; i += 2)
				foreach (FieldInfo f in SerializedFields(pairs[i].GetType()))
					if (IsCopied(f.FieldType)) f.SetValue(pairs[i + 1], CopyValue(f.GetValue(pairs[i]), map));
			EngineHost.RefreshTree(copy.transform);
			return map[original];
		}

		static GameObject CloneObject(GameObject src, Dictionary<Object, Object> map, List<Component> pairs)
		{
			GameObject go = new GameObject(src.name);
			go.activeValue = src.activeValue;
			map[src] = go;
			map[src.transform] = go.transform;
			go.transform.localPosition = src.transform.localPosition;
			go.transform.localScale = src.transform.localScale;
			go.transform.localEulerAngles = src.transform.localEulerAngles;
			foreach (Component c in src.components)
			{
				if (c is Transform) continue;
				Component cc = go.Attach(c.GetType());
				map[c] = cc;
				pairs.Add(c);
				pairs.Add(cc);
			}
			foreach (Transform child in src.transform.children)
			{
				Transform ct = CloneObject(child.owner, map, pairs).transform;
				ct.parentValue = go.transform;
				go.transform.children.Add(ct);
			}
			return go;
		}

		static bool IsCopied(Type t)
		{
			if (t.IsArray) return IsCopied(t.GetElementType());
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return true;
			return t.IsValueType || t == typeof(string) || t == typeof(AnimationCurve) || typeof(Object).IsAssignableFrom(t);
		}

		static object CopyValue(object v, Dictionary<Object, Object> map)
		{
			if (v is Object o) return map.TryGetValue(o, out Object m) ? m : o;
			if (v is AnimationCurve curve) return new AnimationCurve(curve.keys);
			if (v is Array arr)
			{
				Array a = Array.CreateInstance(arr.GetType().GetElementType(), arr.Length);
				for (int i = 0; i < arr.Length; i++) a.SetValue(CopyValue(arr.GetValue(i), map), i);
				return a;
			}
			if (v is IList list && v.GetType().IsGenericType)
			{
				IList l = (IList)Activator.CreateInstance(v.GetType());
				foreach (object e in list) l.Add(CopyValue(e, map));
				return l;
			}
			return v;
		}
	}
}
