/*
 * Shows an animated popup with a card's picture, stats, talent and skill, plus change, upgrade and
 * reforge buttons chosen by the caller's type code. InitInfo stores its arguments in lastValues
 * and plays fade, scale and move tweens from the given position. It also fills the labels and
 * sizes the button column. HideInfo reverses the tweens, and a finish handler added once hides the
 * popup. The upgrade button opens a second panel, built by InitUpgradeScene, that lists resource
 * costs and stat gains; a successful SMem_Player.UpgradeCard then runs a timed star, sound and
 * label animation while GameCore.isBlocked is set.
 */
using UnityEngine;
using Locals;
using Memory;
using Tools;
using Core.Consts;
using Core.Global;
using System.Collections.Generic;

namespace UI
{
    public class UICardInformation : MonoBehaviour
    {
        /// <summary>
        /// Index into SConst_Cards.cardsList of the card last shown; ShowTalantInfo and
        /// ShowSkillInfo read its CAT and CST from there.
        /// </summary>
        private int cardInfoId = -1;
        public static Vector3 posRemember;

        private static UICardInformation instValue;
        /// <summary>
        /// Seconds left until Update next calls Resources.UnloadUnusedAssets; it is reset to 10
        /// after each unload.
        /// </summary>
        private float unloadTimer = 10f;
        
        public GameObject anchor;
        public GameObject blocker;
                
        public UI2DSprite Ico;
        public UILabel cardName;
        public UILabel cardLevel;
        
        public UILabel labelCost;
        public UILabel labelHealth;
        public UILabel labelAttack;
        
        public UI2DSprite sprTalantBtn;
        public UI2DSprite sprAbilityBtn;

        public UILabel descrTalantBtn;
        public UILabel descrAbilityBtn;

        public GameObject objBtnChange;
        public GameObject objBtnUpgrade;
        public GameObject objBtnReforge;

        public GameObject objIcoIndicator;

        public FENNOVO_WindowOpenClose windowAbility;
        public UI2DSprite sprAbilityIco;
        public UILabel sprAbilityDescr;

        [Header("Функционал улучшения карт")]
        public UIPanel pnlNull;
        public UIPanel pnlUpgrade;

        public UILabel lblResGems;
        public UILabel lblResGold;
        public UILabel lblResOrbs;
        public UILabel lblLevel;
        public UILabel lblStr;
        public UILabel lblHlth;        
        public UILabel lblCostGems;
        public UILabel lblCostGold;
        public UILabel lblCostOrbs;
                
        public FENNOVO_Button btnUpgradeClose;
        public FENNOVO_Button btnUpgradeBackClose;
        public FENNOVO_Button btnUpgradeUpgrade;
        bool isUpgradeInited = false;
        
        [Header("Анимация улучшения карт")]
        public List<UITweener> TA_upgradeAnim;
        public GameObject objUpgradeAnchor;
        public GameObject pool;
        /// <summary>
        /// Static, so every instance shares it; Awake creates a new pool each time it runs.
        /// </summary>
        public static OCore_ObjectPool poolStars;

        private static float animTimer = 0.2f;
        
        public static FENNOVO_SceneSwitcher switcher
        {
            get
            {
                return inst.GetComponent<FENNOVO_SceneSwitcher> ();
            }
        }

        /// <summary>
        /// Found by scene path on first use and then cached; the object must exist at that exact
        /// path.
        /// </summary>
        public static UICardInformation inst 
		{
			get 
			{
				if (instValue == null) 
				{
                    instValue = GameObject.Find("/UI Root/Camera/CardInformation").GetComponent<UICardInformation>();
				}
				return instValue;
			}
		}

        /// <summary>
        /// Deck slot that the upgrade button passes to SMem_Player.UpgradeCard. InitInfo only
        /// resets it to -1 for types other than 1, and the button refuses to upgrade while it is
        /// negative.
        /// </summary>
        public static int lastDeckPos = -1;
        /// <summary>
        /// Arguments of the last InitInfo call. InitInfoLast, ChangeCard, ReforgeCard,
        /// ConfirmReforge and the upgrade panel all reuse them, and PlayUpgradeAnim raises lvl so
        /// later reads see the new level.
        /// </summary>
        public static InitInfoClass lastValues = new InitInfoClass();
        public class InitInfoClass
        {
            public Vector3 pos;
            public int id;
            public int lvl;
            public SConst_Cards.CardInfo inf;
            public int type;
            public int deckId;

            public void SetInitInfoClass (Vector3 posV, int idV, int lvlV, SConst_Cards.CardInfo infV, int typeV, int deckIdV)
            {
                pos = posV;
                id = idV;
                lvl = lvlV;
                inf = infV;
                type = typeV;
                deckId = deckIdV;
            }
        }
        
        public void InitInfoLast ()
        {
            InitInfo(lastValues.pos, lastValues.id, lastValues.lvl, lastValues.inf, 
            lastValues.type, lastValues.deckId);
        }

        public void InitInfo (Vector3 pos, int id, int lvl, SConst_Cards.CardInfo inf, int type, int deckId = -1)
        {
            STool_Objects.SetActive (gameObject, true);
            if (type != 1)
                lastDeckPos = -1;
            
            lastValues.SetInitInfoClass (pos, id, lvl, inf, type, deckId); 
            
            anchor.SetActive (true);
            blocker.SetActive (true);      

            // AddMissingComponent reuses the three tweens across calls; each opening fades the
            // card in and grows it while moving it from pos to the centre, over animTimer (0.2 s).
            TweenAlpha TA = anchor.AddMissingComponent<TweenAlpha>();
            TA.from = 0f;
            TA.to = 1f;
            TA.duration = animTimer;

            TA.animationCurve = GCore_CurveCollection.inst.SemiWave;
            SCore_Tweens.PlayTweenForward(TA);

            TweenScale TS = anchor.AddMissingComponent<TweenScale>();
            TS.from = Vector3.zero;
            TS.to = Vector3.one;
            TS.duration = animTimer;

            TS.animationCurve = GCore_CurveCollection.inst.OverSemiWave;
            SCore_Tweens.PlayTweenForward(TS);

            TweenPosition TT = anchor.AddMissingComponent<TweenPosition>();
            TT.from = pos;
            TT.to = Vector3.zero;
            TT.duration = animTimer;

            TT.animationCurve = GCore_CurveCollection.inst.SemiWave;
            SCore_Tweens.PlayTweenForward(TT);

            // Added only once because the tween component persists between calls. The handler
            // hides the popup only when the tween ends at alpha 0, which is the reverse run
            // started by HideInfo.
            if (TA.onFinished.Count == 0)
            {
                EventDelegate.Add(TA.onFinished, delegate() 
                {
                    if (TA.value <= 0f)
                    {
                        anchor.SetActive (false);
                        blocker.SetActive (false);
                        // Clearing the sprite lets the periodic unload in Update free it.
                        Ico.sprite2D = null;
                    }
                });
            }

            cardInfoId = id;
            
            inf.LoadBigSprite(Ico);

            cardName.text = inf.cardName;
            labelCost.text = inf.cost.ToString ();
            cardLevel.text = SConst_Cards.GetLvlText (lvl);
            labelHealth.text = inf.getHealth (lvl).ToString ();
            labelAttack.text = inf.getAttack (lvl).ToString ();
            
            // The CAT value minus one indexes the sprite array, so a value of 1 uses element 0;
            // the unshifted value builds the localization key.
            sprTalantBtn.sprite2D = SpriteCollection.inst.sprTalants [(int)SConst_Cards.cardsList [cardInfoId].CAT - 1];
            descrTalantBtn.text = LocalizationCore.GetValue ("talant_name_" + ((int)(SConst_Cards.cardsList [cardInfoId].CAT)).ToString());

            sprAbilityBtn.sprite2D = SpriteCollection.inst.sprAbilities [(int)SConst_Cards.cardsList [cardInfoId].CST - 1];
            descrAbilityBtn.text = LocalizationCore.GetValue ("skill_name_" + ((int)(SConst_Cards.cardsList [cardInfoId].CST)).ToString());

            // Any positive type shows the change button, the upgrade button needs type 1 below
            // SConst_Main.maxLvl, and reforge needs type 2.
            STool_Objects.SetActive(objBtnChange, type > 0);
            STool_Objects.SetActive(objBtnUpgrade, type == 1 && lvl < SConst_Main.maxLvl);
            STool_Objects.SetActive(objBtnReforge, type == 2);
            // The container's top anchor starts at 155 and grows by 100 per visible button. Type 1
            // below max level shows two buttons, giving 355, while type 0 stays at 155.
            int delta = 155;

            if (objBtnChange.activeSelf)
                delta += 100;

            if (objBtnUpgrade.activeSelf)
                delta += 100;

            if (objBtnReforge.activeSelf)
                delta += 100;

            // The first label under the change button reads Replace for type 1 and Add_to_deck for
            // any other type.
            objBtnChange.transform.GetChild(0).GetChild(0).GetComponent<UILabel>().text = type == 1 ? 
                FENNOVO_Localization.GetText("Replace").ToUpper() : FENNOVO_Localization.GetText("Add_to_deck").ToUpper();
            objBtnChange.transform.parent.GetComponent<UIWidget> ().topAnchor.absolute = delta;
            objBtnChange.transform.parent.GetComponent<UIWidget> ().ResetAndUpdateAnchors ();

            // HalpGirl's dialog 6 sets halp to 3; at that value, both upgrade buttons are marked
            // through SetHalpBtn.
            if (SMem_Player.halp == 3)
            {
                FENNOVO_Button.SetHalpBtn(objBtnUpgrade.GetComponent<FENNOVO_Button>());
                FENNOVO_Button.SetHalpBtn(btnUpgradeUpgrade);
            }

            objIcoIndicator.SetActive(false);
        }

        public void HideInfo ()
        {
            TweenAlpha TA = anchor.AddMissingComponent<TweenAlpha>();
            
            // Reverses only from a fully opened state, so a hide requested during the opening
            // animation does nothing; the TweenAlpha finish handler then deactivates the popup.
            if (TA.value >= 1f)
            {            
                SCore_Tweens.PlayTweenReverse(TA);

                TweenScale TS = anchor.AddMissingComponent<TweenScale>();
                SCore_Tweens.PlayTweenReverse(TS);

                TweenPosition TT = anchor.AddMissingComponent<TweenPosition>();
                SCore_Tweens.PlayTweenReverse(TT);
            }

            // The upgrade button moves halp from 3 to 4; at 4, closing the popup marks the
            // header's back button.
            if (SMem_Player.halp == 4)
            {
                FENNOVO_Button.SetHalpBtn(UIMainMenu.inst.header.btnBack);
            }
        }

        void Awake()
        {
            anchor.SetActive (false);
            blocker.SetActive (false);
            anchor.GetComponent<UIWidget>().width = GameCore.ScreenWidth; 

            // The upgrade tweens start reset with their objects active, so PlayUpgradeAnim can
            // simply play them forward.
            for (int i = 0; i < TA_upgradeAnim.Count; i++)
            {
                SCore_Tweens.ResetTween(TA_upgradeAnim[i]);
                TA_upgradeAnim[i].gameObject.SetActive(true);
            }

            poolStars = new OCore_ObjectPool(pool, PrefabCollection.Get("Star"));
        }

        void Update ()
        {
            // Counts down by frame time. At 60 frames per second, an unload runs about every 600
            // frames, and any overshoot below zero is dropped on reset.
            if (unloadTimer <= 0f)
            {
                unloadTimer = 10f;
                Resources.UnloadUnusedAssets ();
                Debug.Log ("Unused sprites unloaded");
            }
            else
                unloadTimer -= Time.deltaTime;
        }

        public void ShowTalantInfo()
        {
            GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);

            int id = (int)SConst_Cards.cardsList[cardInfoId].CAT;
            sprAbilityIco.sprite2D = SpriteCollection.inst.sprTalants[id - 1];

            string descr = LocalizationCore.GetValue("talant_name_" + id.ToString());
            descr += "\n\n";
            descr += LocalizationCore.GetValue("talant_description_" + ((int)(SConst_Cards.cardsList[cardInfoId].CAT)).ToString());

            // Talents 6 and 10 also append the shared shout and fire effect texts.
            if (id == 6)
                descr += GetEffectDescription("shout");
            else if (id == 10)
                descr += GetEffectDescription("fire");

            sprAbilityDescr.text = descr;
            
            windowAbility.ShowWindow();
        }

        public void ShowSkillInfo()
        {
            GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);

            int id = (int)SConst_Cards.cardsList[cardInfoId].CST;
            sprAbilityIco.sprite2D = SpriteCollection.inst.sprAbilities[id - 1];

            string descr = LocalizationCore.GetValue("skill_name_" + id.ToString());
            descr += "\n\n";
            // The cost is looked up by the CST value itself, while the sprite above uses that
            // value minus one.
            descr += LocalizationCore.GetValue("skill_cost") + ": " + SConst_Cards.skillCost[SConst_Cards.cardsList[cardInfoId].CST].ToString();
            descr += "\n\n";
            descr += LocalizationCore.GetValue("skill_description_" + ((int)(SConst_Cards.cardsList[cardInfoId].CST)).ToString());

            // Skill 3 appends paralize, 6 shout, 7 and 8 fire, and 12 and 13 defend; other skills
            // get no effect text.
            if (id == 3)
                descr += GetEffectDescription("paralize");
            else if (id == 6)
                descr += GetEffectDescription("shout");
            else if (id == 7 || id == 8)
                descr += GetEffectDescription("fire");
            else if (id == 12 || id == 13)
                descr += GetEffectDescription("defend");

            sprAbilityDescr.text = descr;
            
            windowAbility.ShowWindow();
        }

        /// <summary>
        /// Puts bracketed parts on their own lines: "Burns [3] turns" becomes "Burns\n[3]\nturns".
        /// The result starts with a blank line so callers can append it straight after a
        /// description.
        /// </summary>
        public string GetEffectDescription (string key)
        {
            string temp = LocalizationCore.GetValue ("effect_description_" + key);
            temp = temp.Replace (" [", "\n[");
            temp = temp.Replace ("] ", "]\n");
            return "\n\n" + temp;
        }

        public void ChangeCard () 
        {
            GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);
            
            // Outside deck mode, the card must pass CardListComponent.CanSwitchCardId, or the
            // click does nothing.
            if (!UIMainMenu_CardsDeck.isDeck && !CardListComponent.CanSwitchCardId (lastValues.id))
                return;
            
            // Saves where the popup opened from before the card chooser takes over.
            posRemember = lastValues.pos;
            Debug.Log ("Change Card");
            UIMainMenu.inst.panelCardsDeck.ChooseCard (true);
            HideInfo ();
        }

        public void UpgradeCard () 
        {
            GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);

            Debug.Log("Upgrade Card");
            InitUpgradeScene();
        }

        public void ReforgeCard () 
        {
            GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);

            Debug.LogError("DECK ID = " + lastValues.deckId.ToString());
            
            // The default deckId of -1 opens no dialog.
            if (lastValues.deckId >= 0)
                UITooltips.inst.ShowDialogReforge(lastValues.deckId);
        }

        /// <summary>
        /// Reforges the slot saved in lastValues.deckId, then rebuilds the deck panel, closes the
        /// popup and refreshes the header.
        /// </summary>
        public void ConfirmReforge()
        {
            GCore_Audio.PlayFx(GCore_Audio.inst.cardDistort);
            
            SMem_Player.ReforgeCard(lastValues.deckId);
            UIMainMenu.inst.panelCardsDeck.Reinit ();
            HideInfo();
            UIMainMenu.inst.header.UpdateHeader();
        }

        void InitUpgradeScene()
        {
            // A card already at max level gets a tooltip instead of the upgrade panel.
            if (lastValues.lvl == SConst_Main.maxLvl)
            {
                UITooltips.ShowToolTip(FENNOVO_Localization.GetText("Card_info_max_lvl"));
                return;
            }

            // The isUpgradeInited guard attaches the handlers on the first upgrade only, so
            // repeated openings don't stack them; InitScene makes pnlNull the starting scene.
            if (!isUpgradeInited)
            {
                isUpgradeInited = true;
                
                switcher.InitScene(pnlNull);

                EventDelegate.Add(btnUpgradeClose.onClickEvents, delegate () 
                {             
                Debug.Log("Back");

                    GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);
                    
                    SwitchToNull(false);
                });

                EventDelegate.Add(btnUpgradeBackClose.onClickEvents, delegate () 
                {             
                    Debug.Log("Back");
                    GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);

                    SwitchToNull(false);
                });

                EventDelegate.Add(btnUpgradeUpgrade.onClickEvents, delegate () 
                {             
                    Debug.Log("Back");   

                    // halp moves from 3 to 4 on any press, before the slot and resource checks.
                    if (SMem_Player.halp == 3)
                    {
                            SMem_Player.halp = 4;
                    }

                    if (lastDeckPos < 0)
                    {
                        Debug.LogError("Wrong Num");
                        return;
                    }
                    else
                    {
                        // When UpgradeCard returns false, the panel stays open and nothing
                        // animates.
                        if (SMem_Player.UpgradeCard(lastDeckPos) == false)
                        {
                            return;
                        }
                        else
                        {
                            GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);

                            PlayUpgradeAnim();
                            // Switching forward to pnlNull closes the upgrade panel while the
                            // animation plays on the card.
                            SwitchToNull(true);
                        }
                    }                     
                });
            }

            lblResGems.text = SMem_Player.gems_l.ToString ();
            lblResGold.text = SMem_Player.val_l.ToString ();
            lblResOrbs.text = SMem_Player.orbs_l.ToString ();

            // x is gems, y is gold and z is orbs; each cost group is shown only when its amount is
            // above zero.
            VectorInt3 res = SConst_Main.resNeedToUpgrade (lastValues.id, lastValues.lvl);

            lblCostGems.text = res.x.ToString ();
            STool_Objects.SetActive (lblCostGems.transform.parent, res.x > 0);

            lblCostGold.text = res.y.ToString ();
            STool_Objects.SetActive (lblCostGold.transform.parent, res.y > 0);

            lblCostOrbs.text = res.z.ToString ();
            STool_Objects.SetActive (lblCostOrbs.transform.parent, res.z > 0);

            // When orbs are needed, gold and orbs sit side by side at -80 and +80. Otherwise, gems
            // and gold are both centred, relying on at most one of them being shown.
            if (res.z > 0)
            {
                lblCostGold.transform.parent.localPosition = Vector3.right * (-1f) * 80;
                lblCostOrbs.transform.parent.localPosition = Vector3.right * 80;
            }
            else
            {
                lblCostGems.transform.parent.localPosition = Vector3.zero;
                lblCostGold.transform.parent.localPosition = Vector3.zero;
            }


            // Previews the next level and the gain in each stat: attack 12 now and 15 at the next
            // level shows "+3".
            lblLevel.text = SConst_Cards.GetLvlText (lastValues.lvl + 1);
            lblStr.text = FENNOVO_Localization.GetText ("Strength") + ": " + "+" +
            (lastValues.inf.getAttack (lastValues.lvl + 1) - lastValues.inf.getAttack (lastValues.lvl)).ToString ();
            lblHlth.text = FENNOVO_Localization.GetText ("Health") + ": " + "+" +
            (lastValues.inf.getHealth (lastValues.lvl + 1) - lastValues.inf.getHealth (lastValues.lvl)).ToString ();
            
            SwitchToUpgrade (true);
            
            if (SMem_Player.halp == 3)
            {
                FENNOVO_Button.SetHalpBtn(btnUpgradeUpgrade);
            }
        }

        public void SwitchToNull (bool isForward)
        {
            switcher.SwitchScene(pnlNull, isForward);
        }
        
        void SwitchToUpgrade (bool isForward)
        {
            switcher.SwitchScene(pnlUpgrade, isForward);
        }

        void PlayUpgradeAnim ()
        {
            UIMainMenu.inst.panelCardsDeck.Reinit();

            // Stays true until PlayUpgradeAnimFinished runs four seconds later.
            GameCore.isBlocked = true;

            for (int i = 0; i < TA_upgradeAnim.Count; i ++)
            {
                SCore_Tweens.PlayTweenForward(TA_upgradeAnim[i]);
            }

            // Raised before the stars and label callbacks, so they show the new level; it also
            // keeps InitInfoLast in step with the upgraded card.
            lastValues.lvl += 1;

            // One star per new level plus four: upgrading to level 3 spawns 7 stars.
            for (int i = 0; i < 4 + lastValues.lvl; i ++)
            {
                poolStars.InitObject(objUpgradeAnchor).GetComponent<StarAnimation>().Play();
            }

            // Sounds run on GameCore's delay list: the upgrade sound at 1.15 s, then three blinks
            // at 1.25, 1.35 and 1.45 s.
            GameCore.listEvents.Add(new GameCore.DelaySystem(1.25f, new EventDelegate(delegate() {
                GCore_Audio.PlayFx(GCore_Audio.inst.cardUpgradeBlink);
            })));
            
            GameCore.listEvents.Add(new GameCore.DelaySystem(1.35f, new EventDelegate(delegate() {
                GCore_Audio.PlayFx(GCore_Audio.inst.cardUpgradeBlink);
            })));
            
            GameCore.listEvents.Add(new GameCore.DelaySystem(1.45f, new EventDelegate(delegate() {
                GCore_Audio.PlayFx(GCore_Audio.inst.cardUpgradeBlink);
            })));
            
            GameCore.listEvents.Add(new GameCore.DelaySystem(1.15f, new EventDelegate(delegate() {
                GCore_Audio.PlayFx(GCore_Audio.inst.cardUpgrade);
            })));

            // Invoke finds these methods by name, so the strings must match the method names
            // exactly; the level label updates first, then health and attack, then the finish.
            Invoke ("PlayUpgradeAnimLabels", 2.5f);
            Invoke ("PlayUpgradeAnimLabels_2", 3.0f);
            Invoke ("PlayUpgradeAnimFinished", 4.0f);
        }

        void PlayUpgradeAnimLabels ()
        {
            PlayUpgradeAnimLabels_L (cardLevel, SConst_Cards.GetLvlText(lastValues.lvl));
        }

        void PlayUpgradeAnimLabels_2 ()
        {
            PlayUpgradeAnimLabels_L (labelHealth, lastValues.inf.getHealth(lastValues.lvl).ToString());
            PlayUpgradeAnimLabels_L (labelAttack, lastValues.inf.getAttack(lastValues.lvl).ToString());
        }

        void PlayUpgradeAnimFinished ()
        {
            GameCore.isBlocked = false;
            // Returns every star to the pool; at halp 4 the indicator is shown once the animation
            // ends.
            poolStars.ReturnAllItems();

            if (SMem_Player.halp == 4)
                objIcoIndicator.SetActive(true);
        }

        void PlayUpgradeAnimLabels_L (UILabel obj, string newVal, float additionalDelay = 0f)
        {
            // The tweens are built once per label, detected by whether a TweenScale exists; later
            // calls only set the delay and replay them.
            if (obj.GetComponent<TweenScale>() == null)
            {
                TweenScale TS = obj.gameObject.AddMissingComponent<TweenScale>();
                TS.from = Vector3.one;
                TS.to = Vector3.one * 1.5f;

                TweenColor TC = obj.gameObject.AddMissingComponent<TweenColor>();
                TC.from = Color.white;
                TC.to = Color.green;

                // Each pulse lasts 1 s, scaling from 1 to 1.5 and tinting from white to green
                // along the Wave curve.
                TS.duration = TC.duration = 1f;

                TS.animationCurve = TC.animationCurve = GCore_CurveCollection.inst.Wave;
            }

            obj.GetComponent<TweenColor>().delay = obj.GetComponent<TweenScale>().delay = additionalDelay;
            SCore_Tweens.PlayTweenForward(obj.GetComponent<TweenColor>());            
            SCore_Tweens.PlayTweenForward(obj.GetComponent<TweenScale>());

            // The new value appears at once, while the pulse plays over it.
            obj.text = newVal;
        }
    }
}
