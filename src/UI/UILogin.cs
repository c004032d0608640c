/*
 * Drives the start screen, which has three panels switched by a FENNOVO_SceneSwitcher: a start
 * choice, registration and login. Awake wires the buttons, and Init may call Awake before Unity
 * does, so a flag keeps it from running twice. While the registration panel is shown, Update
 * checks the login and password fields every frame and turns the result into a state code. A
 * description delegate renders that code as colored rule text, and only the code for a valid form
 * lets registration through to NetLogin.SendNewGame. Avatar browsing alternates between two
 * panels, loading the next sprite into whichever one is hidden.
 */
using UnityEngine;
using System;
using Tools;
using Core.Global;
using NET;
using Locals;

namespace UI
{
    public class UILogin : MonoBehaviour 
	{
        private static UILogin instValue;
        public static UILogin inst 
		{
			get { if(instValue == null)instValue = GameObject.Find("/UI Root/Camera/Scenes/Login").GetComponent<UILogin>();return instValue;}
		}
        [Header("Основные переменные")]
        public UIPanel pnlStart;
        public UIPanel pnlNewGame;
        public UIPanel pnlLogIn;
        public FENNOVO_Button bntStartNewGame;
        public FENNOVO_Button bntStartLogIn;
        public FENNOVO_Button bntBackToStart;


        [Header("Переменные для сцены регистрации")]
        public UIPanel pnlAvatar1;
        public UIPanel pnlAvatar2;
        public FENNOVO_Button bntAvatarRight;
        public FENNOVO_Button bntAvatarLeft;
        public FENNOVO_Button bntRegistrate;
        public FENNOVO_Localization newGameDescr;
        public UIInput inputLoginStart;
        public UIInput inputPassStart;
        public GameObject sprCheckedLogin;
        public GameObject sprCheckedPass;
		/// <summary>
		/// These are NGUI color tags placed before each rule line of the description; the rule that
		/// failed gets errorColor.
		/// </summary>
		private string errorColor = "[FF0000FF]";
       	private  string normalColor = "[FFFFFFFF]";
      	private int currentAvatar;
		/// <summary>
		/// Codes from UpdateStartDescription: 0 for a valid form, 2, 3 and 4 for login length,
		/// character and first-character errors, and 12 and 13 for password length and character
		/// errors. It starts at -1, so the first real assignment always refreshes the label.
		/// </summary>
		private int newGameDescrStateValue = -1;
		private int newGameDescrState
		{
			get{return newGameDescrStateValue;}
			// The label is rebuilt only when the code changes, even though Update assigns it every
			// frame.
			set{if(newGameDescrStateValue != value){newGameDescrStateValue  = value;newGameDescr.UpdateLabel();}}
		}
		private bool isAwaked;

		private FENNOVO_SceneSwitcher avatarSwitchSceneValue;
		private FENNOVO_SceneSwitcher avatarSwitchScene
		{
			get
			{
				if(avatarSwitchSceneValue == null)avatarSwitchSceneValue = bntAvatarRight.transform.parent.GetComponent<FENNOVO_SceneSwitcher>();
				return avatarSwitchSceneValue;
			}
		}

		/// <summary>
		/// First wraps currentAvatar into the sprite range. With 5 avatars, 5 becomes 0 and -1
		/// becomes 4. It then loads that sprite into the panel that is not currently shown and
		/// returns it, so each switch animates between pnlAvatar1 and pnlAvatar2.
		/// </summary>
		private UIPanel avatarPanel
		{
			get
			{
				if (currentAvatar < 0) 
				{
					currentAvatar = SpriteCollection.inst.sprAvatars.Length  - 1;
				} 
				if (currentAvatar >= SpriteCollection.inst.sprAvatars.Length) 
				{
					currentAvatar = 0;
				}
				if (avatarSwitchScene.pnlCurrentScene == pnlAvatar1) 
				{
					pnlAvatar2.transform.GetChild (0).GetChild (0).GetComponent<UI2DSprite> ().sprite2D = SpriteCollection.inst.sprAvatars [currentAvatar];
					return pnlAvatar2;
				} 
				else 
				{
					pnlAvatar1.transform.GetChild (0).GetChild (0).GetComponent<UI2DSprite> ().sprite2D = SpriteCollection.inst.sprAvatars [currentAvatar];
					return pnlAvatar1;
				}
			}
		}

        [Header("Переменные для сцены входа")]
        public UIInput inputLoginLogin;
        public UIInput inputPassLogin;
        public FENNOVO_Button bntLogIn;
        public FENNOVO_Button bntBackToStart2;

        [Header("Переменные для локализации названия")]
		public Sprite[] sprTitles;
		public UI2DSprite sprTitle;

		void Awake()
		{
			// Init calls Awake directly, so without this flag the click handlers would be added
			// twice.
			if (isAwaked) 
			{
				return;
			}
			isAwaked = true;
            InitButtons();

            bntAvatarRight.transform.parent.GetComponent<FENNOVO_SceneSwitcher>().InitScene(pnlAvatar1);

			// Russian uses sprTitles[0] and every other language uses sprTitles[1]. The same
			// sprite is used for the shadow and as the clip texture.
			EventDelegate.Add (sprTitle.transform.FindChild("Localizator").GetComponent<FENNOVO_Localization>().onUpdate, ()=>
			{
				int lid = 0;
				switch (LocalizationCore.currentLang) 
				{
				case LocalizationCore.langs.russian:
					lid = 0;
					break;
				default:
					lid = 1;
					break;
				}
				sprTitle.sprite2D = sprTitles[lid];
				sprTitle.transform.FindChild("Shadow").GetComponent<UI2DSprite>().sprite2D = sprTitles[lid];
				sprTitle.transform.FindChild("Panel").GetComponent<UIPanel> ().clipTexture = sprTitles [lid].texture;
			});

			sprCheckedLogin.SetActive (false);
			sprCheckedPass.SetActive (false);

			// Builds the description text from the current code. Codes 2 to 4 use the login rules
			// and 12 and 13 the password rules, and the broken rule's line is formatted with
			// errorColor. Code 0 clears the text.
			EventDelegate descrProducer = new EventDelegate(() =>
			{
				switch (newGameDescrStateValue) 
				{
				case 0:
					newGameDescr.label.text = string.Empty;
					break;
				case 1:
					newGameDescr.label.text = LocalizationCore.GetValue(LocalizationCore.start_login_descr_title) + "\n" +
						normalColor + string.Format(LocalizationCore.GetValue(LocalizationCore.start_login_descr_1), normalColor) + "\n" +
						normalColor + string.Format(LocalizationCore.GetValue(LocalizationCore.start_login_descr_2), normalColor) + "\n" +
						string.Format("{0}" + LocalizationCore.GetValue(LocalizationCore.start_login_descr_3), normalColor);
					break;
				case 2:
					newGameDescr.label.text = LocalizationCore.GetValue(LocalizationCore.start_login_descr_title) + "\n" +
						normalColor + string.Format(LocalizationCore.GetValue(LocalizationCore.start_login_descr_1), errorColor) + "\n" +
						normalColor + string.Format(LocalizationCore.GetValue(LocalizationCore.start_login_descr_2), normalColor) + "\n" +
						string.Format("{0}" + LocalizationCore.GetValue(LocalizationCore.start_login_descr_3), normalColor);
					break;
				case 3:
					newGameDescr.label.text = LocalizationCore.GetValue(LocalizationCore.start_login_descr_title) + "\n" +
						normalColor + string.Format(LocalizationCore.GetValue(LocalizationCore.start_login_descr_1), normalColor) + "\n" +
						normalColor + string.Format(LocalizationCore.GetValue(LocalizationCore.start_login_descr_2), errorColor) + "\n" +
						string.Format("{0}" + LocalizationCore.GetValue(LocalizationCore.start_login_descr_3), normalColor);
					break;
				case 4:
					newGameDescr.label.text = LocalizationCore.GetValue(LocalizationCore.start_login_descr_title) + "\n" +
						normalColor + string.Format(LocalizationCore.GetValue(LocalizationCore.start_login_descr_1), normalColor) + "\n" +
						normalColor + string.Format(LocalizationCore.GetValue(LocalizationCore.start_login_descr_2), normalColor) + "\n" +
						string.Format("{0}" + LocalizationCore.GetValue(LocalizationCore.start_login_descr_3), errorColor);
					break;
				case 11:
					newGameDescr.label.text = LocalizationCore.GetValue(LocalizationCore.start_pass_descr_title) + "\n" +
						normalColor + string.Format(LocalizationCore.GetValue(LocalizationCore.start_pass_descr_1), normalColor) + "\n" +
						normalColor + string.Format(LocalizationCore.GetValue(LocalizationCore.start_pass_descr_2), normalColor);
					break;
				case 12:
					newGameDescr.label.text = LocalizationCore.GetValue(LocalizationCore.start_pass_descr_title) + "\n" +
						normalColor + string.Format(LocalizationCore.GetValue(LocalizationCore.start_pass_descr_1), errorColor) + "\n" +
						normalColor + string.Format(LocalizationCore.GetValue(LocalizationCore.start_pass_descr_2), normalColor);
					break;
				case 13:
					newGameDescr.label.text = LocalizationCore.GetValue(LocalizationCore.start_pass_descr_title) + "\n" +
						normalColor + string.Format(LocalizationCore.GetValue(LocalizationCore.start_pass_descr_1), normalColor) + "\n" +
						normalColor + string.Format(LocalizationCore.GetValue(LocalizationCore.start_pass_descr_2), errorColor);
					break;
				}
			});

			newGameDescr.SetValue (descrProducer);
		}

		/// <summary>
		/// Awake runs first so the handlers exist even if Unity has not awakened this object yet.
		/// Then the view resets to the start panel and hides the other two before the global scene
		/// switch.
		/// </summary>
		public static void Init(bool isForward)
		{
			inst.Awake ();
			inst.GetComponent<FENNOVO_SceneSwitcher> ().InitScene (inst.pnlStart);

			inst.pnlNewGame.gameObject.SetActive (false);
			inst.pnlLogIn.gameObject.SetActive (false);

			GameCore.inst.sceneSwitcher.SwitchScene(inst.GetComponent<UIPanel>(), isForward);
		}

        /// <summary>
        /// Validation runs only while the registration panel is the current scene.
        /// </summary>
        private void Update()
        {
            if (GetComponent<FENNOVO_SceneSwitcher>().pnlCurrentScene == pnlNewGame)
            {
                newGameDescrState = UpdateStartDescription();
            }
        }


        /// <summary>
        /// The password is checked first and the login second, so any login error overwrites a
        /// password error in the returned code. For example, login "ab" with password "x" returns
        /// 2. Login "abcd" with password "x" returns 12, and the login tick stays visible.
        /// </summary>
        private int UpdateStartDescription()
        {
            int error = 0;

            if (!(inputPassStart.value.Length >= 4 && inputPassStart.value.Length <= 16))
            {
                error = 12;
            }
            else
            {
                foreach (char c in inputPassStart.value)
                {
                    if (!CheckSymbol(c, true, true, true, true))
                    {
                        error = 13;
                    }
                }
            }
            sprCheckedPass.SetActive(error == 0);

            if (!(inputLoginStart.value.Length >= 4 && inputLoginStart.value.Length <= 16))
            {
                error = 2;
            }
            else
            {
                // A login must start with a letter, Latin or Cyrillic. The loop below can still
                // replace 4 with 3 if any character is not allowed. For example, "1abc" stays 4,
                // but "1ab!" becomes 3.
                if (!CheckSymbol(inputLoginStart.value[0], true, true, false, false))
                {
                    error = 4;
                }
                foreach (char c in inputLoginStart.value)
                {
                    if (!CheckSymbol(c, true, true, true, true))
                    {
                        error = 3;
                    }
                }
            }
            // The login tick also shows when only the password failed, since those codes are above
            // 10.
            sprCheckedLogin.SetActive(error == 0 || error > 10);
            return error;
		}

        /// <summary>
        /// Returns true if c falls into any enabled class. The classes are ASCII Latin letters, the
        /// Cyrillic range U+0410 to U+044F, anything Char.IsDigit accepts (which includes non-ASCII
        /// decimal digits), and the underscore.
        /// </summary>
        private bool CheckSymbol(char c, bool isLetter, bool isLetterRus, bool isDigits, bool isLine)
        {
            if (isLetter)
            {
                if (c >= 'a' && c <= 'z' || c >= 'A' && c <= 'Z')
                {
                    return true;
                }
            }
            if (isLetterRus)
            {
                if (c >= '\u0430' && c <= '\u044f' ||
                    c >= '\u0410' && c <= '\u042F')
                {
                    return true;
                }
            }
            if (isDigits)
            {
                if (Char.IsDigit(c))
                {
                    return true;
                }
            }
            if (isLine)
            {
                if (c == '_')
                {
                    return true;
                }
            }
            return false;
        }

        private void InitButtons()
        {


            EventDelegate.Add(bntStartNewGame.onClickEvents, () =>
            {
                Debug.Log("NewGame");
                GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);
                GetComponent<FENNOVO_SceneSwitcher>().SwitchScene(pnlNewGame, true);
            });

            EventDelegate.Add(bntStartLogIn.onClickEvents, () =>
            {
                Debug.Log("LogIn start");
                GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);
                GetComponent<FENNOVO_SceneSwitcher>().SwitchScene(pnlLogIn, true);
            });

            EventDelegate.Add(bntBackToStart.onClickEvents, () =>
            {
                Debug.Log("Back");
                GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);
                GetComponent<FENNOVO_SceneSwitcher>().SwitchScene(pnlStart, false);
            });

            EventDelegate.Add(bntBackToStart2.onClickEvents, () =>
            {
                Debug.Log("Back");
                GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);
                GetComponent<FENNOVO_SceneSwitcher>().SwitchScene(pnlStart, false);
            });

			EventDelegate.Add (bntAvatarRight.onClickEvents, () => 
			{
				Debug.Log("RIGHT");
				// isReady makes clicks during a running avatar transition do nothing.
				if(avatarSwitchScene.isReady)
				{
					GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);
					// The index changes before avatarPanel reads it, and the getter wraps it
					// around the ends of the sprite list.
					currentAvatar++;
					avatarSwitchScene.SwitchScene(avatarPanel, true);
				}
			});

			EventDelegate.Add (bntAvatarLeft.onClickEvents, () => 
			{
				Debug.Log("LEFT");
				if(avatarSwitchScene.isReady)
				{
					GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);
					currentAvatar--;
					avatarSwitchScene.SwitchScene(avatarPanel, false);
				}
			});

            EventDelegate.Add(bntRegistrate.onClickEvents, () =>
            {
                Debug.Log("Rega");
                // Registration is sent only when the form is valid, with currentAvatar as the
                // avatar index. Otherwise an error sound plays and the current description text is
                // shown as a tooltip.
                if (newGameDescrState == 0)
                {
					GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);
					NetLogin.SendNewGame(inputLoginStart.value, inputPassStart.value, currentAvatar);
                }
                else
                {
					GCore_Audio.PlayFx(GCore_Audio.inst.fxError);
					UITooltips.ShowToolTip(newGameDescr.label.text);
                }
			});

            EventDelegate.Add(bntLogIn.onClickEvents, () =>
            {
                Debug.Log("Login");
                GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);
                NetLogin.SendLogin(inputLoginLogin.value, inputPassLogin.value);
            });
        }
    }
}
