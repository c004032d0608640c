using UnityEngine;

/// <summary>
/// Small helpers for showing and hiding objects, and for keeping a scroll position across a
/// rebuild of its contents.
/// </summary>
public static class STool_Objects
{
	static Vector3 savedScroll;

	/// <summary>
	/// Changes the state only when it differs; a missing object (a FindChild that found nothing)
	/// is skipped.
	/// </summary>
	public static void SetActive(GameObject obj, bool isActive)
	{
		if (obj != null && obj.activeSelf != isActive)
			obj.SetActive(isActive);
	}
	public static void SetActive(Transform tr, bool isActive)
	{
		if (tr != null)
			SetActive(tr.gameObject, isActive);
	}

	/// <summary>
	/// One saved position, shared by all scroll views: SaveScroll before the list is rebuilt,
	/// LoadScroll after.
	/// </summary>
	public static void SaveScroll(UIScrollView scroll)
	{
		savedScroll = scroll.transform.localPosition;
	}
	public static void LoadScroll(UIScrollView scroll)
	{
		scroll.transform.localPosition = savedScroll;
	}
}
