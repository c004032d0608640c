/*
 * Places a pooled card under the target anchor chosen by pos, resets its position, scale and
 * alpha, draws it at depth 1 and disables dragging so it stays in place.
 */
using UnityEngine;


namespace UI.Battle
{
    public class TargetDeck : MonoBehaviour
    {

        public static void InitNewCard(int pos)
        {
            int num = 0;

            if (num < 0)
            {
                Debug.LogError("WRONG ID !!!");
                return;
            }
            Debug.LogError("INIT CARD " + num + "   pos = " + pos);
            // pos indexes objAnchorsTarget, so it must be within that collection's range.
            GameObject t_obj = UIBattle.poolCards.InitObject(UIBattle.inst.objAnchorsTarget[pos]);
            t_obj.name = "Card_" + num;
            t_obj.SetActive(true);
            t_obj.transform.localPosition = Vector3.zero;
            t_obj.transform.localScale = Vector3.one;
            t_obj.GetComponent<CardComponent>().depth = 1;
            t_obj.GetComponent<UIDragDropItem>().enabled = false;
            t_obj.GetComponent<UIWidget>().alpha = 1f;
        }
    }
}
