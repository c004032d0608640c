using UnityEngine;

/// <summary>
/// A status indicator on a card's effect line: isActive shows or hides it, pos moves it to that
/// slot, step apart from where it stood at slot 0.
/// </summary>
public class FENNOVO_RelocatePosition : MonoBehaviour
{
	public Vector3 step = Vector3.right * 40;

	bool isActiveValue;
	int posValue;
	bool isPlaced;
	Vector3 startPos;

	public bool isActive
	{
		get { return isActiveValue; }
		set
		{
			isActiveValue = value;
			STool_Objects.SetActive(gameObject, value);
		}
	}

	public int pos
	{
		get { return posValue; }
		set
		{
			// The first placement takes the scene position as slot 0.
			if (!isPlaced)
			{
				isPlaced = true;
				startPos = transform.localPosition;
			}
			posValue = value;
			transform.localPosition = startPos + step * value;
		}
	}
}
