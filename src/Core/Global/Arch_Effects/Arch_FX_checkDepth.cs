/*
 * Debug helper: while isCheck is true, the next frame logs this object's name with the render
 * queue and pass count of its UI2DSprite draw call's dynamic material, then clears the flag so one
 * line is logged each time it is set.
 */
using UnityEngine;

namespace Core.Global.Arch_Effects
{
    public class Arch_FX_checkDepth : MonoBehaviour
    {
        public bool isCheck = false;
        Material mat
        {
            get
            {
                return GetComponent<UI2DSprite>().drawCall.dynamicMaterial;
            }
        }
        // Update is called once per frame
        void Update()
        {
            if (isCheck)
            {
                isCheck = false;
                Debug.LogError(gameObject.name + " = " + mat.renderQueue.ToString() + " _ " + mat.passCount.ToString());
            }
        }
    }
}
