/*
 * Shows, hides, destroys or toggles its own GameObject instantly, with no tweens; BackAction
 * toggles the admin panel with it.
 */
using UnityEngine;

public class FENNOVO_ObjectManipulation : MonoBehaviour
{
    public void onActive()
    {
        this.gameObject.SetActive(true);
    }
    public void onDisActive()
    {
        this.gameObject.SetActive(false);
    }
    public void onDestroy()
    {
        GameObject.Destroy(this.gameObject);
    }
    public void onSwitchState()
    {
        this.gameObject.SetActive(!this.gameObject.activeSelf);
    }
}
