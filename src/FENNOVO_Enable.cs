/*
 * Shows and hides objects with scale and fade tweens lasting 0.25 s. The static onActive adds and
 * configures tweens on any object. It plays them after a delay, or resets them for a negative
 * delay, and can queue a reward sound. Instance methods drive the inspector-assigned tweens,
 * hiding them by reverse play. The scale tween's finish handler, registered once in Awake,
 * deactivates the object and runs onFinishEvents when it ends at factor 0.
 */
using System.Collections.Generic;
using UnityEngine;

public class FENNOVO_Enable : MonoBehaviour
{
    private const float dur = 0.25f;

    public TweenScale TS;
    public TweenAlpha TA;
    public TweenAlpha TA_black;

    bool isAwaked;

    public List<EventDelegate> onFinishEvents = new List<EventDelegate>();
    public static void onActive(GameObject obj, float delay, bool isPlayRewardSound = false)
    {
        obj.SetActive(true);
        var TA = NGUITools.AddMissingComponent<TweenAlpha>(obj);
        var TS = NGUITools.AddMissingComponent<TweenScale>(obj);

        PrepareTween(TA);
        PrepareTween(TS);

        // With a negative delay the tweens rest at their start, alpha 0 and scale zero, so the
        // object is active but invisible.
        if (delay >= 0)
        {
            TA.delay = TS.delay = delay;
            Core.Global.SCore_Tweens.PlayTweenForward(TA);
            Core.Global.SCore_Tweens.PlayTweenForward(TS);
        }
        else
        {
            Core.Global.SCore_Tweens.ResetTween(TA);
            Core.Global.SCore_Tweens.ResetTween(TS);
        }

        if (isPlayRewardSound)
        {
            // The sound is queued 0.1 s after the scale delay; for example, a delay of 0.5 plays
            // it at 0.6 s.
            GameCore.listEvents.Add(new GameCore.DelaySystem(TS.delay + 0.1f, new EventDelegate(() =>
                {
                    Core.Global.GCore_Audio.PlayFx(Core.Global.GCore_Audio.inst.fxRewardAdd);
                })));
        }
    }
    static void PrepareTween(TweenAlpha TA)
    {
        TA.animationCurve = Core.Global.GCore_CurveCollection.inst.SemiWave;
        TA.duration = dur;
        TA.from = 0;
        TA.to = 1;
        TA.delay = 0;
    }
    static void PrepareTween(TweenScale TS)
    {
        TS.animationCurve = Core.Global.GCore_CurveCollection.inst.OverSemiWave;
        TS.duration = dur;
        TS.from = Vector3.zero;
        TS.to = Vector3.one;
        TS.delay = 0;
    }
    void Awake()
    {
        // Awake is also called from onActive and onDisActive, so this guard stops the finish
        // handler being added twice.
        if (isAwaked)
            return;
        isAwaked = true;

        if (TS != null)
        {
            TS.duration = dur;
            EventDelegate.Add(TS.onFinished, delegate()
                {
                    // Factor 0 happens only after reverse play, so finishing the show tween leaves
                    // the object visible.
                    if (TS.tweenFactor == 0)
                    {
                        this.gameObject.SetActive(false);
                        EventDelegate.Execute(onFinishEvents);
                    }
                });
        }
        if (TA != null)
            TA.duration = dur;
        if (TA_black!= null)
            TA_black.duration = dur;
    }

    public void onActive()
    {
        // A call on an already active object does not restart the tweens.
        if (!gameObject.activeSelf)
        {
            this.Awake();
            this.gameObject.SetActive(true);

            if (TS != null)
            {
                Core.Global.SCore_Tweens.PlayTweenForward(TS);
            }
            if (TA != null)
            {
                Core.Global.SCore_Tweens.PlayTweenForward(TA);
            }
            if (TA_black != null)
            {
                Core.Global.SCore_Tweens.PlayTweenForward(TA_black);
            }
        }
    }
    public void onDisActive()
    {
        if (gameObject.activeSelf)
        {
            this.Awake();
            if (TS != null)
            {
                Core.Global.SCore_Tweens.PlayTweenReverse(TS);
            }
            if (TA != null)
            {
                Core.Global.SCore_Tweens.PlayTweenReverse(TA);
            }
            if (TA_black != null)
            {
                Core.Global.SCore_Tweens.PlayTweenReverse(TA_black);
            }
        }
    }
    /// <summary>
    /// A hide still in progress counts as active, so a toggle then hides again rather than showing.
    /// </summary>
    public void onSwitchState()
    {
        if (!gameObject.activeSelf)
            onActive();
        else
            onDisActive();
    }
}
