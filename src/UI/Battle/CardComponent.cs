/*
 * Drives one battle card's on-screen view. It fills labels and sprites from card stats, resolves
 * drag-and-drop onto one of four field anchors or a delete box, and runs NGUI tweens for playing,
 * attacking, taking damage, being destroyed and swapping places. It also shows status-effect dot
 * markers decoded from a decimal-packed integer and fades a dark overlay every frame. isInDeck is
 * shared state: Update mirrors it into the drag component each frame, so a card leaves drag
 * control as soon as it is moved to the field. Most members read cardId, which stays -1 (and
 * cardInfo null) until InitCard has run.
 */
using System;
using Core.Consts;
using Core.Global;
using Memory;
using Tools;
using UnityEngine;
using System.Collections.Generic;

namespace UI.Battle
{
    public class CardComponent : MonoBehaviour
    {
        /// <summary>
        /// Radius in local units within which a dropped card counts as over a target; CheckDistance
        /// uses it for both the field anchors and the delete box.
        /// </summary>
        private const float maxDistance = 80f;

        public UI2DSprite Ico;
        public UI2DSprite cardOverlay;
        public UILabel labelLevel;
        public UILabel labelCost;
        public UILabel labelAttack;
        public UILabel labelHealth;
        public UI2DSprite sprLevelIndicator;
        public UI2DSprite sprTalant;
        public UI2DSprite sprAbility;
        /// <summary>
        /// -1 means no card is assigned yet, and cardInfo then returns null.
        /// </summary>
        [NonSerialized] public int cardId = -1;
        [NonSerialized] public int cardLvl = -1;
        /// <summary>
        /// Set by OnDragStart and cleared by OnDragEnd; Update also reads it to pull back a card
        /// that leaves the deck while being dragged.
        /// </summary>
        [NonSerialized] public bool isDragged = false;
        /// <summary>
        /// Update copies this into UIDragDropItem.enabled every frame, so only cards in the deck
        /// can be dragged.
        /// </summary>
        [NonSerialized] public bool isInDeck = false;
        [NonSerialized] public int deckPos = -1;
        public GameObject ef_fire;
        public GameObject ef_paralize;
        public GameObject ef_shut;
        public GameObject ef_shield;
        public GameObject ef_power;
        public FENNOVO_RelocatePosition ef_positive_line;
        /// <summary>
        /// Overwritten by every UpdateEffect call, so it only ever holds the relocator of the last
        /// effect processed.
        /// </summary>
        FENNOVO_RelocatePosition relocator;

        public UI2DSprite sprDark;
        /// <summary>
        /// While true, UpdateDark pushes sprDark's alpha toward 0.65 instead of 0. OnEnable and
        /// OnDisable clear it.
        /// </summary>
        public bool isDarkDisabled = false;

        public SConst_Cards.CardInfo cardInfo { get { return cardId < 0 ? null : SConst_Cards.cardsList[cardId]; } }

        /// <summary>
        /// Linear search for this GameObject in the deck's card list. It yields -1 once the card
        /// has been removed from the list, for example after it is placed on the field, and
        /// otherwise shifts whenever earlier cards are removed.
        /// </summary>
        public int deckId
        {
            get
            {
                for (int count = 0; count < UIBattle.inst.deck.listOfCards.Count; count++)
                {
                    if (UIBattle.inst.deck.listOfCards[count] == this.gameObject)
                    {
                        return count;
                    }
                }
                return -1;
            }
        }

        /// <summary>
        /// Stores id and level first, because cardInfo is derived from cardId and is dereferenced
        /// right after; stats.id must therefore be a valid index into cardsList. With isDeck true,
        /// attack and health come from the card table at this level; otherwise they come from the
        /// live stats ap and hp.
        /// </summary>
        public void InitCard(SMem_Battle.CardStats stats, bool isDeck)
        {
            cardId = stats.id;
            cardLvl = stats.lvl;

            cardInfo.LoadSmallSprite(Ico);
            labelLevel.text = stats.lvl.ToString();
            labelCost.text = cardInfo.cost.ToString();

            if (isDeck)
            {
                labelAttack.text = SConst_Cards.cardsList[cardId].getAttack(cardLvl).ToString();
                labelHealth.text = SConst_Cards.cardsList[cardId].getHealth(cardLvl).ToString();
            }
            else
            {
                labelAttack.text = stats.ap.ToString();
                labelHealth.text = stats.hp.ToString();

                // Field cards whose CAT is anything other than FastStart start with the dark
                // overlay fading in.
                if (SConst_Cards.cardsList[cardId].CAT != SConst_Cards.CardAbilityType.FastStart)
                    isDarkDisabled = true;
            }

            // The -1 turns CAT and CST into zero-based indexes, so an enum value of 0 would fall
            // out of range of the sprite collections.
            sprTalant.sprite2D = SpriteCollection.inst.sprTalants[(int)SConst_Cards.cardsList[cardId].CAT - 1];
            sprAbility.sprite2D = SpriteCollection.inst.sprAbilities[(int)SConst_Cards.cardsList[cardId].CST - 1];

            InitLevelRaritry(sprLevelIndicator, cardLvl, cardId);
        }

        /// <summary>
        /// Static so other views can reuse it. sprLvl needs child objects named "0" to "4" that
        /// carry UI2DSprite, and a parent with a UI2DSprite that receives the rarity frame.
        /// </summary>
        public static void InitLevelRaritry(UI2DSprite sprLvl, int lvl, int id)
        {
            // Lvl
            if (lvl <= 10)
            {
                sprLvl.sprite2D = null;
                // For levels up to 10, each of the five dots takes indicator[1] if its index is
                // below lvl-5, else indicator[0] if below lvl, else no sprite. For lvl 7, dots 0
                // and 1 get indicator[1] and dots 2 to 4 get indicator[0]. For lvl 3, dots 0 to 2
                // get indicator[0] and dots 3 and 4 stay empty.
                for (int count = 0; count < 5; count++)
                {
                    int isFilled = count < lvl ? 1 : 0;
                    int currentFilled = count < lvl - 5 ? 1 : 0;
                    sprLvl.transform.FindChild(count.ToString()).gameObject.SetActive(true);
                    sprLvl.transform.FindChild(count.ToString()).GetComponent<UI2DSprite>().sprite2D = currentFilled != 0 ? SpriteCollection.inst.sprCardLevelIndicator[1] : isFilled != 0 ? SpriteCollection.inst.sprCardLevelIndicator[0] : null;
                }
            }
            else
            {
                // Above 10 the dots are hidden and one sprite is used instead: 11 selects
                // indicator[2], 12 selects indicator[3], and any higher level selects
                // indicator[4].
                foreach (Transform dot in sprLvl.transform)
                {
                    dot.gameObject.SetActive(false);
                }

                if (lvl == 11)
                    sprLvl.sprite2D = SpriteCollection.inst.sprCardLevelIndicator[2];
                else if (lvl == 12)
                    sprLvl.sprite2D = SpriteCollection.inst.sprCardLevelIndicator[3];
                else
                    sprLvl.sprite2D = SpriteCollection.inst.sprCardLevelIndicator[4];
            }

            // Counts how many of the thresholds cardRarity[1] to cardRarity[3] the id reaches,
            // giving a frame index from 0 to 3. Index 0 of cardRarity is never consulted. An id
            // that reaches [1] and [2] but not [3] yields frame 2.
            int rarity = 0;
            for (int i = 1; i < 4; i++)
            {
                bool isCurrentRarity = id >= SConst_Cards.cardRarity[i];
                if (isCurrentRarity)
                    rarity++;
            }
            sprLvl.transform.parent.GetComponent<UI2DSprite>().sprite2D = SpriteCollection.inst.sprCardRarityFrame[rarity];
        }

        /// <summary>
        /// Adds the card's own and its parent's local positions, which puts the card in its
        /// grandparent's space, then applies a strict less-than test against the target point.
        /// </summary>
        bool CheckDistance(Vector3 anch, float dist)
        {
            Vector3 localPos = this.transform.localPosition + this.transform.parent.localPosition;

            if (Vector3.Distance(localPos, anch) < dist)
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Holds the computed base, not the assigned value, so the getter returns 300+5*value. A
        /// repeat assignment of the same value matches the stored base and skips the widget
        /// updates.
        /// </summary>
        private int depthValue = -1;
        public int depth
        {
            get
            {
                return depthValue;
            }
            set
            {
                // Example: depth = 3 gives base 315. The card's own widget gets 316, a direct
                // child named "Ico" (matched case-insensitively) gets 315, and other widget
                // children get 317. The step of 5 keeps different cards' bands from overlapping,
                // and only direct children are changed.
                int newDepth = 300 + value * 5;
                if (depthValue != newDepth)
                {
                    depthValue = newDepth;
                    GetComponent<UIWidget>().depth = depthValue + 1;

                    foreach (Transform child in transform)
                    {
                        if (child.GetComponent<UIWidget>() != null)
                        {
                            if (string.Compare(child.gameObject.name, "Ico", true) == 0)
                                child.GetComponent<UIWidget>().depth = depthValue;
                            else
                                child.GetComponent<UIWidget>().depth = depthValue + 2;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds up local positions along the parent chain until it reaches UIBattle's object,
        /// giving a position in UIBattle space. The walk stops after ten ancestors even if that
        /// object has not been reached.
        /// </summary>
        public void ShowInfo()
        {
            var parent = transform.parent;
            Vector3 result = transform.localPosition;

            for (int count = 0; count < 10; count++) // Hard limit to 10 parents.
            {
                if (parent.gameObject == UIBattle.inst.gameObject)
                    break;

                result += parent.localPosition;
                parent = parent.parent;
            }
            UICardInformation.inst.InitInfo(result, cardId, cardLvl, cardInfo, 0, -1);
        }

        /// <summary>
        /// NGUI drag message. It is ignored when the drag component is disabled, which Update does
        /// for cards not in the deck. Depth 3 lifts the dragged card above the other cards.
        /// </summary>
        void OnDragStart()
        {
            if (!GetComponent<UIDragDropItem>().enabled) return;
            GCore_Audio.PlayFx(GCore_Audio.inst.battleCardStartDrag);
            isDragged = true;
            depth = 3;
        }

        /// <summary>
        /// Tries the four field anchors in order, then the delete box; if neither accepts the card,
        /// it plays the return sound and sends the card back to the deck.
        /// </summary>
        void OnDragEnd()
        {
            if (!GetComponent<UIDragDropItem>().enabled) return;
            if (isDragged)
            {
                isDragged = false;

                #region Check possible cards fields to drop.
                for (int cardFieldDropPos = 0; cardFieldDropPos < 4; cardFieldDropPos++)
                {
                    // Each anchor's local position is shifted up by 500 before the distance test
                    // against the card's summed position.
                    if (CheckDistance(UIBattle.inst.objAnchors[cardFieldDropPos].transform.localPosition + Vector3.up * 500, maxDistance))
                    {
                        // While halpState is nonzero, only state 7 permits a field drop; in any
                        // other state the card is sent back silently.
                        if (UIBattle.halpState > 0 && UIBattle.halpState != 7)
                        {
                            UIBattle.inst.deck.PlayCardReturn(this.gameObject);
                            return;
                        }
                        // deckId must be read here, before the card is removed from listOfCards
                        // below; after removal the lookup would return -1. After reparenting, the
                        // card is re-initialised from the field slot's stats, so its labels switch
                        // to live ap and hp.
                        if (SMem_Battle.player.TryActivateCard(this.deckId, cardFieldDropPos))
                        {
                            isInDeck = false;
                            depth = 0;
                            UIBattle.inst.deck.listOfCards.Remove(this.gameObject);
                            transform.parent = UIBattle.inst.objAnchors[cardFieldDropPos].transform;
                            transform.localPosition = Vector3.zero;

                            UIBattle.inst.deck.PlayRefactor();
                            InitCard(SMem_Battle.player.field.cards[cardFieldDropPos], false);
                            ActionsParser.UpdateManaAll();

                            if (UIBattle.halpState > 0) UIBattle.UpdateHalpState();

                            GCore_Audio.PlayFx(GCore_Audio.inst.battleCardField);

                            // Quest counter 6 advances once for each successful field play.
                            SMem_Quests.IncrementQuest(6, 1);

                            return;
                        }
                    }
                }
                #endregion

                #region Check box fields to drop
                // BOX DELETE
                if (CheckDistance(Vector3.right * -240 + Vector3.up * 250, maxDistance))
                {
                    if (UIBattle.halpState > 0 && UIBattle.halpState != 5)
                    {
                        UIBattle.inst.deck.PlayCardReturn(this.gameObject);
                        return;
                    }
                    if (SMem_Battle.player.deck.RemoveFromDeck(deckId, true))
                    {
                        // A successful removal adds one to the player's mp, and UpdateManaAll then
                        // refreshes the mana display.
                        SMem_Battle.player.mp++;
                        UIBattle.inst.deck.PlayCardAnimation_Delete(this.gameObject, true);
                        UIBattle.inst.deck.PlayRefactor();
                        ActionsParser.UpdateManaAll();

                        if (UIBattle.halpState > 0) UIBattle.UpdateHalpState();

                        GCore_Audio.PlayFx(GCore_Audio.inst.battleCardDelete);

                        // Quest counter 7 advances once for each successful deletion.
                        SMem_Quests.IncrementQuest(7, 1);

                        return;
                    }
                }
                #endregion

                GCore_Audio.PlayFx(GCore_Audio.inst.battleCardReturn);
                UIBattle.inst.deck.PlayCardReturn(this.gameObject);
            }
        }

        /// <summary>
        /// Clears the dark overlay, all tweens and the effect markers, so an instance that is shown
        /// again starts from a neutral look.
        /// </summary>
        void OnDisable()
        {
            isDarkDisabled = false;
            sprDark.alpha = 0f;
            STool_Tweens.DeactivateAllTweens(this.gameObject);
            ResetAllEffects();
        }

        void Update()
        {
            UpdateDark();
            // Lock drag if in field.

            GetComponent<UIDragDropItem>().enabled = isInDeck;

            // If the card left the deck while a drag was in progress, interaction is turned off
            // and the card is sent back to the container.
            if (!isInDeck && isDragged) // Return to container
            {
                GetComponent<UIDragDropItem>().interactable = false;
                UIBattle.inst.deck.PlayCardReturn(this.gameObject);
            }
        }

        #region Animations

        /// <summary>
        /// Fades in, pulses scale toward 1.5 on the Wave curve, and flies from the card holder to
        /// the anchor, all over twice animTimer. The start offset is the holder's position plus its
        /// parent's, minus the card's parent position plus its grandparent's, so the tween starts
        /// where the holder appears.
        /// </summary>
        public void PlayTargetInitAnimation(float animTimer)
        {
            #region PlayInitAnimation

            TweenAlpha tweenAlpha2 = NGUITools.AddMissingComponent<TweenAlpha>(this.gameObject);
            tweenAlpha2.from = 0f;
            tweenAlpha2.to = 1f;
            tweenAlpha2.duration = animTimer * 2f;
            tweenAlpha2.delay = 0f;
            tweenAlpha2.animationCurve = GCore_CurveCollection.inst.SemiWave;
            tweenAlpha2.onFinished.Clear();
            SCore_Tweens.PlayTweenForward(tweenAlpha2);

            TweenScale tweenScale = NGUITools.AddMissingComponent<TweenScale>(this.gameObject);
            tweenScale.from = Vector3.one;
            tweenScale.to = Vector3.one * 1.5f;
            tweenScale.duration = animTimer * 2f;
            tweenScale.delay = 0f;
            tweenScale.animationCurve = GCore_CurveCollection.inst.Wave;
            SCore_Tweens.PlayTweenForward(tweenScale);

            #endregion


            #region Position

            TweenPosition tweenPosition = NGUITools.AddMissingComponent<TweenPosition>(this.gameObject);

            var dif = -(this.transform.parent.localPosition + this.transform.parent.parent.localPosition) + (UIBattle.inst.objCardHolder.transform.localPosition + UIBattle.inst.objCardHolder.transform.parent.localPosition);

            tweenPosition.from = dif;
            tweenPosition.to = Vector3.zero;
            tweenPosition.delay = 0f;
            tweenPosition.duration = animTimer * 2f;
            tweenPosition.animationCurve = GCore_CurveCollection.inst.SemiWave;
            tweenPosition.onFinished.Clear();
            SCore_Tweens.PlayTweenForward(tweenPosition);

            #endregion
        }

        /// <summary>
        /// Fades in while shrinking from double size over animTimer. It also disables any
        /// TweenPosition and clears its callbacks, so a leftover flight tween cannot move the card.
        /// </summary>
        public void PlayInitAnimation(float animTimer)
        {
            #region PlayInitAnimation

            TweenAlpha tweenAlpha2 = NGUITools.AddMissingComponent<TweenAlpha>(this.gameObject);
            tweenAlpha2.from = 0f;
            tweenAlpha2.to = 1f;
            tweenAlpha2.duration = animTimer;
            tweenAlpha2.delay = 0f;
            tweenAlpha2.animationCurve = GCore_CurveCollection.inst.SemiWave;
            tweenAlpha2.onFinished.Clear();
            SCore_Tweens.PlayTweenForward(tweenAlpha2);

            TweenScale tweenScale = NGUITools.AddMissingComponent<TweenScale>(this.gameObject);
            tweenScale.from = Vector3.one * 2f;
            tweenScale.to = Vector3.one;
            tweenScale.duration = animTimer;
            tweenScale.delay = 0f;
            tweenScale.animationCurve = GCore_CurveCollection.inst.SemiWave;
            SCore_Tweens.PlayTweenForward(tweenScale);

            #endregion

            TweenPosition tweenPosition = NGUITools.AddMissingComponent<TweenPosition>(this.gameObject);
            tweenPosition.onFinished.Clear();
            tweenPosition.enabled = false;
        }

        /// <summary>
        /// Runs the flight animation with a fixed 0.2 and holds depth 10 during the flight. The
        /// delegate is added after that call because the call creates the TweenPosition and clears
        /// its callbacks; when the flight finishes, the delegate drops the card back to depth 0.
        /// The card is re-initialised with the target's field stats and marked as not in the deck.
        /// </summary>
        public void PlayTargetInitAnimation(float animTimer, int pos)
        {
            this.name = "Card_" + SMem_Battle.target.field.cards[pos].id;

            this.gameObject.SetActive(true);

            PlayTargetInitAnimation(0.2f);

            this.depth = 10;

            InitCard(SMem_Battle.target.field.cards[pos], false);
            isInDeck = false;

            this.transform.localPosition = Vector3.zero;

            EventDelegate.Add(this.GetComponent<TweenPosition>().onFinished, delegate
            {
                depth = 0;
            });
        }

        /// <summary>
        /// Moves 30 units up or down from the anchor along AttackCurve, with no delay, over
        /// animTimer.
        /// </summary>
        public void PlayAttackAnimation(float animTimer, bool isUp)
        {
            TweenPosition tp = NGUITools.AddMissingComponent<TweenPosition>(this.gameObject);
            tp.onFinished.Clear();
            tp.from = Vector3.zero;
            tp.to = isUp ? Vector3.up * 30 : Vector3.up * (-30);
            tp.animationCurve = GCore_CurveCollection.inst.AttackCurve;
            tp.delay = 0;
            tp.duration = animTimer;
            SCore_Tweens.PlayTweenForward(tp);
        }

        /// <summary>
        /// Like the attack motion but 20 units along DamageCurve, starting after delay.
        /// </summary>
        public void PlayDamageAnimation(float animTimer, float delay, bool isUp)
        {
            TweenPosition tp = NGUITools.AddMissingComponent<TweenPosition>(this.gameObject);
            tp.onFinished.Clear();
            tp.from = Vector3.zero;
            tp.to = isUp ? Vector3.up * 20 : Vector3.up * (-20);
            tp.animationCurve = GCore_CurveCollection.inst.DamageCurve;
            tp.delay = delay;
            tp.duration = animTimer;
            SCore_Tweens.PlayTweenForward(tp);
        }

        /// <summary>
        /// An hp of zero or less starts the destroy animation instead of updating the label.
        /// </summary>
        public void UpdateHp(int newHp)
        {
            if (newHp <= 0)
                PlayDestroyAnimation();
            else
                labelHealth.text = newHp.ToString();
        }

        /// <summary>
        /// Fades out and grows to double size over 0.25 s. The card is returned to poolCards only
        /// when the fade finishes, while the skill button state is refreshed immediately.
        /// </summary>
        public void PlayDestroyAnimation()
        {
            float duration = 0.25f;
            var anim = NGUITools.AddMissingComponent<TweenAlpha>(this.gameObject);
            anim.from = 1f;
            anim.to = 0f;
            anim.duration = duration;
            anim.delay = 0f;
            anim.animationCurve = GCore_CurveCollection.inst.SemiWave;
            anim.onFinished.Clear();
            EventDelegate.Add(anim.onFinished, delegate
            {
                UIBattle.poolCards.ReturnItem(this.gameObject);
            });
            SCore_Tweens.PlayTweenForward(anim);

            var anim2 = NGUITools.AddMissingComponent<TweenScale>(this.gameObject);
            anim2.from = Vector3.one;
            anim2.to = Vector3.one * (2f);
            anim2.duration = duration;
            anim2.delay = 0f;
            anim2.animationCurve = GCore_CurveCollection.inst.SemiWave;

            SCore_Tweens.PlayTweenForward(anim2);

            UIBattle.UpdateSkillBtnState(-1);
        }

        /// <summary>
        /// The callback is added only while the fade has none, so repeated calls do not stack it. A
        /// fade-in from 0 to 1 over 0.25 s ends in the callback, which starts a fade-out from 1 to
        /// 0 after a 0.75 s delay. When that fade-out ends, from is 1, so the callback only resets
        /// the delay.
        /// </summary>
        public void PlayOverlayAnimation(Sprite sprOverlay)
        {
            cardOverlay.sprite2D = sprOverlay;
            var TA = cardOverlay.gameObject.GetComponent<TweenAlpha>();
            if (TA.onFinished.Count == 0)
                EventDelegate.Add(TA.onFinished, delegate
                {
                    if (TA.from == 0f)
                    {
                        TA.delay = 0.75f;
                        TA.from = 1f;
                        TA.to = 0f;
                        SCore_Tweens.PlayTweenForward(TA);
                    }
                    else
                        TA.delay = 0f;
                });

            TA.duration = 0.25f;
            TA.delay = 0f;
            TA.from = 0f;
            TA.to = 1f;
            SCore_Tweens.PlayTweenForward(TA);
        }

        /// <summary>
        /// WARNING - Must be used when target already switched. Use SwitchTo(...) function before.
        /// </summary>
        public void PlaySwitchAnimation(CardComponent otherCard)
        {
            this.depth = 2;
            this.PlaySwitchAnimation_CardFly(otherCard.transform.parent.localPosition - this.transform.parent.localPosition, 1.5f);
            otherCard.depth = 1;
            otherCard.PlaySwitchAnimation_CardFly(this.transform.parent.localPosition - otherCard.transform.parent.localPosition, 1.25f);
        }

        /// <summary>
        /// newPos is a local offset from the card's own parent, and the tween starts from wherever
        /// the card currently sits. The scale rises toward vSize and, following the Wave curve,
        /// peaks and falls back.
        /// </summary>
        public void PlaySwitchAnimation_CardFly(Vector3 newPos, float vSize)
        {
            var tw = NGUITools.AddMissingComponent<TweenPosition>(this.gameObject);
            tw.from = this.transform.localPosition;
            tw.to = newPos;
            tw.duration = 0.5f;
            tw.delay = 0f;
            tw.animationCurve = GCore_CurveCollection.inst.SemiWave;
            tw.onFinished.Clear();
            SCore_Tweens.PlayTweenForward(tw);

            TweenScale ts = NGUITools.AddMissingComponent<TweenScale>(this.gameObject);
            ts.from = Vector3.one;
            ts.to = Vector3.one * vSize;
            ts.duration = 0.5f;
            ts.delay = 0f;
            ts.animationCurve = GCore_CurveCollection.inst.Wave;
            SCore_Tweens.PlayTweenForward(ts);
        }

        /// <summary>
        /// Stops any position tween and snaps the card back onto its anchor.
        /// </summary>
        public void ResetTweenPos()
        {
            TweenPosition tp = NGUITools.AddMissingComponent<TweenPosition>(this.gameObject);
            tp.enabled = false;
            this.transform.localPosition = Vector3.zero;
        }

        /// <summary>
        /// s packs effect counts as decimal digits: ones for paralize, tens for fire, hundreds for
        /// shut, thousands for power and ten-thousands for shield. Example: s = 10203 gives
        /// paralize 3, fire 0, shut 2, power 0 and shield 1, so shut takes slot 0, paralize slot 1,
        /// the positive line takes pos 1, and shield takes slot 0.
        /// </summary>
        public void UpdateEffects(int s)
        {
            int pos = 0;

            // Fire

            if (UpdateEffect(pos, 10, s, ef_fire)) // ShiftOne 10
                pos++;

            // Shut

            if (UpdateEffect(pos, 100, s, ef_shut)) // ShiftOne 100
                pos++;

            // Paralize

            if (UpdateEffect(pos, 1, s, ef_paralize)) // ShiftOne 1
                pos++;

            // The positive line switches to pos 1 when any of fire, shut or paralize is active.
            if (pos > 0)
            {
                ef_positive_line.pos = 1;
            }
            else
            {
                ef_positive_line.pos = 0;
            }

            // Shield and power fill their own slot sequence starting from 0.
            pos = 0;

            // Shield

            if (UpdateEffect(pos, 10000, s, ef_shield)) // ShiftOne 10 000
                pos++;

            // Power

            if (UpdateEffect(pos, 1000, s, ef_power))// ShiftOne 1 000
                pos++;
        }
        bool UpdateEffect(int pos, int sPos, int s, GameObject objEffect)
        {
            // Picks the digit at sPos. A digit of 1 to 3 shows that many dots, centred 20 units
            // up. A digit of 4 to 9 is still active and shows all three dots, but it matches no
            // layout branch, so the dots keep their previous positions.
            s = s / sPos % 10;

            relocator = objEffect.GetComponent<FENNOVO_RelocatePosition>();
            relocator.isActive = s > 0;

            if (s > 0)
            {
                relocator.pos = pos;

                for (int count = 1; count < 4; count++)
                {
                    STool_Objects.SetActive(objEffect.transform.FindChild("Dot_" + count), count < s + 1);
                }

                // Orientation
                if (s == 1)
                {
                    objEffect.transform.FindChild("Dot_1").localPosition = Vector3.up * 20 + Vector3.right * 0;
                }
                else if (s == 2)
                {
                    objEffect.transform.FindChild("Dot_1").localPosition = Vector3.up * 20 + Vector3.right * -8;
                    objEffect.transform.FindChild("Dot_2").localPosition = Vector3.up * 20 + Vector3.right * 8;
                }
                else if (s == 3)
                {
                    objEffect.transform.FindChild("Dot_1").localPosition = Vector3.up * 20 + Vector3.right * -12;
                    objEffect.transform.FindChild("Dot_2").localPosition = Vector3.up * 20 + Vector3.right * 0;
                    objEffect.transform.FindChild("Dot_3").localPosition = Vector3.up * 20 + Vector3.right * 12;
                }
            }

            return s > 0;
        }

        /// <summary>
        /// Sets the overlay fade's from and to both to 0 before resetting it, so the overlay stays
        /// invisible. cardOverlay must carry a TweenAlpha.
        /// </summary>
        void ResetAllEffects()
        {
            ef_fire.GetComponent<FENNOVO_RelocatePosition>().isActive = false;
            ef_paralize.GetComponent<FENNOVO_RelocatePosition>().isActive = false;
            ef_power.GetComponent<FENNOVO_RelocatePosition>().isActive = false;
            ef_shield.GetComponent<FENNOVO_RelocatePosition>().isActive = false;
            ef_shut.GetComponent<FENNOVO_RelocatePosition>().isActive = false;

            cardOverlay.gameObject.GetComponent<TweenAlpha>().from = 0;
            cardOverlay.gameObject.GetComponent<TweenAlpha>().to = 0;
            SCore_Tweens.ResetTween(cardOverlay.gameObject.GetComponent<TweenAlpha>());
        }

        /// <summary>
        /// Only pos 10 triggers an effect here; any other value does nothing.
        /// </summary>
        public void PlayEffectAnimation(int pos)
        {
            if (pos == 10)// POSITIVES
            {
                GCore_Effects.InitEffect(GCore_Effects.dEffects[GCore_Effects.effectType.EffectFire], this.gameObject, 555);
            }
        }

        #endregion

        #region Dark level

        /// <summary>
        /// Starts every activation with no darkening; UpdateDark then fades from there.
        /// </summary>
        void OnEnable()
        {
            isDarkDisabled = false;
            sprDark.alpha = 0;
        }

        /// <summary>
        /// Each frame, hands LimitIncrement the current alpha with target 0.65 and step 4*deltaTime
        /// while isDarkDisabled is set, or target 0 and step -4*deltaTime otherwise, then writes
        /// the result back to sprDark.
        /// </summary>
        void UpdateDark()
        {
            float curAlpha = sprDark.alpha;

            if (isDarkDisabled)
            {
                STool_Math.LimitIncrement(0.65f, 4 * Time.deltaTime, ref curAlpha);
            }
            else
            {
                STool_Math.LimitIncrement(0f, -4 * Time.deltaTime, ref curAlpha);
            }

            sprDark.alpha = curAlpha;
        }

        #endregion
    }
}
