/*
 * A scene-level MonoBehaviour on the UI root drives per-frame housekeeping and picks the first
 * screen. Awake hides every child of the scene anchor. It then opens the language screen, the
 * login screen or the main menu, depending on the language check and on whether a stored player id
 * exists. Each Update ticks the back-button cooldown, runs due delayed events and toggles the
 * blocker overlays; in debug builds it also applies test key shortcuts. Static accessors cache the
 * instance, the player id and a derived screen width on first use.
 */
using UnityEngine;
using System.Collections.Generic;
using UI;
using Core.Global;

public class GameCore : MonoBehaviour {


	public GameObject commonBlocker;
	public GameObject commonBlockerBlack;


	static GameCore instValue;

	public Tools.FENNOVO_SceneSwitcher sceneSwitcher;
	public Transform trSceneAnchor;

	public bool isRestartGame = false;

	public GameObject Blocker;

	/// <summary>
	/// Starting at one second means Escape is ignored for the first second; after each back action
	/// the wait is half a second.
	/// </summary>
	static float timerBackButton = 1.0f;

	/// <summary>
	/// "_" marks the id as not yet loaded, so the getter reads PlayerPrefs only once.
	/// </summary>
	static string playerIdvalue = "_";
	public static System.Collections.Generic.List<DelaySystem> listEvents = new System.Collections.Generic.List<DelaySystem> ();

	static int ScreenWidthVal = 0;
	/// <summary>
	/// Seconds the common blocker stays shown; UpdateCommonBlocker counts it down each frame.
	/// </summary>
	public static float blockSceneSwitch = 0;
	public static GameCore inst {
		get {
			if (instValue == null)
				instValue = GameObject.Find("/UI Root").GetComponent<GameCore>();
			return instValue;
		}
	}
	public static string playerId {
		get {
			if (playerIdvalue == "_")
				playerIdvalue = PlayerPrefs.GetString("PLID", null);
			return playerIdvalue;
		}
		// Null clears the cache to an empty string and deletes the stored key; any other value is
		// saved and used to generate a key.
		set {
			playerIdvalue = value ?? "";
			if (value == null) PlayerPrefs.DeleteKey ("PLID");
			else {
				PlayerPrefs.SetString ("PLID", value);
				SCore_BBox.GenerateKey(value);
			}
		}
	}

	public static int ScreenWidth{
		get{
			if(ScreenWidthVal == 0){
				// UI width at the root's manual height with the screen's aspect ratio, e.g.
				// manualHeight 720 on 1920x1080 gives ceil(720*1920/1080)=1280; cached once
				// nonzero.
				ScreenWidthVal = Mathf.CeilToInt(inst.GetComponent<UIRoot>().manualHeight * Screen.width / (float)Screen.height);
			}
			return ScreenWidthVal;
		}
	}

	void UpdateCommonBlocker(){
		// The overlay shows while the scene-switch timer runs or network requests are pending; its
		// black variant appears only when requests are pending.
		bool ena = blockSceneSwitch > 0 || Core.Global.GCore_Net.listRequest.Count > 0;

		if (commonBlocker.activeSelf != ena)
						commonBlocker.SetActive(ena);
		if(ena){
			if(commonBlockerBlack.activeSelf != (Core.Global.GCore_Net.listRequest.Count > 0))
				commonBlockerBlack.SetActive((Core.Global.GCore_Net.listRequest.Count > 0));
		}
		if (blockSceneSwitch > 0) {
			blockSceneSwitch -= Time.deltaTime;
				}

	}
	public static bool isBlocked {
		get {
			return inst.Blocker.activeSelf;
		}
		set {
			inst.Blocker.SetActive(value);
			// Scroll gradients run only while the blocker is hidden.
			FENNOVO_ScrollGradient.isActive = !value;
		}
	}


	void Awake () {
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		Blocker.SetActive(false);

		// Wipes saved prefs before the stored player id is read below.
		if (isRestartGame) PlayerPrefs.DeleteAll ();

		foreach (Transform item in trSceneAnchor) {
			item.gameObject.SetActive(false);
		}

		if(UILang.CheckLang())
		{
			// An id shorter than two characters is treated as no account and opens login.
			if(playerId.Length < 2)
			{
				sceneSwitcher.InitScene(UILogin.inst.GetComponent<UIPanel>());
				UILogin.Init(true);
			}
			else
			{
				SCore_BBox.GenerateKey(playerId);
				sceneSwitcher.InitScene(UIMainMenu.inst.GetComponent<UIPanel>());
				UIMainMenu.Init(true);
			}
		}
		else
		{
			sceneSwitcher.InitScene(UILang.inst.GetComponent<UIPanel>());
		}



	}
	


	void Update () {
		timerBackButton -= Time.deltaTime;
		UpdateEventSystem ();
		UpdateCommonBlocker ();
		UpdateInput ();
		if (Input.GetKeyDown (KeyCode.Escape) && timerBackButton <= 0) {
			BackAction.Back();
			timerBackButton = 0.5f;
				}
	}


	void UpdateInput(){
		// Debug-build-only test shortcuts; K and L touch the first four field card slots, skipping
		// those with a negative id.
		if(!Debug.isDebugBuild)
			return;
		if(Input.GetKeyDown(KeyCode.K)){
			for(int i = 0;i < 4; i++){
				if(Memory.SMem_Battle.player.field.cards[i].id >= 0)
					Memory.SMem_Battle.player.field.cards[i].isPowered = true;
			}
		}
		if(Input.GetKeyDown(KeyCode.L)){
			for(int i = 0;i < 4; i++){
				if(Memory.SMem_Battle.player.field.cards[i].id >= 0)
					Memory.SMem_Battle.player.field.cards[i].isShield = true;
			}
		}
		if(Input.GetKeyDown(KeyCode.C)){
			Memory.SMem_Battle.target.hp = 1;
		}
		if(Input.GetKeyDown(KeyCode.V)){
			NGUIDebug.Clear();
			Memory.SMem_Timer.timerSyncLocal.cooldawn = 0;
			Memory.SMem_Timer.timerShopRes.cooldawn = 0;
			Memory.SMem_Timer.timerPremium.cooldawn = 0;
			Memory.SMem_Player.enc_1 = 20;
			Memory.SMem_Player.enc_2 = 20;
			Memory.SMem_Player.enc_3 = 20;
		}
		if(Input.GetKeyDown(KeyCode.Delete)){
			PlayerPrefs.DeleteAll();
		}



	}



	static void UpdateEventSystem(){
		float deltaTime = Time.deltaTime;
		// Iterating backwards keeps RemoveAt from shifting unvisited entries; each event runs
		// once, on the first frame its delay reaches zero or below.
		for(int i = listEvents.Count - 1; i >= 0; i--){
			listEvents[i].delay -= deltaTime;
			if(listEvents[i].delay <= 0){
				listEvents[i].ed.Execute();
				listEvents.RemoveAt(i);
			}
		}
	}

	/// <summary>
	/// A one-shot callback queued in listEvents, with delay in seconds.
	/// </summary>
	public class DelaySystem{
		public float delay;
		public EventDelegate ed;
		public DelaySystem(float d, EventDelegate e){
			delay = d; ed = e;
		}
	}

	public static string nativeGetReferral(){
		using (AndroidJavaClass obj = new AndroidJavaClass("com.example.unityplugin.OurReceiver"))
		return obj.CallStatic<string>("ReturnString");
	}


	public static string nativeGetAccaunt(){
		return "Account disabled";
	}


	public static  string nativeGetModel(){
		return SystemInfo.deviceModel;
	}

	/// <summary>
	/// Values 1 to 3 select a gld price; any other value leaves price at zero and nothing happens.
	/// </summary>
	public static void PurchaseGold(int value){
		int price = 0;
		if(value == 1) price = Core.Consts.SConst_Main.gld[0];
		else if(value == 2) price = Core.Consts.SConst_Main.gld[1];
		else if(value == 3) price = Core.Consts.SConst_Main.gld[2];
		if(price > 0){
			// Integer division, so a price of 2500 adds 2.
			Memory.SMem_Player.statPays += (price / 1000);
			Memory.SMem_Player.PrepareReward(price, 0, 0, 0, 0, 0, 0, 0);
			Memory.SMem_Player.InitReward(true, false, null);
			Memory.SMem_Timer.timerSyncAuto.cooldawn = 0;
			PayLog("REWARD = " + price.ToString());
		}

	}
	static void PayLog(string txt){
		txt = "[Payments] " + txt;
		Debug.LogError(txt);
	}
}
