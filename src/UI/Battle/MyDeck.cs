/*
 * Keeps the player's row of card objects in a battle screen, spaced posWidth apart under an
 * anchor, and animates it. InitNewCard takes a card from the shared pool, adds it at the right end
 * and re-tweens the anchor so the row stays centred. When four cards are already shown, the oldest
 * is first removed with the mana animation and the rest slide left. PlayCardAnimation_Delete takes
 * a card out of listOfCards, fades, scales and moves it, and returns it to the pool when the move
 * ends. The order of listOfCards is each card's slot index, used both for positions and for
 * reading the battle deck's card data.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


namespace UI.Battle
{
    public class MyDeck : MonoBehaviour
    {

        /// <summary>
        /// Duration of most tweens, and also the delay before the fade-out starts.
        /// </summary>
        public const float animTimer = 0.2f;
        /// <summary>
        /// Horizontal gap between card slots, in local units.
        /// </summary>
        private const float posWidth = 170f;


        public Transform anchor;


        /// <summary>
        /// Index i in this list sits at x = posWidth * i.
        /// </summary>
        [NonSerialized]
        public List<GameObject> listOfCards = new List<GameObject>();


        /// <summary>
        /// Looked up on every access, so the anchor must carry a TweenPosition.
        /// </summary>
        private TweenPosition tweenMain
        {
            get
            {
                return anchor.GetComponent<TweenPosition>();
            }
        }


        /// <summary>
        /// Resolves the card number through player memory to a pair whose x is passed as the id and
        /// y as the level.
        /// </summary>
        public void InitNewCard(int cardNum)
        {
            VectorInt2 t = Memory.SMem_Player.GetCard(cardNum, true);

            this.InitNewCard(t.x, t.y);
        }

        public void InitNewCard(int cardId, int cardLevel)
        {
            // The removal takes the first card out of the list before this loop, so each remaining
            // card slides to its new index, e.g. index 1 moves from x = 170 to x = 0.
            if (this.listOfCards.Count >= 4)
            {
                PlayCardAnimation_Delete(listOfCards[0], true);

                foreach (var card in listOfCards)
                {
                    PlayCardAnimation_Move(card);
                }
            }

            if (this.listOfCards.Count > 0)
            {
                // The previous newest card drops to depth 0 so the new card at depth 1 draws above
                // it.
                listOfCards[listOfCards.Count - 1].GetComponent<CardComponent>().depth = 0;
            }

            GameObject t_obj = UIBattle.poolCards.InitObject(this.anchor.gameObject);

            this.listOfCards.Add(t_obj);
            t_obj.name = "Card_" + cardId;
            t_obj.SetActive(true);
            t_obj.GetComponent<CardComponent>().PlayInitAnimation(MyDeck.animTimer);
            t_obj.GetComponent<CardComponent>().depth = 1;
            // The new card's index picks its entry in the battle deck's card list, so that list
            // must be at least as long as listOfCards.
            t_obj.GetComponent<CardComponent>().InitCard( Memory.SMem_Battle.player.deck.cards[listOfCards.Count - 1], true );
            t_obj.GetComponent<CardComponent>().isInDeck = true;
            // For example, the third card is placed at x = 340.
            t_obj.transform.localPosition = Vector3.right * (MyDeck.posWidth * (listOfCards.Count - 1));

            PlayDeckAnimationReposition();
        }

        public void Reset()
        {
            foreach (var obj in this.listOfCards)
            {
                UIBattle.poolCards.ReturnItem(obj);
            }

            // Zeroes this object's own position, not the anchor's.
            this.transform.localPosition = Vector3.zero;

            this.listOfCards.Clear();
        }


        public void PlayDeckAnimationReposition()
        {
            this.tweenMain.from = this.anchor.localPosition;
            // With n cards the anchor shifts left by posWidth * (n - 1) / 2; for 4 cards that is x
            // = -255, centring slots 0..510 on -255..255, and an empty list gives x = +85.
            this.tweenMain.to = MyDeck.posWidth * Vector3.left * (this.listOfCards.Count - 1) * 0.5f;
            this.tweenMain.duration = MyDeck.animTimer;
            this.tweenMain.animationCurve = Core.Global.GCore_CurveCollection.inst.SemiWave;
            Core.Global.SCore_Tweens.PlayTweenForward( this.tweenMain );
        }
        public void PlayCardAnimation_Delete(GameObject obj, bool isToMana)
        {
            // Removed first so later slot lookups and re-layouts no longer count this card.
            this.listOfCards.Remove(obj);
            // Moving the card one level up the hierarchy stops it following its old parent's
            // movement, and depth 5 draws it above the row.
            obj.transform.parent = obj.transform.parent.parent;
            obj.GetComponent<CardComponent>().depth = 5;
            obj.GetComponent<CardComponent>().isInDeck = false;

            // Reuses a tween already on the pooled object if one is there.
            TweenAlpha alpha = NGUITools.AddMissingComponent<TweenAlpha>(obj);

            alpha.from = 1f;
            alpha.to = 0f;
            alpha.duration = MyDeck.animTimer;
            // Fading after a delay of one animTimer for one animTimer ends at 0.4 s, together with
            // the scale and move.
            alpha.delay = MyDeck.animTimer;
            alpha.animationCurve = Core.Global.GCore_CurveCollection.inst.SemiWave;
            Core.Global.SCore_Tweens.PlayTweenForward(alpha);


            TweenScale scale = NGUITools.AddMissingComponent<TweenScale>(obj);

            scale.from = Vector3.one;
            scale.duration = 0.4f;
            scale.delay = 0.0f;
            // Mana removal grows the card to 1.5x on the Wave curve; other removal grows it only
            // to 1.15x.
            if (isToMana)
            {
                scale.to = Vector3.one * 1.5f;
                scale.animationCurve = Core.Global.GCore_CurveCollection.inst.Wave;
            }
            else
            {
                scale.to = Vector3.one * 1.15f;
                scale.animationCurve = Core.Global.GCore_CurveCollection.inst.SemiWave;
            }
            Core.Global.SCore_Tweens.PlayTweenForward(scale);


            TweenPosition tween = NGUITools.AddMissingComponent<TweenPosition>(obj);

            tween.from = obj.transform.localPosition;
            if (isToMana)
            {
                // Position is local to the new parent, so subtracting that parent's own local
                // offset cancels it before adding the fixed (-240, -240) mana offset.
                tween.to = -obj.transform.parent.localPosition + Vector3.up * -240f + Vector3.right * -240f;
            }
            else
            {
                // Without mana the card stays where it is and only scales and fades.
                tween.to = obj.transform.localPosition;
            }
            tween.duration = 0.4f;
            tween.delay = 0.0f;
            tween.animationCurve = Core.Global.GCore_CurveCollection.inst.SemiWave;
            // The tween lives on a pooled object, so handlers added during earlier uses would
            // otherwise run again.
            tween.onFinished.Clear();
            EventDelegate.Add(tween.onFinished, delegate
            {
                obj.GetComponent<CardComponent>().Ico.sprite2D = null;
                UIBattle.poolCards.ReturnItem(obj);
                // Only non-mana removal re-lays out the row here; InitNewCard moves the remaining
                // cards itself.
                if (!isToMana)
                {
                    this.PlayRefactor();
                }
            });

            Core.Global.SCore_Tweens.PlayTweenForward(tween);
        }
        private void PlayCardAnimation_Move(GameObject obj)
        {
            TweenPosition tween = NGUITools.AddMissingComponent<TweenPosition>(obj);
            
            tween.from = obj.transform.localPosition;
            tween.to = GetCardPositionInDeck(obj);
            tween.duration = MyDeck.animTimer;
            tween.delay = 0.0f;
            tween.animationCurve = Core.Global.GCore_CurveCollection.inst.SemiWave;
            tween.onFinished.Clear();
            
            Core.Global.SCore_Tweens.PlayTweenForward( tween );
        }
        /// <summary>
        /// Slides a card back to its slot and drops it to depth 0 once it arrives.
        /// </summary>
        public void PlayCardReturn(GameObject obj)
        {
            TweenPosition tween = NGUITools.AddMissingComponent<TweenPosition>(obj);

            tween.from = obj.transform.localPosition;
            tween.to = GetCardPositionInDeck(obj);
            tween.duration = MyDeck.animTimer;
            tween.delay = 0.0f;
            tween.animationCurve = Core.Global.GCore_CurveCollection.inst.SemiWave;
            tween.onFinished.Clear();
            EventDelegate.Add(tween.onFinished, delegate
            {
                obj.GetComponent<CardComponent>().depth = 0;
            });
            Core.Global.SCore_Tweens.PlayTweenForward(tween);
        }

        /// <summary>
        /// Re-centres the anchor in the same way as PlayDeckAnimationReposition and slides every
        /// card to its slot.
        /// </summary>
        public void PlayRefactor()
        {
            this.tweenMain.from = this.anchor.localPosition;
            this.tweenMain.to = MyDeck.posWidth * Vector3.left * (this.listOfCards.Count - 1) * 0.5f;
            this.tweenMain.duration = MyDeck.animTimer;
            this.tweenMain.animationCurve = Core.Global.GCore_CurveCollection.inst.SemiWave;
            Core.Global.SCore_Tweens.PlayTweenForward(this.tweenMain);
            foreach (GameObject t_obj in this.listOfCards)
            {
                PlayCardAnimation_Move(t_obj);
            }
        }

        private Vector3 GetCardPositionInDeck(GameObject obj)
        {
            // IndexOf gives -1 for a card not in the list, which yields x = -170.
            return Vector3.right * (MyDeck.posWidth * this.listOfCards.IndexOf(obj));
        }
    }
}
