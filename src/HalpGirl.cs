/*
 * Types a dialog out one character at a time, taking its text from a fixed table of localization
 * keys indexed by dialog number and step. Init picks a key from that table. If the slot is empty,
 * it hides the panel and runs CancelDialog; otherwise it shows the panel and queues the localized
 * text in currenText. Update moves currenText into dialogText one character at a time. A click on
 * btnBlocker either finishes the typing at once or moves to the next step.
 */
using UnityEngine;
using System.Collections.Generic;
using UI;
using Core.Global;

public class HalpGirl : MonoBehaviour
{        
    const float speedText = 0.035f;
    const int dialogs_x = 10;
    const int dialogs_y = 5;
    
    public UILabel dialogText;
    public FENNOVO_Button btnBlocker;
    bool isAwaked = false;

    /// <summary>
    /// Shared by all instances and filled by InitDialogs; unset slots stay null, which Init treats
    /// as the end of that dialog.
    /// </summary>
    static string[,] dialogs = new string[dialogs_x, dialogs_y];

    string currenText = null;
    float timer = 0f;

    public List<UITweener> listTweens = new List<UITweener>();  

	private static HalpGirl instValue;
	public static HalpGirl inst 
	{
		get 
		{
			if (instValue == null) 
			{
                instValue = GameObject.Find("/UI Root/Camera/HalpGirl").GetComponent<HalpGirl>();
			}
			return instValue;
		}
	}

    int lastStep = -1;
    int lastNum = -1;
        
    /// <summary>
    /// Init calls this directly, so the table and click handler exist even if Unity has not yet run
    /// Awake; the isAwaked flag keeps the handler from being added twice.
    /// </summary>
    void Awake ()
    {
        if (isAwaked)
        {
            return;
        }
        
        isAwaked = true;
                
        InitDialogs();
        
        EventDelegate.Add (btnBlocker.onClickEvents, delegate () 
        {             
            Debug.Log ("Back");
            GCore_Audio.PlayFx (GCore_Audio.inst.fxClick);
            
            // Clicks count only while the panel is fully shown, at alpha exactly 1.
            if (GetComponent<UIPanel> ().alpha == 1f)
            {
                if (string.IsNullOrEmpty(currenText))
                    Init (lastNum, lastStep + 1);
                else
                {
                    dialogText.text += currenText;
                    currenText = null;
                }
            }
        });
    }

    void OnEnable ()
    {
        foreach (UITweener tw in listTweens)
        {
            SCore_Tweens.PlayTweenForward(tw);
        }
    }

    void OnDisable ()
    {
        // Clears any delay given through SetDelay, so that delay lasts only until the panel is
        // next hidden.
        SetDelay (0f);
    }

    public void SetDelay (float delay)
    {
        foreach (UITweener tw in listTweens)
        {
            tw.delay = delay;
        }
    }

    public void Init (int num, int step = 0)
    {
        Debug.LogError ("Halp Inited = " + num.ToString ());

        Awake ();
        
        if (num >= dialogs_x)
            return;
        
        // A step past the last column ends the dialog as if the slot were empty.
        if (step >= dialogs_y)
            currenText = null;
        else
            currenText = dialogs[num, step];

        // The check is on the key, before localization. Dialog 4 has only step 0, so the click
        // that asks for step 1 hides the panel and calls CancelDialog(4).
        if (string.IsNullOrEmpty (currenText))
        {
            STool_Objects.SetActive (gameObject, false);
            CancelDialog (num);
            return;
        }

        lastStep = step;
        lastNum = num;

        STool_Objects.SetActive (gameObject, true);        
        dialogText.text = string.Empty;
        currenText = FENNOVO_Localization.GetText (dialogs[num, step]);
    }

    void Update ()
    {
        if (string.IsNullOrEmpty (currenText))
        return;

        timer += Time.deltaTime;

        // Two calls allow at most two characters per frame. With a 0.1 s frame the timer goes from
        // 0.1 to 0.065 to 0.03, revealing two characters and carrying 0.03 into the next frame.
        UpdateText ();
        UpdateText ();
    }

    void UpdateText ()
    {
        if (timer >= speedText && !string.IsNullOrEmpty (currenText))
        {
            timer -= speedText;
            dialogText.text += currenText[0];
            currenText = currenText.Substring(1);
        }
    }


    void InitDialogs ()
    {
        dialogs[0, 0] = "halp_0_0";dialogs[0, 1] = "halp_0_1";

        dialogs[1, 0] = "halp_1_0";dialogs[1, 1] = "halp_1_1";dialogs[1, 2] = "halp_1_2";dialogs[1, 3] = "halp_1_3";
        
        dialogs[2, 0] = "halp_2_0";dialogs[2, 1] = "halp_2_1";
        
        dialogs[3, 0] = "halp_3_0";dialogs[3, 1] = "halp_3_1";
        
        dialogs[4, 0] = "halp_4_0";
        
        dialogs[5, 0] = "halp_5_0";dialogs[5, 1] = "halp_5_1";
        
        dialogs[6, 0] = "halp_6_0";dialogs[6, 1] = "halp_6_1";

        dialogs[7, 0] = "halp_7_0";
        
        dialogs[8, 0] = "halp_8_0";dialogs[8, 1] = "halp_8_1";dialogs[8, 2] = "halp_8_2";
    }

    /// <summary>
    /// Stores dialog completion in Memory.SMem_Player.halp and refreshes the matching UI: 0 sets 1,
    /// 6 sets 3 and 8 sets dialogs_x (10). Numbers 1 to 5 only refresh the battle state, and 7 or
    /// any other number changes nothing.
    /// </summary>
    void CancelDialog (int num)
    {
        switch (num)
        {
            case 0:
            {
                Memory.SMem_Player.halp = 1;
                UIMainMenu.inst.panelMain.UpdateHalp();
                break;
            }
            case 1: case 2: case 3: case 4: case 5:
            {
                UIBattle.UpdateHalpState();
                
                break;
            }
            case 6:
            {
                Memory.SMem_Player.halp = 3;
                UIMainMenu.inst.panelMain.UpdateHalp();
                break;
            }
            case 8:
            {
                Memory.SMem_Player.halp = dialogs_x;
                UIMainMenu.inst.panelMain.UpdateHalp();
                break;
            }
            default:
            break;
        }
    }
}
