/*
 * Test input: pressing F, G or H spawns the named effect as a child of this object through
 * GCore_Effects.InitEffect at the default depth of 5, and none of these names triggers a sound
 * there.
 */
using UnityEngine;

namespace Core.Global.Arch_Effects
{
    public class Arch_FX_testIniter : MonoBehaviour
    {
        // Update is called once per frame
        void Update()
        {
            if (Input.GetKeyDown(KeyCode.F))
            {
                GCore_Effects.InitEffect("skull-3", gameObject);
            }
            if (Input.GetKeyDown(KeyCode.G))
            {
                GCore_Effects.InitEffect("fx-cross-slash", gameObject);
            }
            if (Input.GetKeyDown(KeyCode.H))
            {
                GCore_Effects.InitEffect("smoky-fire-1", gameObject);
            }
        }
    }
}
