/*
 * Runs the post-match reward screen. A caller first calls Init to hide every section and switch to
 * this panel, then one Play method stacks a title, reward lines and the pick-up button downward,
 * giving each a later reveal delay than the last. heightNow and vTimer carry the running offset
 * and delay through InitRewardLine. The final TweenPosition slides trMainAnchor up by half the
 * stack height, so the finished stack ends up centred. The pick-up button chains follow-up screens
 * through the static isNewLevel and oneCardId before routing back to a menu by match type.
 */
using UnityEngine;

namespace UI
{
    public class UIReward : MonoBehaviour
    {

        static UIReward instValue;
        /// <summary>
        /// Captured by Init from SMem_BattleTypes; the pick-up handler routes on it.
        /// </summary>
        static int matchType;

        /// <summary>
        /// When true at pick-up time, the level-up screen is shown next. Init resets it to false,
        /// so one redisplay consumes it.
        /// </summary>
        public static bool isNewLevel;

        public FENNOVO_Button btnPickUp;

        public GameObject objStartPack;
        public GameObject objPremium;
        public GameObject objStartPackDescr;
        public GameObject objLevelUpAvatar;
        public GameObject objLevelUpNum;

        public GameObject objCardPack;
        public GameObject objCardOne;

        /// <summary>
        /// Index into SConst_Cards.cardsList for a single-card reward; -1 means none.
        /// </summary>
        public static int oneCardId = -1;

        /// <summary>
        /// The six slots of the pack view (2 rows × 3), filled by PrepareCardPack(1). The L array
        /// holds the card-list child inside each slot.
        /// </summary>
        GameObject[] objCardPack_Cards = new GameObject[6];
        GameObject[] objCardPack_CardsL = new GameObject[6];

        public static Core.Global.OCore_ObjectPool poolRewardLine;

        public GameObject objPool;
        public GameObject objRewardLinePrefab;

        public Sprite sprRibbonWin;
        public Sprite sprRibbonLose;

        public GameObject objTitle;

        public Transform trMainAnchor;

        /// <summary>
        /// vTimerStep is the extra reveal delay for each reward line and for the button.
        /// vTimerStart is the delay for each larger block and also the slide tween's start delay.
        /// </summary>
        float vTimerStep = 0.3f;
        float vTimerStart = 0.5f;

        #region Awake

        bool isAwaked;

        /// <summary>
        /// Looked up lazily by scene path, so static callers work before this object's Awake has
        /// run.
        /// </summary>
        public static UIReward inst
        {
            get
            {
                if (instValue == null)
                {
                    instValue = GameObject.Find("/UI Root/Camera/Scenes/Reward").GetComponent<UIReward>();
                }
                return instValue;
            }
        }

        /// <summary>
        /// Must run before any Play method. Hiding every section means only what the next Play call
        /// reveals will show. Resetting the anchor and stopping its tween keeps the previous slide
        /// from carrying over.
        /// </summary>
        public static void Init(bool isForward)
        {
            matchType = Memory.SMem_BattleTypes.match_type;
            inst.Awake();
            isNewLevel = false;

            STool_Objects.SetActive(inst.objTitle, false);
            STool_Objects.SetActive(inst.objStartPack, false);
            STool_Objects.SetActive(inst.objPremium, false);
            STool_Objects.SetActive(inst.objStartPackDescr, false);
            STool_Objects.SetActive(inst.objLevelUpAvatar, false);
            STool_Objects.SetActive(inst.objLevelUpNum, false);
            STool_Objects.SetActive(inst.objCardPack, false);
            STool_Objects.SetActive(inst.objCardOne, false);

            GameCore.inst.sceneSwitcher.SwitchScene(inst.GetComponent<UIPanel>(), isForward);

            inst.trMainAnchor.localPosition = Vector3.zero;
            inst.trMainAnchor.GetComponent<TweenPosition>().enabled = false;
        }

        /// <summary>
        /// The isAwaked flag makes this run once, whether Unity or Init calls it first. A second
        /// run would register the button handlers twice and build the six card slots again.
        /// </summary>
        void Awake()
        {
            if (isAwaked)
            {
                return;
            }

            isAwaked = true;

            InitButtons();
            PrepareCardPack(1);

            poolRewardLine = new Core.Global.OCore_ObjectPool(objPool, objRewardLinePrefab);
        }

        /// <summary>
        /// The pick-up handler also calls this directly before rebuilding the screen, so old lines
        /// are never left under the new ones.
        /// </summary>
        void OnDisable()
        {
            poolRewardLine.ReturnAllItems();
        }
        #endregion

        public void PlayStartPack()
        {
            Core.Global.GCore_Audio.PlayFx(Core.Global.GCore_Audio.inst.fxRewardWin);

            // Fixed layout rather than a stack: only the delays of 0.3, 0.6 and 1.5 s order the
            // reveals.
            btnPickUp.transform.localPosition = Vector2.up * -365;

            FENNOVO_Enable.onActive(objStartPack, 0.3f);
            FENNOVO_Enable.onActive(objStartPackDescr, 0.6f, false);

            btnPickUp.GetComponent<FENNOVO_Parallax>().anchor = Vector3.down * 350;
            FENNOVO_Enable.onActive(btnPickUp.gameObject, 1.5f, false);
        }

        public void PlayCardOne()
        {
            Core.Global.GCore_Audio.PlayFx(Core.Global.GCore_Audio.inst.fxRewardWin);

            btnPickUp.transform.localPosition = Vector2.up * -365;
            // Reuses the card view made by an earlier call. Only the first call instantiates it,
            // at double scale and with its collider off.
            Transform trCard = objCardOne.transform.FindChild("Anchor/CardAnchor/Card");

            if (trCard == null)
            {
                trCard = NGUITools.AddChild(objCardOne.transform.FindChild("Anchor/CardAnchor").gameObject, PrefabCollection.Get("CardList")).transform;
                trCard.transform.localScale = Vector3.one * 2;
                trCard.GetComponent<BoxCollider2D>().enabled = false;
            }

            trCard.gameObject.name = "Card";
            trCard.GetComponent<CardListComponent>().LoadViewById(oneCardId);

            objCardOne.transform.FindChild("Anchor/DescriptionLabel").GetComponent<UILabel>().text =
                Core.Consts.SConst_Cards.cardsList[oneCardId].cardName;

            FENNOVO_Enable.onActive(objCardOne, 0.3f);

            btnPickUp.GetComponent<FENNOVO_Parallax>().anchor = Vector3.down * 350;
            FENNOVO_Enable.onActive(btnPickUp.gameObject, 1, false);

            // Consumed here so the pick-up handler does not show the same card again.
            oneCardId = -1;
        }

        public void PlayMainRewards(string title, bool isWin, int gold, int gems, int exp, int valor, int orbs, bool checkPremium = false)
        {
            if (isWin)
            {
                Core.Global.GCore_Audio.PlayFx(Core.Global.GCore_Audio.inst.fxRewardWin);
            }
            else
            {
                Core.Global.GCore_Audio.PlayFx(Core.Global.GCore_Audio.inst.fxRewardLose);
            }


            // heightNow is the running downward offset of the stack and vTimer the running reveal
            // delay; both go by ref into InitRewardLine.
            float heightNow = 0;
            float vTimer = 0;

            objTitle.GetComponent<UI2DSprite>().sprite2D = isWin ? sprRibbonWin : sprRibbonLose;


            objTitle.transform.FindChild("Title").GetComponent<UILabel>().text = title;

            objTitle.GetComponent<FENNOVO_Parallax>().anchor = Vector3.zero;
            vTimer += vTimerStart;
            heightNow += 100;
            FENNOVO_Enable.onActive(objTitle, vTimer, false);


            // Inserts the premium banner below the title and doubles gems, exp and valor before
            // their lines are built; gold and orbs stay unchanged. The banner's anchor sits at the
            // current offset rather than at a slot centre.
            if (checkPremium)
            {
                objPremium.GetComponent<FENNOVO_Parallax>().anchor = Vector3.down * heightNow;
                vTimer += vTimerStart;
                heightNow += 80;
                FENNOVO_Enable.onActive(objPremium, vTimer, false);

                gems *= 2;
                exp *= 2;
                valor *= 2;
            }

            // Example with gold and gems set, the rest zero and no premium. The title leaves timer
            // 0.5 and height 100. The gold line is centred 175 down, giving timer 0.8 and height
            // 250. The gems line is centred 325 down, giving timer 1.1 and height 400. Zero lines
            // add nothing.
            InitRewardLine(gold, Core.Global.SpriteCollection.inst.sprRewardGold, 150, ref vTimer, ref heightNow);
            InitRewardLine(gems, Core.Global.SpriteCollection.inst.sprRewardGems, 150, ref vTimer, ref heightNow);
            InitRewardLine(exp, Core.Global.SpriteCollection.inst.sprRewardExp, 150, ref vTimer, ref heightNow);
            InitRewardLine(valor, Core.Global.SpriteCollection.inst.sprRewardValor, 150, ref vTimer, ref heightNow);
            InitRewardLine(orbs, Core.Global.SpriteCollection.inst.sprRewardOrbs, 150, ref vTimer, ref heightNow);

            float v = 230;

            // Continuing the example: the button is centred 515 down, with timer 1.4 and height
            // 515. The tween then lifts the anchor 257.5 over 1.0 s after a 0.5 s delay.
            btnPickUp.GetComponent<FENNOVO_Parallax>().anchor = Vector3.down * (heightNow + v * 0.5f);
            vTimer += vTimerStep;
            heightNow += v * 0.5f;
            FENNOVO_Enable.onActive(btnPickUp.gameObject, vTimer, false);




            var tw = trMainAnchor.GetComponent<TweenPosition>();

            tw.from = Vector3.zero;
            tw.to = Vector3.up * heightNow * 0.5f;
            tw.delay = vTimerStart;
            // The slide runs from the first reveal delay to 0.1 s past the last, so it finishes
            // just after the final element appears.
            tw.duration = vTimer - vTimerStart + 0.1f;

            Core.Global.SCore_Tweens.PlayTweenForward(tw);

        }

        public void PlayLevelUp()
        {
            Core.Global.GCore_Audio.PlayFx(Core.Global.GCore_Audio.inst.fxRewardWin);

            float heightNow = 0;
            float vTimer = 0;

            int lvlVal = Memory.SMem_Player.lvl_l;

            objTitle.GetComponent<UI2DSprite>().sprite2D = sprRibbonWin;
            objTitle.transform.FindChild("Title").GetComponent<UILabel>().text = "Новый уровень!";

            objTitle.GetComponent<FENNOVO_Parallax>().anchor = Vector3.zero;
            vTimer += vTimerStart;
            heightNow += 100;
            FENNOVO_Enable.onActive(objTitle, vTimer, false);


            float v = 200;
            objLevelUpAvatar.GetComponent<FENNOVO_Parallax>().anchor = Vector3.down * (heightNow + v * 0.5f);
            // avatar_l must be a valid index into sprAvatars.
            objLevelUpAvatar.transform.FindChild("AvatarFrame/Avatar").GetComponent<UI2DSprite>().sprite2D = Core.Global.SpriteCollection.inst.sprAvatars[Memory.SMem_Player.avatar_l];
            vTimer += vTimerStart;
            heightNow += v;
            FENNOVO_Enable.onActive(objLevelUpAvatar, vTimer);

            float v2 = 230;
            objLevelUpNum.GetComponent<FENNOVO_Parallax>().anchor = Vector3.down * (heightNow + v2 * 0.5f);
            objLevelUpNum.transform.FindChild("Ico/L").GetComponent<UILabel>().text = lvlVal.ToString();
            vTimer += vTimerStart;
            heightNow += v2;
            FENNOVO_Enable.onActive(objLevelUpNum, vTimer);

            // Fixed level-up rewards: a line of 5 with the heart sprite and a line of
            // SConst_Main.goldByLbl with the gold sprite.
            InitRewardLine(5, Core.Global.SpriteCollection.inst.sprRewardHeart,
                            150, ref vTimer, ref heightNow);
            InitRewardLine(Core.Consts.SConst_Main.goldByLbl,
                            Core.Global.SpriteCollection.inst.sprRewardGold,
                            150, ref vTimer, ref heightNow);


            float v3 = 230;

            btnPickUp.GetComponent<FENNOVO_Parallax>().anchor = Vector3.down * (heightNow + v3 * 0.5f);
            vTimer += vTimerStep;
            heightNow += v3 * 0.5f;
            FENNOVO_Enable.onActive(btnPickUp.gameObject, vTimer, false);



            var tw = trMainAnchor.GetComponent<TweenPosition>();

            tw.from = Vector3.zero;
            tw.to = Vector3.up * heightNow * 0.5f;
            tw.delay = vTimerStart;
            tw.duration = vTimer - vTimerStart + 0.1f;

            Core.Global.SCore_Tweens.PlayTweenForward(tw);

        }

        public void PlayCardPack(string title, string descr, int cardPackId)
        {
            Core.Global.GCore_Audio.PlayFx(Core.Global.GCore_Audio.inst.fxRewardWin);

            float heightNow = 0;
            float vTimer = 0;

            // Resets the six slots' tweens and loads this pack's cards, leaving the slots hidden
            // until a click opens the pack.
            PrepareCardPack(2);


            objTitle.GetComponent<UI2DSprite>().sprite2D = sprRibbonWin;
            objTitle.transform.FindChild("Title").GetComponent<UILabel>().text = title;

            objTitle.GetComponent<FENNOVO_Parallax>().anchor = Vector3.zero;
            vTimer += vTimerStart;
            heightNow += 100;
            FENNOVO_Enable.onActive(objTitle, vTimer, false);


            float v = 600;

            objCardPack.GetComponent<FENNOVO_Parallax>().anchor = Vector3.down * (heightNow + v * 0.5f);
            // cardPackId is 1-based: id 1 selects sprCardPacks[0].
            objCardPack.transform.FindChild("Anchor/Ico").GetComponent<UI2DSprite>().sprite2D = Core.Global.SpriteCollection.inst.sprCardPacks[cardPackId - 1];
            objCardPack.transform.FindChild("L").GetComponent<UILabel>().text = descr;
            vTimer += vTimerStart;
            heightNow += v;
            FENNOVO_Enable.onActive(objCardPack, vTimer, true);


            float v2 = 230;

            btnPickUp.GetComponent<FENNOVO_Parallax>().anchor = Vector3.down * (heightNow + v2 * 0.5f);
            // vTimer still grows by one step so the slide duration matches the other screens.
            // PrepareCardPack(3) reveals the button again 2 s after the pack opens.
            vTimer += vTimerStep;
            heightNow += v2 * 0.5f;
            FENNOVO_Enable.onActive(btnPickUp.gameObject, -1, false);




            var tw = trMainAnchor.GetComponent<TweenPosition>();

            tw.from = Vector3.zero;
            tw.to = Vector3.up * heightNow * 0.5f;
            tw.delay = vTimerStart;
            tw.duration = vTimer - vTimerStart + 0.1f;

            Core.Global.SCore_Tweens.PlayTweenForward(tw);

        }

        /// <summary>
        /// Adds a pooled row only when val is positive, so zero or negative rewards take neither
        /// space nor delay. The row is centred v/2 below the current offset, then timer grows by
        /// vTimerStep and height by v.
        /// </summary>
        void InitRewardLine(int val, Sprite spr, float v, ref float timer, ref float height)
        {
            if (val > 0)
            {
                GameObject line = poolRewardLine.InitObject(trMainAnchor.gameObject);

                line.transform.FindChild("Ico").GetComponent<UI2DSprite>().sprite2D = spr;
                line.transform.FindChild("Val").GetComponent<UILabel>().text = "+" + val.ToString();

                // Refreshes the label so its width matches the new text before that width sets the
                // icon offset.
                line.transform.FindChild("Val").GetComponent<UILabel>().UpdateNGUIText();

                // Values under 1000 get a fixed icon offset of 80. From 1000 up, the icon moves
                // left by half the label's width.
                if (val < 1000)
                {
                    line.transform.FindChild("Ico").localPosition = Vector3.left * 80;
                }
                else
                {
                    line.transform.FindChild("Ico").localPosition = Vector3.left * line.transform.FindChild("Val").GetComponent<UILabel>().width / 2;
                }

                line.GetComponent<FENNOVO_Parallax>().anchor = Vector3.down * (height + v * 0.5f);
                timer += vTimerStep;
                height += v;
                FENNOVO_Enable.onActive(line, timer);
            }
        }

        #region Buttons

        void InitButtons()
        {
            // Order matters: a pending level-up comes first, then a pending single card. Only when
            // neither is pending does the handler leave the screen by match type.
            EventDelegate.Add(btnPickUp.onClickEvents, () =>
            {
                // Init overwrites matchType from SMem_BattleTypes. The value is saved here and
                // restored after each chained screen, so the final routing still uses the original
                // match.
                int mt = matchType;
                Core.Global.GCore_Audio.PlayFx(Core.Global.GCore_Audio.inst.fxGold);
                Debug.Log("Picked Up");

                if (isNewLevel)
                {
                    // Returns the current lines to the pool before Init and PlayLevelUp rebuild
                    // the screen in place.
                    OnDisable();
                    Init(true);
                    PlayLevelUp();
                    matchType = mt;
                }
                else
                if (oneCardId >= 0)
                {
                    OnDisable();
                    Init(true);
                    PlayCardOne();
                    matchType = mt;
                }
                else
                if (matchType < 2)
                {
                    if (Memory.SMem_Player.halp == 1)
                    {
                        Memory.SMem_Player.halp = 2;
                        Debug.LogError("HALP = 2");
                    }
                    UIMainMenu.Init(true);
                }
                else
                    if (matchType == 2)
                    UIMainMenu.Init(true, UIMainMenu.inst.panelBattleChallenge.GetComponent<UIPanel>());
                else
                    if (matchType == 3)
                    {
                        UIMainMenu.Init(true, UIMainMenu.inst.panelBattleStory.GetComponent<UIPanel>());
                        UIMainMenu_Battle_Story.Init(true);
                    }

                // Runs after every pick-up, including those that chain to another reward screen.
                Memory.SMem_Player.ReforgeFromReposes();
            });


            EventDelegate.Add(objCardPack.GetComponent<FENNOVO_Click>().onClick, () =>
            {
                Core.Global.GCore_Audio.PlayFx(Core.Global.GCore_Audio.inst.fxGold);

                // Opens the pack only once its fade-in has reached full alpha, so clicks during
                // the reveal do nothing.
                if (objCardPack.transform.FindChild("Anchor").GetComponent<TweenAlpha>().value == 1)
                {
                    Debug.Log("Picked Up");

                    PrepareCardPack(3);
                }
            });
        }

        /// <summary>
        /// Stage 1 builds the slots once from Awake, stage 2 resets them for a new pack and stage 3
        /// opens the pack; other values do nothing. Stages 2 and 3 read the slot arrays, so stage 1
        /// must have run first.
        /// </summary>
        void PrepareCardPack(int stage)
        {
            switch (stage)
            {
                case 1:
                    GameObject objCard = objCardPack.transform.FindChild("Card").gameObject;

                    for (int i = 0; i < 2; i++)
                    {
                        for (int j = 0; j < 3; j++)
                        {
                            GameObject objc = NGUITools.AddChild(objCardPack, objCard);
                            GameObject objcl = NGUITools.AddChild(objc, PrefabCollection.inst.transform.FindChild("CardList").gameObject);

                            objcl.transform.localPosition = Vector3.zero;
                            objcl.GetComponent<CardListComponent>().depth = 300;
                            objcl.GetComponent<BoxCollider2D>().enabled = false;


                            objc.transform.localScale = Vector3.zero;
                            objc.GetComponent<UIWidget>().alpha = 0;

                            // Grid: x is (j-1)*200, giving -200, 0 and 200. y is -(i-0.5)*280,
                            // putting row 0 at +140 and row 1 at -140.
                            objc.transform.localPosition = Vector3.right * (j - 1) * 200 - Vector3.up * (i - 0.5f) * 280;
                            // Staggered reveal: slot k = i*3+j waits 0.5 + 0.2·k s, from 0.5 s for
                            // slot 0 to 1.5 s for slot 5. Stage 3 reuses this delay to time each
                            // card's sound.
                            objc.GetComponent<TweenScale>().delay = objc.GetComponent<TweenAlpha>().delay = 0.5f + (i * 3 + j) * 0.2f;

                            objc.name = (i * 3 + j).ToString();

                            objCardPack_Cards[i * 3 + j] = objc;
                            objCardPack_CardsL[i * 3 + j] = objcl;
                        }
                    }
                    break;

                case 2:
                    for (int i = 0; i < 2; i++)
                    {
                        for (int j = 0; j < 3; j++)
                        {
                            Core.Global.SCore_Tweens.ResetTween(objCardPack_Cards[i * 3 + j].GetComponent<TweenScale>());
                            Core.Global.SCore_Tweens.ResetTween(objCardPack_Cards[i * 3 + j].GetComponent<TweenAlpha>());

                            // intCardIds needs at least six entries; slot k shows intCardIds[k].
                            objCardPack_CardsL[i * 3 + j].GetComponent<CardListComponent>().LoadViewById(Memory.SMem_Player.intCardIds[i * 3 + j]);
                        }
                    }

                    Core.Global.SCore_Tweens.ResetTween(objCardPack.transform.FindChild("Anchor").GetComponent<TweenAlpha>());
                    Core.Global.SCore_Tweens.ResetTween(objCardPack.transform.FindChild("Anchor").GetComponent<TweenScale>());
                    Core.Global.SCore_Tweens.ResetTween(objCardPack.transform.FindChild("Light").GetComponent<TweenAlpha>());
                    break;

                case 3:
                    objCardPack.transform.FindChild("L").GetComponent<UILabel>().text = string.Empty;

                    for (int i = 0; i < 2; i++)
                    {
                        for (int j = 0; j < 3; j++)
                        {
                            Core.Global.SCore_Tweens.PlayTweenForward(objCardPack_Cards[i * 3 + j].GetComponent<TweenScale>());
                            Core.Global.SCore_Tweens.PlayTweenForward(objCardPack_Cards[i * 3 + j].GetComponent<TweenAlpha>());

                            // Queues the add sound 0.1 s after each card's scale delay, so the six
                            // sounds follow the staggered reveal.
                            GameCore.listEvents.Add(new GameCore.DelaySystem(objCardPack_Cards[i * 3 + j].GetComponent<TweenScale>().delay + 0.1f,
                                new EventDelegate(() =>
                                {
                                    Core.Global.GCore_Audio.PlayFx(Core.Global.GCore_Audio.inst.fxRewardAdd);
                                })));
                        }
                    }

                    Core.Global.SCore_Tweens.PlayTweenForward(objCardPack.transform.FindChild("Anchor").GetComponent<TweenAlpha>());
                    Core.Global.SCore_Tweens.PlayTweenForward(objCardPack.transform.FindChild("Anchor").GetComponent<TweenScale>());
                    Core.Global.SCore_Tweens.PlayTweenForward(objCardPack.transform.FindChild("Light").GetComponent<TweenAlpha>());

                    // Brings the pick-up button back 2 s after the pack opens.
                    FENNOVO_Enable.onActive(btnPickUp.gameObject, 2, false);
                    break;



                default:
                    break;
            }
        }

        #endregion
    }
}

/// <summary>
/// Holds a static list of instances and a static largest-width value, both shared by every
/// instance.
/// </summary>
public class UIReward_Positioner : MonoBehaviour
{
    public static System.Collections.Generic.List<UIReward_Positioner> items =
        new System.Collections.Generic.List<UIReward_Positioner>();

    static float maxWidthVal = 0;
    /// <summary>
    /// Write-only: each set keeps the larger of the stored and new values, so setting 120 then 90
    /// leaves 120.
    /// </summary>
    public static float maxWidth
    {
        set
        {
            if (value > maxWidthVal)
            {
                maxWidthVal = value;
            }
        }
    }

    void Update()
    {
    }
}
