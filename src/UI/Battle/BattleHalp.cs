using UnityEngine;
using Core.Global;

namespace UI.Battle
{
	/// <summary>
	/// Tutorial overlay of the first battle: step 1 explains a card, step 3 its information (UIBattle
	/// puts a demo "CardList" card under objCard first). A tap on the blocker hides it and moves
	/// UIBattle.halpState on, which is the only way states 1 and 3 advance.
	/// </summary>
	public class BattleHalp : MonoBehaviour
	{
		public GameObject objCard;
		public GameObject objStepCard;
		public GameObject objStepCardInfo;
		public FENNOVO_Button btnBlocker;

		bool isAwaked = false;

		void Awake ()
		{
			// Init calls Awake by hand, since the object starts hidden.
			if (isAwaked)
				return;
			isAwaked = true;

			EventDelegate.Add (btnBlocker.onClickEvents, delegate ()
			{
				GCore_Audio.PlayFx (GCore_Audio.inst.fxClick);
				STool_Objects.SetActive (gameObject, false);
				UIBattle.UpdateHalpState ();
			});
		}

		public void Init (int step)
		{
			Awake ();

			STool_Objects.SetActive (objStepCard, step == 1);
			STool_Objects.SetActive (objStepCardInfo, step == 3);
			STool_Objects.SetActive (objCard, step == 3);

			FENNOVO_Enable.onActive (gameObject, 0f);
		}
	}
}
