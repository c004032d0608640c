/*
 * Top bar that shows the player's level, experience bar, avatar, gold and gems, and swaps its
 * corner icon between settings and back every frame. UpdateHeader can run before Unity calls
 * Awake, so it calls the guarded Awake itself and the button listeners are registered exactly
 * once.
 */
using UnityEngine;

using FENNOVO;
using Core.Consts;
using Core.Global;
using UI;
using Locals;
using Memory;

public class UIHeader : MonoBehaviour
{
	public UI2DSprite sprAvatar, sprExpProgressBG, sprExpProgressFG;
	public UILabel lablLevel, lablGold, lablGems;
	public FENNOVO_Button btnBack;
	public FENNOVO_Click btnExp;
	public UI2DSprite sprIcoButton;
	bool isAwaked = false;

	public void UpdateHeader()
	{
		Awake();

		lablLevel.text = SMem_Player.lvl_l.ToString();

		// The float cast avoids integer division; a 200-wide background with 30 of 120 experience
		// gives a 50-wide bar.
		sprExpProgressFG.width = (int)(sprExpProgressBG.width * (SMem_Player.exp_l / (float)SConst_Main.expNeed_l));
		sprAvatar.sprite2D = SpriteCollection.inst.sprAvatars[SMem_Player.avatar_l];

		lablGold.text = SMem_Player.val_l.ToString();
		lablGems.text = SMem_Player.gems_l.ToString();
	}

	void Awake()
	{
		if(isAwaked) return;
		isAwaked = true;

		btnBack.onClickEvents.Add(new EventDelegate(delegate ()
		{
			BackAction.Back();
		}));

		btnExp.onClick.Add(new EventDelegate(delegate ()
		{
			GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);

			UITooltips.ShowToolTip(FENNOVO_Localization.GetText("main_res_exp") + ": " + SMem_Player.exp_l + "/" + SConst_Main.expNeed_l);
		}));
	}

	void Update()
	{
		bool isSettings = false;

		// Only the icon changes here; the button still calls BackAction.Back in both cases.
		if(GameCore.inst.sceneSwitcher.pnlCurrentScene == UI.UIMainMenu.inst.GetComponent<UIPanel>() &&
			BackAction.currentMenuPanel == UI.UIMainMenu.inst.panelMain.GetComponent<UIPanel>())
				isSettings = true;

		sprIcoButton.sprite2D = isSettings ? SpriteCollection.inst.sprIcoSettingsButton : SpriteCollection.inst.sprIcoBackButton;
	}
}
