/*
 * Spawns named effect prefabs under a given parent. Awake indexes the inspector prefab list by
 * GameObject name into dictEffects, and dEffects maps the effectType enum to those names. The
 * shorter InitEffect overloads fill in depth 5 and the origin; the three-argument one also plays a
 * matching GCore_Audio sound for some keys before the four-argument one instantiates the prefab
 * and sets its UI2DSprite depth.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Core.Global
{
    public class GCore_Effects : MonoBehaviour
    {
        public enum effectType
        {
            Attack,
            Blood,
            AttackSuper,
            BloodShield,
            Fired,
            Paralized,
            Destroy,
            Healing,
            SmallBang,
            EffectFire,
            Magick,
            EffectRage,
            EffectShield,
            EffectShutUp,
            EffectMana
        }

        /// <summary>
        /// Each value must equal the name of a prefab in prefabEffects, because InitEffect looks
        /// prefabs up by that name.
        /// </summary>
        public static Dictionary<effectType, string> dEffects = new Dictionary<effectType, string>()
        {
            {effectType.Attack,"fx-strong-slash" },
            {effectType.Blood,"fx-strong-slash_blood" },
            {effectType.AttackSuper,"fx-scratch-2" },
            {effectType.BloodShield,"fx-strong-slash_blood_shield" },
            {effectType.Fired,"charging-2" },
            {effectType.Paralized,"thunder-lightning-2" },
            {effectType.Destroy,"smoky-fire-2" },
            {effectType.Healing,"plus-effect" },
            {effectType.SmallBang,"smoky-fire-2-small" },
            {effectType.EffectFire,"skull-1" },
            {effectType.Magick,"magick" },
            {effectType.EffectRage,"effectRage" },
            {effectType.EffectShield,"effectShield" },
            {effectType.EffectShutUp,"effectShutUp" },
            {effectType.EffectMana,"effectMana" }
        };

        private static GCore_Effects instValue;
        public static GCore_Effects inst
        {
            get
            {
                if (instValue == null)
                {
                    instValue = GameObject.Find("/UI Root").GetComponent<GCore_Effects>();
                }
                return instValue;
            }
        }

        public List<GameObject> prefabEffects = new List<GameObject>();
        public Dictionary<string, GameObject> dictEffects = new Dictionary<string, GameObject>();
        bool isAwaked = false;
        private void Awake()
        {
            // The guard stops a second call from re-adding names; the list is then cleared, so
            // afterwards prefabs are reached only through dictEffects.
            if(isAwaked) return;
            isAwaked = true;
            foreach(GameObject g in prefabEffects)
            {
                // Dictionary.Add throws on a repeated key, so every prefab in the list needs a
                // distinct name.
                dictEffects.Add(g.name, g);
            }
            prefabEffects.Clear();
        }

        public static GameObject InitEffect(string key, GameObject parent)
        {
            return InitEffect(key, parent, 5);
        }
        public static GameObject InitEffect(string key, GameObject parent, int depth)
        {
            // Matched on the mapped names, not the enum; Rage and Shield share the buff sound,
            // other keys play nothing, and the sound plays before the lookup, so also when no
            // prefab matches.
            if (key == dEffects[effectType.Magick])
            {
                GCore_Audio.PlayFx(GCore_Audio.inst.battleSkill);
            }
            else if(key == dEffects[effectType.Fired])
            {
                GCore_Audio.PlayFx(GCore_Audio.inst.battleSkillFire);
            }
            else if (key == dEffects[effectType.Paralized])
            {
                GCore_Audio.PlayFx(GCore_Audio.inst.battleSkillThinder);
            }
            else if (key == dEffects[effectType.Healing])
            {
                GCore_Audio.PlayFx(GCore_Audio.inst.battleSkillHeal);
            }
            else if (key == dEffects[effectType.EffectRage])
            {
                GCore_Audio.PlayFx(GCore_Audio.inst.battleSkillBuff);
            }
            else if (key == dEffects[effectType.EffectShield])
            {
                GCore_Audio.PlayFx(GCore_Audio.inst.battleSkillBuff);
            }
            else if (key == dEffects[effectType.EffectShutUp])
            {
                GCore_Audio.PlayFx(GCore_Audio.inst.battleSkillDebuff);
            }

            return InitEffect(key, parent, depth, Vector3.zero);
        }


        public static GameObject InitEffect(string key, GameObject parent, int depth, Vector3 pos)
        {
            // Called directly, this overload plays no sound. It logs and returns null for an
            // unknown name, and the prefab's root must carry a UI2DSprite since its depth is
            // always set.
            if (inst.dictEffects.ContainsKey(key))
            {
                GameObject g = NGUITools.AddChild(parent, inst.dictEffects[key]);
                g.transform.localPosition = pos;
                g.GetComponent<UI2DSprite>().depth = depth;
                return g;
            }
            else
                Debug.LogError("GCore_Effects: Can't find effect [" + key + "]");
            return null;
        }
    }
}
