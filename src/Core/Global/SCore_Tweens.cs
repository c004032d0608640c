/*
 * Static helpers that restart an NGUI tweener from one end. Each samples the tweener at its start
 * or end and sets the factor there, so playback never resumes mid-way.
 */
using UnityEngine;

namespace Core.Global
{
    public class SCore_Tweens : MonoBehaviour 
    {
        public static void PlayTweenForward(UITweener T)
        {
            T.Sample(0, true);
            T.tweenFactor = 0;
            T.PlayForward();
        }
        public static void PlayTweenReverse(UITweener T)
        {
            T.Sample(1, true);
            T.tweenFactor = 1;
            T.PlayReverse();
        }
        /// <summary>
        /// Leaves the tweener showing its start state and disabled.
        /// </summary>
        public static void ResetTween(UITweener T)
        {
            T.ResetToBeginning();
            T.Sample(0, true);
            T.tweenFactor = 0;
            T.enabled = false;
        }
    }
}
