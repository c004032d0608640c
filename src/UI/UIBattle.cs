/*
 * Runs the battle screen. A single scene component is found by path on first use. Init wakes it
 * once (buttons, gradient tweens, object pools), resets the scene, switches to it and then starts
 * the match through ActionsParser, which the component then drives every frame from Update. A
 * static halpState counter steps through a scripted tutorial. UpdateHalpState advances it, and the
 * next-turn button both checks and advances it. The remaining methods play tweens for damage, hp
 * numbers, card-to-mana and win/lose; the win/lose tween ends in WinLose, which hands out the
 * reward.
 */
using UnityEngine;
using Tools;
using UI.Battle;
using Core.Global;

namespace UI {
	public class UIBattle : MonoBehaviour {
		private static UIBattle instValue;
		/// <summary>
		/// Found once by absolute scene path and cached; if that object is absent, Find returns
		/// null and the GetComponent call throws.
		/// </summary>
		public static UIBattle inst {
			get {
				if (instValue == null) {
					instValue = GameObject.Find ("/UI Root/Camera/Scenes/Battle").GetComponent<UIBattle> ();
				}
				return instValue;
			}
		}

		/// <summary>
		/// Static pools shared by all callers; they are built in Awake, so they stay null until the
		/// first Init or activation.
		/// </summary>
		public static OCore_ObjectPool poolCards;
		public static OCore_ObjectPool poolHpAnim;

		public FENNOVO_Button btnExit; // не обязателен
		public FENNOVO_Button btnNextTurn;
		/// <summary>
		/// Four slots, one per field card index 0..3, matching the loop in InitButtons and the
		/// indices in UpdateSkillBtnState.
		/// </summary>
		public FENNOVO_Button[] btnSkill = new FENNOVO_Button[4];

		public GameObject objLeftGrad;
		public GameObject objRightGrad;
		public GameObject[] objAnchors = new GameObject[4];
		public GameObject[] objAnchorsTarget = new GameObject[4];
		public GameObject pool;
		public GameObject hpAnimPrefab;
		public Transform trDeckAnchor;
		public ChoosingAimPanel choosingComponent;

		private TweenScale TS_targetCardNumValue;

		public UI2DSprite sprAvatarPlayer;
		public UI2DSprite sprAvatarTarget;
		public UILabel labelHpPlayer;
		public UILabel labelMpPlayer;
		public UILabel labelHpTarget;
		public UILabel labelMpTarget;
		public GameObject objCardHolder;
		public GameObject objCardToMana;
		public Color colRedHp;
		public Color colGreenHp;
		public Sprite sprSkillFrameActive; 
		public Sprite sprSkillFrameDeactive; 
		public BattleHalp halper; 
		public GameObject objHalpArrow_1; 
		public GameObject objHalpArrow_2;

		/// <summary>
		/// Awake can run twice, once from Init and once from Unity on activation; this flag keeps
		/// button delegates from being added twice and the pools from being rebuilt.
		/// </summary>
		private bool isAwaked = false;

		private TweenPosition tpCardToMana;
		private TweenScale tsCardToMana;

		// Halp
		public static int halpState = -1;
		/// <summary>
		/// -1 means no tutorial is running; Init sets halpState to 0, and each UpdateHalpState call
		/// moves it one step up to 10.
		/// </summary>
		public static int halpStateTarget = -1;

		/// <summary>
		/// Stores the match type before the forward init, so InitNewBattle sees it.
		/// </summary>
		public static void Init (int type) {
			Memory.SMem_BattleTypes.match_type = type;
			Init (true);
		}

		public static void Init (bool isForward) {

			// Awake must come before ResetScene, because ResetScene returns items to poolCards,
			// which Awake creates.
			inst.Awake ();
			inst.ResetScene ();

			GameCore.inst.sceneSwitcher.SwitchScene (inst.GetComponent<UIPanel> (), isForward);
			// The gradients slide out only when entering forward.
			if (isForward) { // ничего не известно про задний ход, если он есть
				SCore_Tweens.PlayTweenForward (inst.objLeftGrad.GetComponent<TweenPosition> ());
				SCore_Tweens.PlayTweenForward (inst.objRightGrad.GetComponent<TweenPosition> ());
			}


			// halper
			if (Memory.SMem_Player.halp == 1) {
				halpState = 0; 
				HalpGirl.inst.SetDelay (0.5f);
				HalpGirl.inst.Init (1);
			}

			// The match counter is bumped and battle data set up before ActionsParser.StartGame,
			// so the parser starts on fresh state.
			Memory.SMem_Player.statMatches ++;
			Memory.SMem_BattleTypes.InitNewBattle ();

			ActionsParser.StartGame ();
		}

		/// <summary>
		/// Each call is one tutorial step: from 0 it goes to 1 and shows the card helper. Odd
		/// dialog steps follow, arrows show at 5 and 7 and hide at 6 and 8, 9 marks the next-turn
		/// button, and 10 ends the tutorial by resetting to -1 and setting halpStateTarget to 1. A
		/// call while at -1 only lands on 0, which matches no branch.
		/// </summary>
		public static void UpdateHalpState () {
			halpState ++ ;

			if (halpState == 1) {
				inst.halper.Init (1); // card
			} else if (halpState == 2) {
				HalpGirl.inst.SetDelay (0.15f);
				HalpGirl.inst.Init (2);
			} else if (halpState == 3) {
				// Step 3 builds a sample card (id 1000) under the helper and raises its depth to
				// 100 so it draws above the helper.
				GameObject objT = NGUITools.AddChild (inst.halper.objCard, PrefabCollection.Get ("CardList"));
				objT.name = "CARD_HALP";
				objT.GetComponent<CardListComponent> ().InitCard (1000, true, true);
				objT.GetComponent<CardListComponent> ().depth = 100;
				inst.halper.Init (3); // cardInfo
			} else if (halpState == 4) {
				HalpGirl.inst.SetDelay (0.15f);
				HalpGirl.inst.Init (3);
			} else if (halpState == 5) {
				STool_Objects.SetActive (inst.objHalpArrow_1, true);
			} else if (halpState == 6) {
				STool_Objects.SetActive (inst.objHalpArrow_1, false);
				HalpGirl.inst.SetDelay (0.15f);
				HalpGirl.inst.Init (4);
			} else if (halpState == 7) {
				STool_Objects.SetActive (inst.objHalpArrow_2, true);
			} else if (halpState == 8) {
				STool_Objects.SetActive (inst.objHalpArrow_2, false);
				HalpGirl.inst.SetDelay (0.15f);
				HalpGirl.inst.Init (5);
			} else if (halpState == 9) {
				FENNOVO_Button.SetHalpBtn (inst.btnNextTurn);
			} else if (halpState == 10) {
				halpState = -1;
				halpStateTarget = 1;
			}
		}

		/// <summary>
		/// Looked up on every access, not cached.
		/// </summary>
		public MyDeck deck {
			get {
				return gameObject.GetComponent<MyDeck> ();
			}
		}

		private void Awake () {
			if (isAwaked) {
				return;
			}
			isAwaked = true;

			InitButtons ();
			AwakeGradients ();

			// The pool holder is deactivated before both pools are built over it.
			pool.SetActive (false);
			poolCards = new OCore_ObjectPool (pool, PrefabCollection.Get ("Card"));
			poolHpAnim = new OCore_ObjectPool (pool, hpAnimPrefab);
		}
		/// <summary>
		/// While enabled, the queued battle actions advance once per frame.
		/// </summary>
		private void Update () {
			ActionsParser.UpdateActions();
		}

		/// <summary>
		/// Battle music plays while the screen is active, and main-menu music is restored when it
		/// goes inactive.
		/// </summary>
		private void OnEnable () {
			GCore_Audio.PlayBg (GCore_Audio.inst.bgBattle);
		}

		private void OnDisable () {
			GCore_Audio.PlayBg (GCore_Audio.inst.bgMain);
		}

		public static void ForceUpdateMp () {
			ActionsParser.UpdateManaAll ();
		}

		/// <summary>
		/// Each gradient tweens from its resting spot outward by its sprite height. For example,
		/// with height 200 at x 0, the left one goes to -200 and the right one to 200. The from
		/// points are read once, since Awake runs once.
		/// </summary>
		private void AwakeGradients () {

			objLeftGrad.SetActive (true);
			objRightGrad.SetActive (true);
			objLeftGrad.transform.parent.gameObject.SetActive (true);

			TweenPosition tp = objLeftGrad.GetComponent<TweenPosition> ();
			tp.from = objLeftGrad.transform.localPosition;
			tp.to = tp.from - Vector3.right * objLeftGrad.GetComponent<UI2DSprite> ().height;
			tp.SetFastParams (1, 0.5f, GCore_CurveCollection.inst.SemiWave);

			tp = objRightGrad.GetComponent<TweenPosition> ();
			tp.from = objRightGrad.transform.localPosition;
			tp.to = tp.from + Vector3.right * objRightGrad.GetComponent<UI2DSprite> ().height;
			tp.SetFastParams (1, 0.5f, GCore_CurveCollection.inst.SemiWave);
		}

		/// <summary>
		/// Returns the screen to a clean start: tutorial off, action queue and card pool emptied,
		/// deck reset, both avatars' win/lose tweens reset, aim panel closed. Skill buttons stay
		/// hidden until UpdateSkillBtnState shows them.
		/// </summary>
		private void ResetScene () {
			// halp
			halpState = -1;
			halpStateTarget = -1;
			STool_Objects.SetActive (halper.gameObject, false);
			STool_Objects.SetActive (objHalpArrow_1, false);
			STool_Objects.SetActive (objHalpArrow_2, false);
			btnNextTurn.SetActive (true);

			ActionsParser.Reset ();

			poolCards.ReturnAllItems ();

			deck.Reset ();

			PrepareWinLoseAnimation ();
			ResetWinLoseAnimation (true);
			ResetWinLoseAnimation (false);

			// all windows
			choosingComponent.gameObject.SetActive (false);


			// skill buttons
			for (int i=0; i<btnSkill.Length; i++) {
				STool_Objects.SetActive (btnSkill [i].gameObject, false);
			}
		}

		// отдельный метод - чтобы не срабатывали билды если не зашли в сцену
		private void InitButtons () {
			// end turn
			EventDelegate.Add (btnNextTurn.onClickEvents, delegate () {
				// While the tutorial runs, the button is ignored except at step 9. There it
				// advances to step 10, which ends the tutorial, and the normal turn logic below
				// still runs. At step 0 the check passes straight through.
				if (halpState > 0 && halpState != 9) {
					Debug.Log ("NEXT TURN CANCEL");
					return;
				} else if (halpState > 0){
					UpdateHalpState ();
				}

				// может нажимать только игрок
				if (Memory.SMem_Battle.turn % 2 == 1) {
					GCore_Audio.PlayFx (GCore_Audio.inst.battleFinishTurn);
					ActionsParser.listActions.Add ("T");
				} else {
					GCore_Audio.PlayFx (GCore_Audio.inst.fxError);
					UITooltips.ShowToolTip (FENNOVO_Localization.GetText("not_your_turn"));
					Debug.LogError ("Сейчас не Ваш ход");
				}

			});

			for (int i=0; i<4; i++) {
				// A for-loop variable is shared across iterations, so without this copy every
				// delegate would see the final value 4.
				int pos = i;
				EventDelegate.Add (btnSkill [pos].onClickEvents, delegate () {
					Debug.Log ("btnSkill " + pos);
					GCore_Audio.PlayFx (GCore_Audio.inst.fxClick);
					choosingComponent.InitPlayerSkill (pos, 9);
				});
			}
		}

		/// <summary>
		/// Goes back to the main menu with isForward false.
		/// </summary>
		private static void BackAction () {
			// back to main menu
			UIMainMenu.Init (false);
		}

		/// <summary>
		/// num must be 0..3 or the array index throws; the card is the first child of the player or
		/// target anchor.
		/// </summary>
		public CardComponent GetCardAtPos (int num, bool isPlayer) {
			if (isPlayer) {
				// An anchor with no children holds no card.
				if (objAnchors [num].transform.childCount == 0) {
					return null;
				}
				return objAnchors [num].transform.GetChild(0).GetComponent<CardComponent> ();
			} else {
				if (objAnchorsTarget [num].transform.childCount == 0) {
					return null;
				}
				return objAnchorsTarget [num].transform.GetChild(0).GetComponent<CardComponent> ();
			}
		}

		/// <summary>
		/// Shakes an avatar: the player's moves 30 down and the target's 30 up, shaped by
		/// DamageCurve. The start keeps only the current x, so y and z begin at 0. The cleared
		/// onFinished drops handlers left on this shared component, such as the WinLose call added
		/// by PlayWinLoseAnimation.
		/// </summary>
		public void PlayDamageAnimation (float animTimer, float delay, bool isPlayer) {
			TweenPosition tp = null;
			if (isPlayer) {
				tp = sprAvatarPlayer.transform.parent.gameObject.AddMissingComponent<TweenPosition> ();
			} else {
				tp = sprAvatarTarget.transform.parent.gameObject.AddMissingComponent<TweenPosition> ();
			}
			tp.onFinished.Clear();
			tp.from = Vector3.right * tp.transform.localPosition.x;
			tp.to = isPlayer ? tp.from + Vector3.up * -30 : tp.from + Vector3.up * 30;
			tp.animationCurve = GCore_CurveCollection.inst.DamageCurve;
			tp.delay = delay;
			tp.duration = animTimer;
			SCore_Tweens.PlayTweenForward (tp);
		}

		/// <summary>
		/// A negative value is a heal: green text "+N" and a delayed healing effect. A positive
		/// value is damage: red text shown negated, so 7 gives "-7" and -5 gives "+5". Zero shows
		/// red "0".
		/// </summary>
		public void PlayHpDamageAnimation (int value, GameObject anchor, float delay, Vector3 from, Vector3 to, string effect) {
			float animDuration = 1;
			GameObject objHP = poolHpAnim.InitObject (anchor);
			objHP.GetComponent<UIWidget> ().color = value < 0 ? colGreenHp : colRedHp;
			objHP.GetComponent<UIWidget> ().alpha = 0f;
			if (value < 0) {
				objHP.GetComponent<UILabel> ().text = "+" +(-value).ToString ();
				GameCore.listEvents.Add(new GameCore.DelaySystem(delay, 
					new EventDelegate(delegate () {
						GCore_Effects.InitEffect (GCore_Effects.dEffects[GCore_Effects.effectType.Healing], anchor, 555);
					})));
			} else {
				objHP.GetComponent<UILabel> ().text = (-value).ToString ();
			}
			objHP.transform.localPosition = from;
			TweenAlpha ta = objHP.GetComponent<TweenAlpha> ();
			ta.from = 0;
			ta.to = 1;
			ta.duration = animDuration;
			ta.delay = delay;
			SCore_Tweens.PlayTweenForward (ta);
			TweenScale ts = objHP.GetComponent<TweenScale> ();
			ts.from = Vector3.one * 0.75f;
			ts.to = Vector3.one * 1.25f;
			ts.duration = animDuration;
			ts.delay = delay;
			SCore_Tweens.PlayTweenForward (ts);
			TweenPosition tp = objHP.GetComponent<TweenPosition> ();
			tp.from = from;
			tp.to = to;
			tp.duration = animDuration;
			tp.delay = delay;
			SCore_Tweens.PlayTweenForward (tp);

			// The return handler is added only on the first use of a pooled object, so reuse does
			// not stack handlers that return it to the pool twice.
			if (ta.onFinished.Count == 0) {
				EventDelegate.Add (ta.onFinished, delegate () {
					poolHpAnim.ReturnItem (objHP);
				});
			}

			// Hit effects play only for damage; delays above 0.2 go through GameCore's delayed
			// event list, and shorter ones play at once, ignoring the delay.
			if (effect != null && value > 0) {
				if (delay > 0.2f) {
					GameCore.listEvents.Add(new GameCore.DelaySystem(delay, 
						new EventDelegate(delegate () {
							GCore_Effects.InitEffect (effect, anchor, 555);
						})));
				} else {
					GCore_Effects.InitEffect (effect, anchor, 555);
				}
			}
		}

		/// <summary>
		/// A win fades and grows the target avatar, and a loss does the same to the player's. A
		/// still 1.5 s position tween then serves as a timer that calls WinLose. The loser's hp
		/// label is forced to "0".
		/// </summary>
		public void PlayWinLoseAnimation (bool isWin) {
			float howAnimTook = 1.5f;
			// opacity
			TweenAlpha ta = null;
			if (isWin) {
				ta = sprAvatarTarget.transform.parent.gameObject.AddMissingComponent<TweenAlpha> ();
			} else {
				ta = sprAvatarPlayer.transform.parent.gameObject.AddMissingComponent<TweenAlpha> ();
			}
			ta.from = 1;
			ta.to = 0;
			ta.duration = 0.25f;
			ta.onFinished.Clear();
			SCore_Tweens.PlayTweenForward (ta);
			// scale
			TweenScale ts = null;
			if (isWin) {
				ts = sprAvatarTarget.transform.parent.gameObject.AddMissingComponent<TweenScale> ();
			} else {
				ts = sprAvatarPlayer.transform.parent.gameObject.AddMissingComponent<TweenScale> ();
			}
			ts.from = Vector3.one;
			ts.to = Vector3.one * 1.5f;
			ts.duration = 0.25f;
			SCore_Tweens.PlayTweenForward (ts);

			// dummy
			TweenPosition tp = null;
			if (isWin) {
				tp = sprAvatarTarget.transform.parent.gameObject.AddMissingComponent<TweenPosition> ();
			} else {
				tp = sprAvatarPlayer.transform.parent.gameObject.AddMissingComponent<TweenPosition> ();
			}
			// from and to are the same point, so nothing moves; only the duration matters.
			tp.to = tp.from = tp.transform.localPosition;
			tp.duration = howAnimTook;
			tp.onFinished.Clear();
			EventDelegate.Add (tp.onFinished, delegate () {
				WinLose (isWin);
			});
			SCore_Tweens.PlayTweenForward (tp);

			// fx.
			GCore_Audio.PlayFx (GCore_Audio.inst.battleExplodePlayer);

			if (isWin) {
				labelHpTarget.text = "0";
			} else {
				labelHpPlayer.text = "0";
			}
		}

		/// <summary>
		/// The tweens are built on the first call and reused, so their from/to positions are those
		/// at that first call. Mana is refreshed only when the position tween ends at factor 1,
		/// i.e. on a forward finish.
		/// </summary>
		public void PlayCardToManaAnim () {
			if (tpCardToMana == null) {
				tpCardToMana = objCardToMana.AddMissingComponent<TweenPosition> ();
				tpCardToMana.from = objCardHolder.transform.localPosition;
				tpCardToMana.to = labelMpTarget.transform.localPosition;
				tpCardToMana.animationCurve = GCore_CurveCollection.inst.SemiWave;
				tpCardToMana.duration = 0.75f;
				EventDelegate.Add (tpCardToMana.onFinished, delegate () {
					if (tpCardToMana.tweenFactor == 1) {
						ActionsParser.UpdateManaAll ();
					}
				});

				tsCardToMana = objCardToMana.AddMissingComponent<TweenScale> ();
				tsCardToMana.from = Vector3.one;
				tsCardToMana.to = Vector3.one * 1.75f;
				tsCardToMana.animationCurve = GCore_CurveCollection.inst.Wave;
				tsCardToMana.duration = 0.75f;
			}

			STool_Objects.SetActive (objCardToMana, true);
			SCore_Tweens.PlayTweenForward (tpCardToMana);
			SCore_Tweens.PlayTweenForward (tsCardToMana);
		}

		/// <summary>
		/// The pulse tween for the target's card-count widget is built on first access, found by
		/// child path under the target hp label's parent.
		/// </summary>
		public TweenScale TS_targetCardNum {
			get {
				if (TS_targetCardNumValue == null) {
					TS_targetCardNumValue = labelHpTarget.transform.parent.FindChild ("CardsHolder/Cards").gameObject.AddMissingComponent<TweenScale> ();
					TS_targetCardNumValue.from = Vector3.one;
					TS_targetCardNumValue.to = Vector3.one * 1.5f;
					TS_targetCardNumValue.animationCurve = GCore_CurveCollection.inst.Wave;
					TS_targetCardNumValue.duration = 0.25f;
				}
				return TS_targetCardNumValue;
			}
		}

		/// <summary>
		/// Sets the alpha (1 to 0) and scale (1 to 2) endpoints on the chosen avatar, clears the
		/// alpha finish handlers, and passes both tweens to SCore_Tweens.ResetTween.
		/// </summary>
		public void ResetWinLoseAnimation (bool isTarget) {
			TweenAlpha ta = null;
			if (isTarget) {
				ta = sprAvatarTarget.transform.parent.gameObject.AddMissingComponent<TweenAlpha> ();
			} else {
				ta = sprAvatarPlayer.transform.parent.gameObject.AddMissingComponent<TweenAlpha> ();
			}
			ta.from = 1;
			ta.to = 0;
			ta.onFinished.Clear();
			SCore_Tweens.ResetTween (ta);
			TweenScale ts = null;
			if (isTarget) {
				ts = sprAvatarTarget.transform.parent.gameObject.AddMissingComponent<TweenScale> ();
			} else {
				ts = sprAvatarPlayer.transform.parent.gameObject.AddMissingComponent<TweenScale> ();
			}
			ts.from = Vector3.one;
			ts.to = Vector3.one * 2;
			SCore_Tweens.ResetTween (ts);
		}

		// Action -> WIN
		public void ForceWin () {
		}

		/// <summary>
		/// Only a real win counts toward quest 2; both outcomes call InitReward.
		/// </summary>
		private void WinLose (bool isWin) {
			Debug.Log ("EXIT");
			if (isWin) {
				// only win, not force
				SMem_Quests.IncrementQuest (2, 1);
			}
			Memory.SMem_Player.InitReward (isWin, true);
		}

		/// <summary>
		/// AddMissingComponent creates the avatar tweens if absent, and they are disabled so they
		/// do not run until played.
		/// </summary>
		private void PrepareWinLoseAnimation () {
			sprAvatarTarget.transform.parent.gameObject.AddMissingComponent<TweenAlpha> ().enabled = false;
			sprAvatarPlayer.transform.parent.gameObject.AddMissingComponent<TweenAlpha> ().enabled = false;
			sprAvatarTarget.transform.parent.gameObject.AddMissingComponent<TweenScale> ().enabled = false;
			sprAvatarPlayer.transform.parent.gameObject.AddMissingComponent<TweenScale> ().enabled = false;


		}

		/// <summary>
		/// Called with no argument, it refreshes all four slots by recursing. A slot shows only
		/// when its field card id is 0 or more, and actionStat above 1 picks the active frame. The
		/// icon index is CST - 1 and the price is skillCost[CST], so CST 2 uses sprAbilities[1] and
		/// skillCost[2].
		/// </summary>
		public static void UpdateSkillBtnState (int btnNum = -1) {
			int id = -1;
			int actionStat = 0;
			if (btnNum < 0) {
				UpdateSkillBtnState (0);
				UpdateSkillBtnState (1);
				UpdateSkillBtnState (2);
				UpdateSkillBtnState (3);
			} 
			else {
				id = Memory.SMem_Battle.player.field.cards [btnNum].id;
				actionStat = Memory.SMem_Battle.player.field.cards [btnNum].actionStat;
				STool_Objects.SetActive (inst.btnSkill[btnNum].gameObject, id >= 0);
				if (id >= 0) {
					inst.btnSkill [btnNum].transform.FindChild ("Skill_btn").GetComponent<UI2DSprite> ().sprite2D = actionStat > 1 ? inst.sprSkillFrameActive : inst.sprSkillFrameDeactive; 
					inst.btnSkill [btnNum].transform.FindChild ("Skill_btn/bg").GetComponent<UI2DSprite> ().sprite2D = actionStat > 1 ? inst.sprSkillFrameActive : inst.sprSkillFrameDeactive;
					inst.btnSkill [btnNum].transform.FindChild ("Skill_btn/ico").GetComponent<UI2DSprite> ().sprite2D = SpriteCollection.inst.sprAbilities [(int)Core.Consts.SConst_Cards.cardsList[id].CST - 1];
					inst.btnSkill [btnNum].transform.FindChild ("Skill_btn/price").GetComponent<UILabel> ().text = Core.Consts.SConst_Cards.skillCost [Core.Consts.SConst_Cards.cardsList[id].CST].ToString ();
				}
			}
		}
	}

}
