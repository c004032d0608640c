/*
 * Test panel that binds two sliders to the saved music and effect volumes; F5 queues the main
 * theme and F6 plays the click.
 */
using UnityEngine;
using Core.Global;

public class Test_Audio : MonoBehaviour 
{
    public UISlider slideBg;
    public UISlider slideFx;
    
    private bool isInited = false;
	public void SaveParams()
    {
        if (!isInited) return;
        GCore_Audio.volumeBg = slideBg.value;
        GCore_Audio.volumeEffects = slideFx.value;
    }

    void Update()
    {
        // Sliders are filled once GCore_Audio has woken, and SaveParams waits for that, so early
        // slider changes cannot overwrite saved volumes.
        if(!isInited&&GCore_Audio.isAwaked)
        {
            slideBg.value = GCore_Audio.volumeBg;
            slideFx.value = GCore_Audio.volumeEffects;
            isInited = true;
        }

        if (Input.GetKeyDown(KeyCode.F5))
        {
            GCore_Audio.PlayBg(GCore_Audio.inst.bgMain, 1);
        }
        if (Input.GetKeyDown(KeyCode.F6))
        {
            GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);
        }
    }
}
