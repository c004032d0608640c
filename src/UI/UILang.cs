/*
 * Picks and applies the game language, stored in PlayerPrefs as a numeric code. At startup
 * CheckLang uses a saved or auto-detected code, or else opens this panel through Init. Init
 * preselects a language from the system setting. Each language button then sets
 * LocalizationCore.currentLang, highlights itself, saves its code and changes fonts. The OK button
 * leaves for the login screen when no player id is set, and otherwise for the main menu's settings
 * panel. Fonts change on every UILabel at once: codes 1 and 2 use normalFont and the others use
 * additionalFont.
 */
using UnityEngine;
using Tools;
using UI;
using Locals;
using Core.Global;

namespace UI
{
	public class UILang : MonoBehaviour 
	{
		/// <summary>
		/// This PlayerPrefs key holds the language code: 0 means none chosen, then 1 Russian, 2
		/// English, 3 German, 4 French, 5 Italian, 6 Spanish, 7 Japanese, 8 Chinese. CheckLang,
		/// Init and the Awake handlers repeat this numbering, so they must be changed together.
		/// </summary>
		private const string strSave = "LangValue";
		private static UILang instValue;
		public static UILang inst 
		{
			// Found once by its scene path and then cached.
			get { if(instValue == null)instValue = GameObject.Find("/UI Root/Camera/Scenes/Lang").GetComponent<UILang>();return instValue;}
		}
		public UILabel title;
		public FENNOVO_Button btnOk;
		public FENNOVO_Click btn_RU;
		public FENNOVO_Click btn_EN;
		public FENNOVO_Click btn_DE;
		public FENNOVO_Click btn_FR;
		public FENNOVO_Click btn_IT;
		public FENNOVO_Click btn_SP;
		public FENNOVO_Click btn_JP;
		public FENNOVO_Click btn_CH;
		public GameObject objFooter;
		public Color colorDisableSpr;
		public Color colorDisableText;
		public Font normalFont;
		public Font additionalFont;
		/// <summary>
		/// Starts true, so switching to the normal font before any change does nothing.
		/// </summary>
		private bool isNormalFont = true;
		private UILabel[] llist = null;
		private static EventDelegate.Callback cs;

		/// <summary>
		/// Returns true when a language was settled without asking. Returns false after opening the
		/// chooser, which happens when nothing is saved and the system language is neither Russian
		/// nor English.
		/// </summary>
		public static bool CheckLang()
		{
			int curLang = PlayerPrefs.GetInt (strSave);

			// isNew means that only an auto-detected code gets written; a code that is already
			// saved is left as it is.
			bool isNew = curLang == 0;
			if (curLang == 0 && Application.systemLanguage == SystemLanguage.Russian) 
			{
				curLang = 1;
			} 
			if (curLang == 0 && Application.systemLanguage == SystemLanguage.English) 
			{
				curLang = 2;
			} 
			if (curLang > 0 && isNew) 
			{
				PlayerPrefs.SetInt (strSave, curLang);
			} 
			if (curLang == 0) 
			{
				// With no code at all, the chooser panel is shown; otherwise the panel is hidden
				// and the code is applied directly.
				UILang.inst.Init ();
			} 
			else 
			{
				UILang.inst.gameObject.SetActive (false);
				if (curLang == 1) 
				{
					LocalizationCore.currentLang = LocalizationCore.langs.russian;
				} 
				else if (curLang == 2) 
				{
					LocalizationCore.currentLang = LocalizationCore.langs.english;
				} 
				else if (curLang == 3) 
				{
					LocalizationCore.currentLang = LocalizationCore.langs.german;
				} 
				else if (curLang == 4) 
				{
					LocalizationCore.currentLang = LocalizationCore.langs.french;
				} 
				else if (curLang == 5) 
				{
					LocalizationCore.currentLang = LocalizationCore.langs.italian;
				} 
				else if (curLang == 6) 
				{
					LocalizationCore.currentLang = LocalizationCore.langs.spanish;
				} 
				else if (curLang == 7) 
				{
					LocalizationCore.currentLang = LocalizationCore.langs.japan;
				} 
				else if (curLang == 8) 
				{
					LocalizationCore.currentLang = LocalizationCore.langs.china;
				} 
			}
			// Codes 0, 1 and 2 keep the normal font. German (3), for example, switches all labels
			// to additionalFont.
			UILang.inst.SwitchFont(curLang < 3);
			return curLang > 0;
		}

		/// <summary>
		/// Shows this panel and preselects a language. Even before the player presses anything, a
		/// code is saved at the end.
		/// </summary>
		public void Init()
		{
			GameCore.inst.sceneSwitcher.SwitchScene (GetComponent<UIPanel> (), true);

			int curLang = PlayerPrefs.GetInt (strSave);


			// Unlike CheckLang, this also maps Ukrainian, Bulgarian and Belarusian to Russian (1),
			// and every other system language to English (2).
			if (curLang == 0) 
			{
				switch (Application.systemLanguage) 
				{
				case SystemLanguage.Russian:
				case SystemLanguage.Ukrainian:
				case SystemLanguage.Bulgarian:
				case SystemLanguage.Belarusian:
					curLang = 1;
					break;
				default:
					curLang = 2;
					break;
				}
			}

			if (curLang == 1) 
			{
				LocalizationCore.currentLang = LocalizationCore.langs.russian;
				InitLang (btn_RU);
			} 
			else if (curLang == 2) 
			{
				LocalizationCore.currentLang = LocalizationCore.langs.english;
				InitLang (btn_EN);
			} 
			else if (curLang == 3) 
			{
				LocalizationCore.currentLang = LocalizationCore.langs.german;
				InitLang (btn_DE);
			} 
			else if (curLang == 4) 
			{
				LocalizationCore.currentLang = LocalizationCore.langs.french;
				InitLang (btn_FR);
			} 
			else if (curLang == 5) 
			{
				LocalizationCore.currentLang = LocalizationCore.langs.italian;
				InitLang (btn_IT);
			} 
			else if (curLang == 6) 
			{
				LocalizationCore.currentLang = LocalizationCore.langs.spanish;
				InitLang (btn_SP);
			} 
			else if (curLang == 7) 
			{
				LocalizationCore.currentLang = LocalizationCore.langs.japan;
				InitLang (btn_JP);
			} 
			else if (curLang == 8) 
			{
				LocalizationCore.currentLang = LocalizationCore.langs.china;
				InitLang (btn_CH);
			} 

			PlayerPrefs.SetInt (strSave, curLang);
		}

		/// <summary>
		/// The title shows the prompt followed by the chosen button's "Loc" label in angle
		/// brackets. Then every button is dimmed and only btn is lit again.
		/// </summary>
		private void InitLang(FENNOVO_Click btn)
		{
			title.text = FENNOVO_Localization.GetText ("menu_langs_choose") + "\n<" + btn.transform.FindChild ("Loc").GetComponent<UILabel> ().text + ">";

			SetBtnState (btn_RU, false);
			SetBtnState (btn_EN, false);
			SetBtnState (btn_DE, false);
			SetBtnState (btn_FR, false);
			SetBtnState (btn_IT, false);
			SetBtnState (btn_SP, false);
			SetBtnState (btn_JP, false);
			SetBtnState (btn_CH, false);
			SetBtnState (btn, true);

			// The footer is shown only for languages other than Russian and English.
			STool_Objects.SetActive (objFooter, btn != btn_RU && btn != btn_EN);
		}

		/// <summary>
		/// Tints the button sprite and its "Loc" and "L" children. Lit uses white; dimmed uses
		/// colorDisableSpr for the sprite and colorDisableText for both labels.
		/// </summary>
		private void SetBtnState(FENNOVO_Click btn, bool isActive)
		{
			if (isActive) 
			{
				btn.GetComponent<UIWidget> ().color = Color.white;
				btn.transform.FindChild ("Loc").GetComponent<UIWidget> ().color = Color.white;
				btn.transform.FindChild ("L").GetComponent<UIWidget> ().color = Color.white;
			} 
			else 
			{
				btn.GetComponent<UIWidget> ().color = colorDisableSpr;
				btn.transform.FindChild ("Loc").GetComponent<UIWidget> ().color = colorDisableText;
				btn.transform.FindChild ("L").GetComponent<UIWidget> ().color = colorDisableText;
			}
		}

		void Awake()
		{

			// A playerId shorter than 2 characters counts as no player yet, so the login screen
			// opens. Otherwise the main menu opens straight on its settings panel.
			EventDelegate.Add (btnOk.onClickEvents, () => 
			{
				GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);
				Debug.Log("NewGame");
				if (GameCore.playerId.Length < 2) 
				{
					GameCore.inst.sceneSwitcher.SwitchScene(UILogin.inst.GetComponent<UIPanel>(), true);
					UILogin.Init(true);
				}
				else
				{
					GameCore.inst.sceneSwitcher.SwitchScene(UIMainMenu.inst.GetComponent<UIPanel>(), true);
					UIMainMenu.Init(true);
					UIMainMenu.switcher.InitScene(UIMainMenu.inst.panelSettings.GetComponent<UIPanel> ());
				}
			});

			// Every language button repeats the same four steps with its own code. Russian and
			// English ask for the normal font; all other languages ask for the additional one.
			EventDelegate.Add (btn_RU.onClick, () => 
			{
				GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);
				LocalizationCore.currentLang = LocalizationCore.langs.russian;
				InitLang(btn_RU);
				PlayerPrefs.SetInt (strSave, 1);
				SwitchFont(true);
			});

			EventDelegate.Add (btn_EN.onClick, () => 
			{
				GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);
				LocalizationCore.currentLang = LocalizationCore.langs.english;
				InitLang(btn_EN);
				PlayerPrefs.SetInt (strSave, 2);
				SwitchFont(true);
			});

			EventDelegate.Add (btn_DE.onClick, () => 
			{
				GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);
				LocalizationCore.currentLang = LocalizationCore.langs.german;
				InitLang(btn_DE);
				PlayerPrefs.SetInt (strSave, 3);
				SwitchFont(false);
			});

			EventDelegate.Add (btn_FR.onClick, () => 
			{
				GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);
				LocalizationCore.currentLang = LocalizationCore.langs.french;
				InitLang(btn_FR);
				PlayerPrefs.SetInt (strSave, 4);
				SwitchFont(false);
			});

			EventDelegate.Add (btn_IT.onClick, () => 
			{
				GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);
				LocalizationCore.currentLang = LocalizationCore.langs.italian;
				InitLang(btn_IT);
				PlayerPrefs.SetInt (strSave, 5);
				SwitchFont(false);
			});

			EventDelegate.Add (btn_SP.onClick, () => 
			{
				GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);
				LocalizationCore.currentLang = LocalizationCore.langs.spanish;
				InitLang(btn_SP);
				PlayerPrefs.SetInt (strSave, 6);
				SwitchFont(false);
			});

			EventDelegate.Add (btn_JP.onClick, () => 
			{
				GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);
				LocalizationCore.currentLang = LocalizationCore.langs.japan;
				InitLang(btn_JP);
				PlayerPrefs.SetInt (strSave, 7);
				SwitchFont(false);
			});

			EventDelegate.Add (btn_CH.onClick, () => 
			{
				GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);
				LocalizationCore.currentLang = LocalizationCore.langs.china;
				InitLang(btn_CH);
				PlayerPrefs.SetInt (strSave, 8);
				SwitchFont(false);
			});


		}

		/// <summary>
		/// Does nothing when the requested font is already active. Otherwise it flips the flag and
		/// sets trueTypeFont on every label.
		/// </summary>
		private void SwitchFont(bool isNormal)
		{
			if (isNormalFont == isNormal) 
			{
				return;
			}

			isNormalFont = !isNormalFont;

			// Resources.FindObjectsOfTypeAll also returns inactive labels. The list is gathered on
			// the first switch and reused by all later switches.
			if(llist == null) llist = Resources.FindObjectsOfTypeAll<UILabel>();

			foreach (var lb in llist) 
			{
				lb.trueTypeFont = isNormalFont ? normalFont : additionalFont;
			}

		}
	}
}
