/*
 * Keeps the particle materials on this object and its near children rendering just after this
 * object's UI2DSprite draw call. OnEnable gathers the materials once, and the first Update that
 * finds a draw call sets each material's render queue one above it.
 */
using System.Collections.Generic;
using Core.Global.Arch_Effects;
using UnityEngine;

namespace Core.Global.Arch_Effects
{
	public class EffectsDepthSetterBySprite : MonoBehaviour
	{
		UI2DSprite sprValue;
		UI2DSprite spr {
			get {
				if (sprValue == null){
					sprValue = gameObject.GetComponent<UI2DSprite>();
				}
				return sprValue;
			}
		}
		UIDrawCall dcall
		{
			get
			{
				return spr.drawCall;
			}
		}

		bool isNeedUpdate;
		List<Material> listMats=new List<Material>();

		public int childsDepthAnalizer=1;

		void CollectParticles(GameObject obj, int depth)
		{
			ParticleSystemRenderer psr=obj.GetComponent<ParticleSystemRenderer>();
			if (psr!=null && psr.materials.Length>0)
			{
				for (int j=0;j<psr.materials.Length;j++)
				{
					if (!listMats.Contains(psr.materials[j]))
					{
						listMats.Add(psr.materials[j]);
					}
				}
			}
			// A depth of 1 scans this object and its direct children only.
			if (depth > 0)
			{
				foreach (Transform tr in obj.transform)
				{
					CollectParticles(tr.gameObject, depth - 1);
				}
			}
		}

		void OnEnable()
		{
			if (listMats.Count==0)
			{
				CollectParticles(gameObject, childsDepthAnalizer);
			}
			isNeedUpdate=true;
		}

		void Update()
		{
			if (isNeedUpdate && dcall!=null)
			{
				UpdateDepth();
				isNeedUpdate=false;
			}
		}

		/// <summary>
		/// Example: a finalRenderQueue of 3000 puts every gathered material at 3001.
		/// </summary>
		public void UpdateDepth()
		{
			int dcallDepth=dcall.finalRenderQueue;
			foreach (Material mt in listMats)
			{
				mt.renderQueue=dcallDepth+1;
			}
		}
	}
}
