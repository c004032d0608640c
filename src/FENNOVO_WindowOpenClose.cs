using UnityEngine;

/// <summary>
/// A pop-up window inside a screen: ShowWindow pops it in, HideWindow closes it. It starts closed.
/// </summary>
public class FENNOVO_WindowOpenClose : MonoBehaviour
{
	public bool isShown;

	void Awake()
	{
		if (!isShown)
			gameObject.SetActive(false);
	}

	public void ShowWindow()
	{
		isShown = true;
		FENNOVO_Enable.onActive(gameObject, 0);
	}

	public void HideWindow()
	{
		isShown = false;
		gameObject.SetActive(false);
	}
}
