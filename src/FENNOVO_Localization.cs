using System.Collections.Generic;
using UnityEngine;
using Locals;

/// <summary>
/// Looks up texts in the current language; as a component, keeps a label in the current
/// language, refreshing it on enable and whenever the language changes.
/// </summary>
public class FENNOVO_Localization : MonoBehaviour
{
	public UILabel label;
	public string key;
	public List<EventDelegate> onUpdate = new List<EventDelegate>();

	EventDelegate producer;
	LocalizationCore.langs shownLang;

	/// <summary>
	/// Never null: a missing key gives an empty string.
	/// </summary>
	public static string GetText(string key)
	{
		return LocalizationCore.GetValue(key) ?? string.Empty;
	}

	/// <summary>
	/// The producer writes the text itself, in place of the key lookup.
	/// </summary>
	public void SetValue(EventDelegate newProducer)
	{
		producer = newProducer;
		UpdateLabel();
	}

	public void UpdateLabel()
	{
		shownLang = LocalizationCore.currentLang;
		if (producer != null)
			producer.Execute();
		else if (label != null && !string.IsNullOrEmpty(key))
			label.text = GetText(key);
		EventDelegate.Execute(onUpdate);
	}

	void OnEnable()
	{
		UpdateLabel();
	}

	void Update()
	{
		// GCore_Localization.OnLangChanged only logs, so the change is noticed here.
		if (shownLang != LocalizationCore.currentLang)
			UpdateLabel();
	}
}
