using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Runs onClick on NGUI's click, with no press animation (see FENNOVO_Button for that).
/// </summary>
public class FENNOVO_Click : MonoBehaviour
{
	public List<EventDelegate> onClick = new List<EventDelegate>();

	void OnClick()
	{
		EventDelegate.Execute(onClick);
	}
}
