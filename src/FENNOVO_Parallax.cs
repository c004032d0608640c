using UnityEngine;

/// <summary>
/// Keeps its object at anchor plus the shared parallax offset scaled by depth, so deeper layers
/// move further.
/// </summary>
public class FENNOVO_Parallax : MonoBehaviour
{
	/// <summary>
	/// The current parallax shift, shared by every layer; zero holds each layer at its anchor.
	/// </summary>
	public static Vector3 offset;

	public Vector3 anchor;
	public float depth;

	void Update()
	{
		transform.localPosition = anchor + offset * depth;
	}
}
