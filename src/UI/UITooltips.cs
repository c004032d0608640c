/*
 * Provides the global tooltip and dialog layer. ShowToolTip takes a pooled tooltip, aligns its
 * text by height and returns the tooltip to the pool when its hide animation finishes. A dialog is
 * built in a fixed order: activate the window, call StartDialog to clear old rows and choose
 * buttons, stack rows through the shared height field, then call FinalizeDialog to size and centre
 * the frame. The OK button runs whatever dialogActionYes holds at that moment.
 */
using UnityEngine;

namespace UI
{
    public class UITooltips : MonoBehaviour
    {
        static UITooltips instValue;

        #region Simple tooltip
        static Core.Global.OCore_ObjectPool poolSimpleTooltip;

        public GameObject pool;
        public GameObject simpleTooltip;
        #endregion

        #region Awake
        bool isAwaked;

        /// <summary>
        /// Looked up lazily by scene path, so static callers work before this object's Awake has
        /// run.
        /// </summary>
        public static UITooltips inst
        {
            get
            {
                if (instValue == null)
                {
                    instValue = GameObject.Find("/UI Root/Camera/Tooltips").GetComponent<UITooltips>();
                }
                return instValue;
            }
        }

        /// <summary>
        /// Guarded by isAwaked, so ShowToolTip's explicit call and Unity's own call build the pools
        /// only once.
        /// </summary>
        void Awake()
        {
            if (isAwaked)
            {
                return;
            }

            isAwaked = true;

            instValue = this;

            pool.SetActive(false);
            poolSimpleTooltip = new Core.Global.OCore_ObjectPool(pool, simpleTooltip);

            AwakeDialog();
        }
        #endregion

        public static void ShowToolTip(string message)
        {
            // Makes sure the pools exist even if a tooltip is requested before Unity has awakened
            // this object.
            inst.Awake();

            GameObject objTooltip = poolSimpleTooltip.InitObject(inst.gameObject);

            UILabel txt = objTooltip.transform.FindChild("MAIN").FindChild("DescriptionLabel").GetComponent<UILabel>();
            txt.text = message;
            txt.UpdateNGUIText();
            // Measured after UpdateNGUIText: text taller than 60 is left-aligned, shorter text is
            // centred.
            if (txt.height > 60)
            {
                txt.alignment = NGUIText.Alignment.Left;
            }
            else
            {
                txt.alignment = NGUIText.Alignment.Center;
            }

            // Deactivating first restarts the enable animation on a reused tooltip.
            objTooltip.SetActive(false);
            objTooltip.GetComponent<FENNOVO_Enable>().onActive();

            // Pooled tooltips are reused, so the return-to-pool callback is added only on first
            // use; adding it again would return the same object twice.
            if (objTooltip.GetComponent<FENNOVO_Enable>().onFinishEvents.Count == 0)
            {
                EventDelegate.Add(objTooltip.GetComponent<FENNOVO_Enable>().onFinishEvents, () =>
                    {
                        poolSimpleTooltip.ReturnItem(objTooltip);
                    });
            }
        }

        #region Диалоговое окно

        [Header("Диалоговое окно")]
        public static System.Action dialogActionYes;
        [Header("Диалоговое окно")]
        public static System.Action dialogActionNo;
        static Core.Global.OCore_ObjectPool poolDialogDescrLabel;
        static Core.Global.OCore_ObjectPool poolDialogDescrRes;
        public FENNOVO_Enable enableDialog;
        public GameObject objDialogDescrLabel;
        public GameObject objDialogDescrRes;
        public GameObject objButtonOk;
        public GameObject objButtonYesNo;
        public GameObject objFialogFrame;
        /// <summary>
        /// Running downward offset for the next dialog row. StartDialog sets it to 45 and each row
        /// adds its own height.
        /// </summary>
        float height;
        /// <summary>
        /// Card number saved for the confirm action that ReforgeCard runs.
        /// </summary>
        public static int cardNumReforge;

        void AwakeDialog()
        {
            poolDialogDescrLabel = new Core.Global.OCore_ObjectPool(pool, objDialogDescrLabel);
            poolDialogDescrRes = new Core.Global.OCore_ObjectPool(pool, objDialogDescrRes);
            enableDialog.onDisActive();
            STool_Objects.SetActive(objDialogDescrLabel, false);
            STool_Objects.SetActive(objDialogDescrRes, false);
        }

        /// <summary>
        /// Hides the dialog, then runs dialogActionYes. The action is never cleared, so it stays as
        /// the last dialog set it.
        /// </summary>
        public void OnDialogOk()
        {
            enableDialog.onDisActive();

            if (dialogActionYes != null)
            {
                dialogActionYes();
            }
        }

        public void OnDialogClose()
        {
            Core.Global.GCore_Audio.PlayFx(Core.Global.GCore_Audio.inst.fxClick);

            enableDialog.onDisActive();
        }

        void StartDialog(int type)
        {
            poolDialogDescrLabel.ReturnAllItems();
            poolDialogDescrRes.ReturnAllItems();

            // Type 0 shows only OK; type 1 shows the yes/no pair.
            STool_Objects.SetActive(objButtonOk, type == 0);
            STool_Objects.SetActive(objButtonYesNo, type == 1);

            height = 45;
        }

        void AddTextDialog(string txt)
        {
            GameObject obj = poolDialogDescrLabel.InitObject(objFialogFrame);
            obj.GetComponent<UILabel>().text = txt;
            obj.GetComponent<UILabel>().UpdateNGUIText();
            obj.transform.localPosition = Vector3.down * height;

            height += obj.GetComponent<UIWidget>().height;
        }

        void AddResDialog(int val, Sprite ico)
        {
            if (val == 0)
            {
                return;
            }

            GameObject obj = poolDialogDescrRes.InitObject(objFialogFrame);
            // Positive values get a leading +; negative values keep their minus sign.
            obj.transform.FindChild("L").GetComponent<UILabel>().text = val > 0 ? "+" + val.ToString() : val.ToString();
            obj.transform.FindChild("L").GetComponent<UILabel>().UpdateNGUIText();
            obj.transform.FindChild("Ico").GetComponent<UI2DSprite>().sprite2D = ico;
            obj.transform.localPosition = Vector3.down * height;

            height += obj.GetComponent<UIWidget>().height;
        }

        /// <summary>
        /// The frame is content plus 100 tall and moves up by half the content. For example, height
        /// 205 gives a 305 frame raised 102.5.
        /// </summary>
        void FinalizeDialog()
        {
            objFialogFrame.GetComponent<UIWidget>().height = (int)height + 100;

            objFialogFrame.transform.localPosition = Vector3.up * (height * 0.5f);
        }

        public void ShowDialogReforge(int cardNumReforgeValue)
        {
            cardNumReforge = cardNumReforgeValue;
            dialogActionYes = ReforgeCard;
            inst.enableDialog.onActive();
            StartDialog(1);

            VectorInt2 card = Memory.SMem_Player.GetCard(cardNumReforgeValue, false);

            string strTmp = Core.Consts.SConst_Cards.cardsList[card.x].cardName;
            // card.x indexes cardsList for the name, and a positive card.y is appended in
            // parentheses.
            if (card.y > 0)
            {
                strTmp += " (" + card.y.ToString() + ")";
            }

            AddTextDialog(FENNOVO_Localization.GetText("Disassemble_the_card") + "\n" +
                            strTmp + "\n\n" + FENNOVO_Localization.GetText("You_will_receive") + ":");

            // x holds gems and y holds orbs; a zero amount gets no row.
            VectorInt2 v2 = Core.Consts.SConst_Main.resForReforge(Memory.SMem_Player.GetCard(cardNumReforgeValue, false));

            AddResDialog(v2.x, Core.Global.SpriteCollection.inst.sprRewardGems);
            AddResDialog(v2.y, Core.Global.SpriteCollection.inst.sprRewardOrbs);

            FinalizeDialog();
        }

        static void ReforgeCard()
        {
            UICardInformation.inst.ConfirmReforge();
        }


        /// <summary>
        /// OK-only notice; dialogActionYes is not set here.
        /// </summary>
        public void ShowDialogAutoReforge(VectorInt2 V2)
        {
            inst.enableDialog.onActive();
            StartDialog(0);

            AddTextDialog(FENNOVO_Localization.GetText("The_storage_is_full") + "\n" + FENNOVO_Localization.GetText("Some_of_the_cards_were_dismantled") + "\n\n" + FENNOVO_Localization.GetText("You_received") + ":");

            AddResDialog(V2.x, Core.Global.SpriteCollection.inst.sprRewardGems);
            AddResDialog(V2.y, Core.Global.SpriteCollection.inst.sprRewardOrbs);

            FinalizeDialog();
        }

        public void ShowDialogQuit()
        {
            dialogActionYes = QuitApplication;
            inst.enableDialog.onActive();
            StartDialog(1);

            AddTextDialog(FENNOVO_Localization.GetText("dialogs_exit_game"));

            FinalizeDialog();
        }
        void QuitApplication()
        {
            Debug.Log("QUIT !!!");
            Application.Quit();
            // Application.Quit has no effect in the editor, so the Windows editor returns to login
            // and clears the player id instead.
            if (Application.platform == RuntimePlatform.WindowsEditor)
            {
                UILogin.Init(false);
                GameCore.playerId = null;
            }
        }

        public void ShowDialogQuitBattle()
        {
            dialogActionYes = QuitBattle;
            inst.enableDialog.onActive();
            StartDialog(1);

            AddTextDialog(FENNOVO_Localization.GetText("battle_quit"));

            FinalizeDialog();
        }
        void QuitBattle()
        {
            // Switches the main menu to its main panel before showing the menu.
            UIMainMenu.switcher.InitScene(UIMainMenu.inst.panelMain.GetComponent<UIPanel>());
            UIMainMenu.Init(false);
        }
        #endregion
    }
}
