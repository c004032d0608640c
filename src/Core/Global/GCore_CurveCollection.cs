using UnityEngine;

namespace Core.Global
{
	/// <summary>
	/// The shared tween curves, on "/UI Root". Built in the field initializers, so they exist
	/// from the first frame (FENNOVO_Button.OnDisable evaluates OverSemiWave).
	/// </summary>
	public class GCore_CurveCollection : MonoBehaviour
	{
		private static GCore_CurveCollection instValue;
		public static GCore_CurveCollection inst
		{
			get
			{
				if (instValue == null)
					instValue = GameObject.Find("/UI Root").GetComponent<GCore_CurveCollection>();
				return instValue;
			}
		}

		// Half a wave: eases from 0 to 1 and stays there (fades, moves, scale-downs).
		public AnimationCurve SemiWave = new AnimationCurve(new Keyframe(0, 0), new Keyframe(0.5f, 0.8f), new Keyframe(1, 1));
		// A whole wave: out to 1 and back to 0 (pulses that return to the start value).
		public AnimationCurve Wave = new AnimationCurve(new Keyframe(0, 0), new Keyframe(0.5f, 1), new Keyframe(1, 0));
		// Overshoots 1, then settles at 1 (pop-ins, button press).
		public AnimationCurve OverSemiWave = new AnimationCurve(new Keyframe(0, 0), new Keyframe(0.6f, 1.15f), new Keyframe(1, 1));
		// A shake that dies down back at 0 (hit cards and avatars).
		public AnimationCurve DamageCurve = new AnimationCurve(new Keyframe(0, 0), new Keyframe(0.15f, 1), new Keyframe(0.4f, -0.5f),
			new Keyframe(0.65f, 0.25f), new Keyframe(1, 0));
		// A short wind-up, a lunge to 1 and back to 0 (attacking card).
		public AnimationCurve AttackCurve = new AnimationCurve(new Keyframe(0, 0), new Keyframe(0.2f, -0.25f), new Keyframe(0.5f, 1),
			new Keyframe(1, 0));
	}
}
