using UnityEngine;

/// <summary>
/// The prefabs the code clones, kept as children of "/UI Root/Prefabs" under their names: "Card",
/// "CardList", "Star", "BtnIndicator". The holder stays inactive, so the templates never run.
/// </summary>
public class PrefabCollection : MonoBehaviour
{
	private static PrefabCollection instValue;
	public static PrefabCollection inst
	{
		get
		{
			if (instValue == null)
				instValue = GameObject.Find("/UI Root/Prefabs").GetComponent<PrefabCollection>();
			return instValue;
		}
	}

	public static GameObject Get(string name)
	{
		return inst.transform.FindChild(name).gameObject;
	}

	void Awake()
	{
		gameObject.SetActive(false);
	}
}
