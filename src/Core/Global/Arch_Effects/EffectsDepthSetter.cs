/*
 * Keeps a particle system's materials drawn just above an NGUI sprite. OnEnable gathers the
 * ParticleSystemRenderer materials and raises a flag, and Update waits for the sprite's draw call,
 * then sets each material's render queue one past it. The sprite is spr when assigned, otherwise
 * this object's own UI2DSprite.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Core.Global.Arch_Effects
{
    public class EffectsDepthSetter : MonoBehaviour
    {
        public UI2DSprite spr;
        UIDrawCall dcall
        {
            get
            {
                if (spr == null)
                {
                    return GetComponent<UI2DSprite>().drawCall;
                }
                else
                {
                    return spr.drawCall;
                }
            }
        }
        bool isNeedUpdate = false;

        List<Material> listMats = new List<Material>();
        void OnEnable()
        {
            // Filled only while empty, so later enables reuse the first materials; if no renderer
            // was found it stays empty and the next enable tries again.
            if (listMats.Count == 0)
            {
                ParticleSystemRenderer psr = GetComponent<ParticleSystemRenderer>();
                if (psr != null)
                {
                    if (psr.materials.Length > 0)
                    {
                        for (int i = 0; i < psr.materials.Length; i++)
                        {
                            listMats.Add(psr.materials[i]);
                        }
                    }
                }
                else
                {
                    Debug.LogError("PSR NOT FIND");
                }
            }

            isNeedUpdate = true;
        }
        void Update()
        {
            if (isNeedUpdate)
            {
                // While no draw call exists the flag stays set, so the depth is applied on the
                // first frame one appears.
                if (dcall != null)
                {
                    UpdateDepth();
                    isNeedUpdate = false;
                }
            }
        }
        public void UpdateDepth()
        {
            int rq = dcall.finalRenderQueue;
            foreach (Material m in listMats)
            {
                // For example, a final queue of 3000 puts every particle material at 3001, drawn
                // after that draw call.
                m.renderQueue = rq + 1;
            }
        }
    }
}
