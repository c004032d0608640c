/*
 * Handles a back request by closing only the topmost open UI layer. It plays a click sound, closes
 * an open enable dialog, and otherwise steps back inside the card information view. Failing both,
 * it routes by the active scene and by the main menu's current panel. Each branch does one step
 * and returns, so repeated presses peel layers off one at a time. The two properties at the end
 * read the current panel from the main menu's and the card view's scene switchers on every call.
 */
using UnityEngine;
using UI;
using Core.Global;
using Tools;

public class BackAction : MonoBehaviour
{
    public static void Back()
    {
        // The click sound plays on every call, including when the hint check below stops all
        // navigation.
        GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);

        // Overlays are checked from the top down: the dialog first, then card information, then
        // the scene beneath them.
        if (UITooltips.inst.enableDialog.gameObject.activeSelf)
        {
            UITooltips.inst.enableDialog.onDisActive();
            return;
        }

        // An active blocker is taken to mean card information is open; inside it the ability
        // window closes first, then the upgrade panel, and only then the whole info view.
        if (UICardInformation.inst.blocker.activeSelf)
        {
            if (UICardInformation.inst.windowAbility.isShown)
            {
                UICardInformation.inst.windowAbility.HideWindow();
                return;
            }
            if (currentCardPanel == UICardInformation.inst.pnlUpgrade)
            {
                UICardInformation.inst.SwitchToNull(false);
                return;
            }

            UICardInformation.inst.HideInfo();
            return;
        }

        // While a hint marker is pending, scene navigation is skipped, so back cannot move away
        // from the screen holding the marker.
        if (FENNOVO_Button.isHalpIndicator)
            return;

        if (GameCore.inst.sceneSwitcher.pnlCurrentScene == UIMainMenu.inst.GetComponent<UIPanel>())
        {
            // On the main panel, back hides the admin panel when it is showing, otherwise it opens
            // settings.
            if (currentMenuPanel == UIMainMenu.inst.panelMain.GetComponent<UIPanel>())
            {
                var admin = UIMainMenu.inst.panelMain.transform.FindChild("AdminPanel/AdminAnchor").gameObject;
                if (admin.activeSelf)
                    admin.GetComponent<FENNOVO_ObjectManipulation>().onSwitchState();
                else
                    UIMainMenu.inst.SwitchToSettings(true);
            }
            else
                if (currentMenuPanel == UIMainMenu.inst.panelCards.GetComponent<UIPanel>())
            {
                UIMainMenu.inst.panelCards.BackAction();
            }
            else
                if (currentMenuPanel == UIMainMenu.inst.panelCardsDeck.GetComponent<UIPanel>())
            {
                // A non-zero enciclopedia value is reset to 0 before switching back; zero lets the
                // deck panel handle back itself.
                if (UIMainMenu_CardsDeck.enciclopedia > 0)
                {
                    UIMainMenu_CardsDeck.enciclopedia = 0;
                    UIMainMenu.inst.SwitchToCardsMenu_Enciclopedi(false);
                }
                else
                {
                    UIMainMenu.inst.panelCardsDeck.BackAction();
                }
            }
            else
                if (currentMenuPanel == UIMainMenu.inst.panelEnciclopedi.GetComponent<UIPanel>())
            {
                UIMainMenu.inst.SwitchToCardsMenu_Back();
            }
            else
                if (currentMenuPanel == UIMainMenu_Shop.inst.GetComponent<UIPanel>()
                  || currentMenuPanel == UIMainMenu.inst.panelSettings.GetComponent<UIPanel>()
                  || currentMenuPanel == UIMainMenu.inst.panelBattleChallenge.GetComponent<UIPanel>()
                  || currentMenuPanel == UIMainMenu.inst.panelBattleQuests.GetComponent<UIPanel>()
                  || currentMenuPanel == UIMainMenu_Battle_Story.inst.GetComponent<UIPanel>())
            {
                UIMainMenu.inst.SwitchToMainMenu_Back();
            }
            else
                if (currentMenuPanel == UIMainMenu_Shop_Bossters.inst.GetComponent<UIPanel>()
                  || currentMenuPanel == UIMainMenu_Shop_Premium.inst.GetComponent<UIPanel>()
                  || currentMenuPanel == UIMainMenu_Shop_Gold.inst.GetComponent<UIPanel>()
                  || currentMenuPanel == UIMainMenu_Shop_Resourses.inst.GetComponent<UIPanel>()
                )
            {
                UIMainMenu_Shop.Init(false);
            }
            else
            {
                // Any other panel is only logged by name, and nothing changes.
                Debug.LogError(currentMenuPanel.gameObject.name);
            }
        }
        else
            if (GameCore.inst.sceneSwitcher.pnlCurrentScene == UIBattle.inst.GetComponent<UIPanel>())
        {
            UITooltips.inst.ShowDialogQuitBattle();
        }
        else
        {
            Debug.LogError("BACK = NULL PANEL");
        }
    }

    /// <summary>
    /// Not cached, so a panel switch is seen by the very next call.
    /// </summary>
    public static UIPanel currentMenuPanel
    {
        get
        {
            return UIMainMenu.inst.GetComponent<FENNOVO_SceneSwitcher>().pnlCurrentScene;
        }
    }
    public static UIPanel currentCardPanel
    {
        get
        {
            return UICardInformation.inst.GetComponent<FENNOVO_SceneSwitcher>().pnlCurrentScene;
        }
    }
}
