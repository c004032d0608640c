using System.Collections.Generic;
using UnityEngine;

namespace Core.Global
{
	/// <summary>
	/// Reuses copies of one prefab. Free copies wait inactive under the pool parent; InitObject
	/// hands one out (or makes a new one) and ReturnItem parks it again.
	/// </summary>
	public class OCore_ObjectPool
	{
		GameObject poolParent;
		GameObject prefab;
		List<GameObject> free = new List<GameObject>();
		List<GameObject> used = new List<GameObject>();

		public OCore_ObjectPool(GameObject poolParent, GameObject prefab)
		{
			this.poolParent = poolParent;
			this.prefab = prefab;
		}

		/// <summary>
		/// The copy becomes the last child of parent, at local position 0 and scale 1, and active.
		/// </summary>
		public GameObject InitObject(GameObject parent)
		{
			GameObject obj;
			if (free.Count > 0)
			{
				obj = free[free.Count - 1];
				free.RemoveAt(free.Count - 1);
				obj.transform.parent = parent.transform;
				obj.transform.localPosition = Vector3.zero;
				obj.transform.localScale = Vector3.one;
			}
			else
			{
				obj = NGUITools.AddChild(parent, prefab);
			}
			used.Add(obj);
			obj.SetActive(true);
			return obj;
		}

		/// <summary>
		/// A copy that is already parked (or not from this pool) is left as it is.
		/// </summary>
		public void ReturnItem(GameObject obj)
		{
			if (!used.Remove(obj))
				return;
			free.Add(obj);
			obj.SetActive(false);
			obj.transform.parent = poolParent.transform;
		}

		public void ReturnAllItems()
		{
			foreach (GameObject obj in used.ToArray())
				ReturnItem(obj);
		}
	}
}
