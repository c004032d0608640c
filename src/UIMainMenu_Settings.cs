/*
 * Settings panel with audio sliders, quit, language, manual sync and a notifications switch.
 * Sliders are filled from GCore_Audio before their listeners are added, so loading them does not
 * write back. Sync presses are throttled by a two-second cooldown counted down in Update, and
 * NetSync calls UpdateSyncDate after a successful sync.
 */
using UnityEngine;

using Core.Global;
using FENNOVO;
using UI;
using Locals;
using Memory;

public class UIMainMenu_Settings : MonoBehaviour
{
	public UISlider slideBg;
	public UISlider slideFx;
	public FENNOVO_Button btnQuit, btnLang, btnSync, btnNotifications;
	public GameObject objNotifications;

	float syncCooldown;

	void Awake()
	{
		slideBg.value 		= GCore_Audio.volumeBg;
		slideFx.value 		= GCore_Audio.volumeEffects;

		InitButtons();
	}

	void Update()
	{
		if(syncCooldown > 0) syncCooldown -= Time.deltaTime;
	}

	void OnEnable()
	{
		UpdateSyncDate();
		UpdateNotif();
	}

	public void UpdateSyncDate()
	{
		btnSync.transform.FindChild("Text").GetComponent<UILabel>().text = FENNOVO_Localization.GetText("sync_last") + "\n" + SMem_Player.lastSyncDate;
	}

	public void UpdateNotif()
	{
		// A set_notif of 0 means on; when off, every scheduled Android notification is cancelled,
		// and this also runs each time the panel is enabled.
		bool isNotifOn = SMem_Player.set_notif == 0;

		STool_Objects.SetActive(objNotifications, isNotifOn);

		if(!isNotifOn)
		{
			Assets.SimpleAndroidNotifications.NotificationManager.CancelAll();
		}
	}

	void InitButtons()
	{
		btnQuit.onClickEvents.Add(new EventDelegate(delegate()
		{
			GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);
			
			UITooltips.inst.ShowDialogQuit();
		}));

		btnLang.onClickEvents.Add(new EventDelegate(delegate()
		{
			GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);
			
			UILang.inst.Init();
		}));

		btnSync.onClickEvents.Add(new EventDelegate(delegate()
		{
			// Presses during the cooldown are ignored, with no click sound.
			if(syncCooldown <= 0)
			{
				syncCooldown = 2f;
				GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);
				
				NetSync.Sync(false);
			}
		}));

		btnNotifications.onClickEvents.Add(new EventDelegate(delegate()
		{
			GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);
			
			if(SMem_Player.set_notif == 0)
			{
				SMem_Player.set_notif = 1;
			}else
			{
				SMem_Player.set_notif = 0;
			}

			UpdateNotif();
		}));

		slideBg.onChange.Add(new EventDelegate(delegate () 
		{
			GCore_Audio.volumeBg = slideBg.value;
		}));

		slideFx.onChange.Add(new EventDelegate(delegate () 
		{
			GCore_Audio.volumeEffects = slideFx.value;
		}));
	}
}
