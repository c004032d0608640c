// Stand-in for NGUI's controls: UIWidgetContainer, UIProgressBar, UISlider, UIInput, UIScrollView, UIDragDropItem.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIWidgetContainer : MonoBehaviour
{
}

public class UIProgressBar : UIWidgetContainer
{
	public List<EventDelegate> onChange = new List<EventDelegate>();

	[SerializeField] float mValue = 1f;

	// 0..1; a change fires onChange.
	public float value
	{
		get { return mValue; }
		set
		{
			float v = Math.Clamp(value, 0f, 1f);
			if (mValue == v)
				return;
			mValue = v;
			EventDelegate.Execute(onChange);
		}
	}
}

public class UISlider : UIProgressBar
{
}

public class UIInput : MonoBehaviour
{
	[SerializeField] string mValue = "";

	public string value { get { return mValue; } set { mValue = value; } }
}

public class UIScrollView : MonoBehaviour
{
	/// <summary>
	/// This is empty in this stub, while NGUI moves the view back to the start of its content.
	/// </summary>
	public void ResetPosition()
	{
	}

	public void UpdatePosition()
	{
	}
}

public class UIDragDropItem : MonoBehaviour
{
	public bool interactable = true;
}
