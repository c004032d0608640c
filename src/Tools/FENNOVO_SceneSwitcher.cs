using System.Collections.Generic;
using UnityEngine;

namespace Tools
{
	/// <summary>
	/// Shows one panel of a group at a time. SwitchScene makes the target current and active at
	/// once, then cross-fades: the target fades in while the previous panel fades out and is
	/// switched off. The group is every panel this switcher has shown; the owner hides the others
	/// before the first switch.
	/// </summary>
	public class FENNOVO_SceneSwitcher : MonoBehaviour
	{
		const float switchTime = 0.25f;

		public UIPanel pnlCurrentScene { get; private set; }
		public bool isReady { get { return pnlOld == null; } }

		List<UIPanel> panels = new List<UIPanel>();
		UIPanel pnlOld;
		float timer;

		/// <summary>
		/// Shows pnl at once and hides the other panels of this switcher.
		/// </summary>
		public void InitScene(UIPanel pnl)
		{
			FinishSwitch();
			Remember(pnl);
			foreach (UIPanel p in panels)
			{
				if (p != pnl)
					p.gameObject.SetActive(false);
			}
			pnlCurrentScene = pnl;
			pnl.alpha = 1;
			pnl.gameObject.SetActive(true);
		}

		/// <summary>
		/// isForward tells the direction of travel (forward into a menu or back out of it); the
		/// cross-fade looks the same both ways. A switch already running is finished first.
		/// </summary>
		public void SwitchScene(UIPanel pnl, bool isForward)
		{
			if (pnl == pnlCurrentScene)
			{
				pnl.gameObject.SetActive(true);
				return;
			}
			FinishSwitch();
			Remember(pnl);

			pnlOld = pnlCurrentScene;
			pnlCurrentScene = pnl;
			pnl.alpha = 0;
			pnl.gameObject.SetActive(true);
			timer = 0;
			// The common blocker swallows input while the panels move.
			GameCore.blockSceneSwitch = switchTime;
			if (pnlOld == null)
				pnl.alpha = 1;
		}

		void Update()
		{
			if (isReady)
				return;
			timer += Time.deltaTime;
			if (timer >= switchTime)
			{
				FinishSwitch();
				return;
			}
			pnlCurrentScene.alpha = timer / switchTime;
			pnlOld.alpha = 1 - timer / switchTime;
		}

		void FinishSwitch()
		{
			if (pnlOld != null)
			{
				pnlOld.gameObject.SetActive(false);
				pnlOld.alpha = 1;
				pnlOld = null;
			}
			if (pnlCurrentScene != null)
				pnlCurrentScene.alpha = 1;
		}

		void Remember(UIPanel pnl)
		{
			if (!panels.Contains(pnl))
				panels.Add(pnl);
		}
	}
}
