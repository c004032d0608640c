using UnityEngine;

/// <summary>
/// Edge gradient of a scroll list; isActive is cleared while the screen is blocked.
/// </summary>
public class FENNOVO_ScrollGradient : MonoBehaviour
{
	public static bool isActive = true;
}
