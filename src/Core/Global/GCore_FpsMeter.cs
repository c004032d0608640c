/*
 * Builds an on-screen FPS bar under a UIRoot and refreshes it every frame. Awake creates a panel,
 * a background strip at the top of the screen, thirty meter cells and a label, all sized from the
 * UIRoot's manual height. Update turns each frame's rate into a load value that can raise the
 * meter, and the meter then drains by one per second. Once per second of unscaled time, Update
 * writes the averaged rate to the label.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Core.Global
{
	public class GCore_FpsMeter : MonoBehaviour
	{
		const int metersCount=30;
		const float maxAlpha=0.3f;

		public GameObject FpsMeterPrefab;
		public GameObject FpsMeterLabelPrefab;
		public bool isNeedFpsMeter=true;

		UILabel text;


		UI2DSprite[] sprMeters=new UI2DSprite[metersCount];
		float one;

		float meterValue;
		/// <summary>
		/// Clamps the value to 0..1 and fills the cells from left to right, but only when the value
		/// changes. Example: with one = 1/31 and a value of 0.1, cells 0 to 2 are full because 0.1
		/// &gt; 3/31 ≈ 0.097. Cell 3 gets an alpha of 0.3·(0.1−0.097)/0.032 ≈ 0.03, and every later
		/// cell is cleared.
		/// </summary>
		float meter
		{
			get
			{
				return meterValue;
			}
			set
			{
				if (meterValue!=value)
				{
					meterValue=value;
					if (meterValue>1)
					{
						meterValue=1;
					}
					if (meterValue<0)
					{
						meterValue=0;
					}
					bool isPastValue=false;
					for (int i=0;i<metersCount;i++)
					{
						if (isPastValue)
						{
							sprMeters[i].alpha=0;
						}
						else
						{
						if (meterValue>(i+1)*one)
						{
							sprMeters[i].alpha=maxAlpha;
						}
						else
						{
							sprMeters[i].alpha=maxAlpha*(meterValue-i*one)/one;
							isPastValue=true;
						}
						}
					}
				}
			}
		}



		void Awake()
		{
			if (!isNeedFpsMeter)
			{
				Destroy(this);
				return;
			}
			GameObject go;
			go=NGUITools.AddChild(gameObject);
			NGUITools.AddMissingComponent<UIPanel>(go).depth=700;
			go.name="FPS";
			go=NGUITools.AddChild(go, FpsMeterPrefab);
			UI2DSprite sprItem=go.GetComponent<UI2DSprite>();
			sprItem.width=(int)ScreenWidth;
			sprItem.height=(int)(0.05f*ScreenHeight);
			sprItem.alpha=0.1f;
			go.transform.localPosition=Vector3.up*(ScreenHeight-sprItem.height)/2;


			for (int i=0;i<metersCount;i++)
			{
				sprMeters[i]=NGUITools.AddChild(go.transform.parent.gameObject, FpsMeterPrefab).GetComponent<UI2DSprite>();
				sprMeters[i].height=sprItem.height-6;
				sprMeters[i].width=sprItem.width/metersCount-4;
				sprMeters[i].transform.localPosition=Vector3.up*go.transform.localPosition.y+Vector3.right*((i-metersCount/2)*1.0f/metersCount*sprItem.width+0.5f*sprMeters[i].width+2);
				sprMeters[i].depth=sprItem.depth+1;
				sprMeters[i].color=Color.red;
				sprMeters[i].alpha=0;
			}
			one=1*1.0f/(metersCount+1);

			text=NGUITools.AddChild(go.transform.parent.gameObject, FpsMeterLabelPrefab).GetComponent<UILabel>();
			text.transform.localPosition=go.transform.localPosition;
			text.fontSize=(int)(sprItem.height*0.8f);
			text.text="60.0";
			text.alpha=0.25f;
			text.gameObject.name="TEXT";
		}

		float ScreenHeight
		{
			get
			{
				return gameObject.GetComponent<UIRoot>().manualHeight;
			}
		}

		float ScreenWidth
		{
			get
			{
				return gameObject.GetComponent<UIRoot>().manualHeight*((float)Screen.width/Screen.height);
			}
		}
		
		void Update()
		{
			if (meter>0)
			{
				meter-=Time.deltaTime*1;
			}

			#region Fps
			// Real frame time, so a paused time scale gives no infinite sample.
			float fpsNow=1/Time.unscaledDeltaTime;
			listOfMeters.Add(fpsNow);
			float m;
			if (Application.platform==RuntimePlatform.WindowsEditor)
			{
				// Load is the fraction by which the rate falls short of a target. At 20 fps on a
				// device, (28−20)/28 ≈ 0.29. A rate above the target gives a negative value, which
				// the check below ignores.
				m=(58-fpsNow)/58;
			}
			else
			{
				m=(28-fpsNow)/28;
			}
			if (m>0 && m>meter)
			{
				meter=m;
			}
			// The label shows the plain mean of the per-frame rates gathered since the last
			// report.
			totalTime+=Time.unscaledDeltaTime;
			if (totalTime>=1)
			{
				totalTime=0;
				fpsNow=0;
				foreach (var f in listOfMeters)
				{
					fpsNow+=f;
				}
				fpsNow/=listOfMeters.Count;
				listOfMeters.Clear();
				text.text=String.Format("{0:#00.0}", fpsNow);
			}
			#endregion

		}
		List<float> listOfMeters=new List<float>();
		float totalTime;
	}
}
