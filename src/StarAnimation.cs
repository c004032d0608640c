/*
 * Drives a one-shot twinkle for a UI star. Play picks a random size, spin speed, parallax depth
 * and anchor, then Update steps through four timed stages (hidden, pop-in, hold, fade-out) before
 * SetNull hides the star and stops it. Each stage lasts 1/stageSpeed seconds, with vAnim running
 * from 0 to 1 inside the stage. The object needs UIWidget and FENNOVO_Parallax components.
 */
using UnityEngine;

public class StarAnimation : MonoBehaviour
{
    /// <summary>
    /// Progress rate per stage. Play replaces stage 0's rate with a random 2–22, so the hidden
    /// delay lasts about 0.05–0.5 s. Pop-in then takes 0.2 s, hold 1 s and fade about 0.33 s.
    /// </summary>
    float[] stageSpeed = new float[] { 1, 5, 1, 3 };
    /// <summary>
    /// -1 means idle; Update does nothing until Play sets it to 0.
    /// </summary>
    int animStep = -1;

    float vScale;
    float vRotate;
    float vDepth;
    float vAnim;

    public float ScaleDragging = 0.03f;
    public Vector2 ScaleDiv = new Vector2(0.2f, 1f);
    public Vector2 RotateDiv = new Vector2(-1f, 1f);
    public Vector2 ParallaxDiv = new Vector2(5f, 55f);
    public Vector2 MinPos = new Vector2(-1f, -1f);
    public Vector2 MaxPos = new Vector2(1f, 1f);
    Vector3 vPos;

    // Update is called once per frame
    void Update()
    {
        if(animStep < 0)
        {
            return;
        }

        // A finished stage resets progress and advances the step without reading stageSpeed. Step
        // 4 therefore reaches the default branch and never indexes past the array.
        if (vAnim >= 1)
        {
            vAnim = 0;
            animStep++;
        }
        else
        {
            vAnim += Time.deltaTime * stageSpeed[animStep];
        }


        if (vAnim >= 1)
        {
            vAnim = 1;
        }

        switch (animStep)
        {
            case 0:
                transform.localScale = Vector3.zero;
                break;

            case 1:
                // With the default ScaleDragging of 0.03, the jitter factor is re-rolled each
                // frame between 0.97 and 1.
                transform.localScale = Vector3.one * Core.Global.GCore_CurveCollection.inst.OverSemiWave.Evaluate(vAnim) * vScale * (1f - ScaleDragging * Random.value);
                GetComponent<UIWidget>().alpha = vAnim;
                break;

            case 2:
                transform.localScale = Vector3.one * vScale * (1f - ScaleDragging * Random.value);
                break;

            case 3:
                transform.localScale = Vector3.one * (1 - vAnim) * vScale * (1f - ScaleDragging * Random.value);
                GetComponent<UIWidget>().alpha = 1 - vAnim;

                // Depth and anchor shrink toward zero along with the fade.
                GetComponent<FENNOVO_Parallax>().depth = vDepth * (1 - vAnim);
                GetComponent<FENNOVO_Parallax>().anchor = vPos * (1 - vAnim);
                break;

            default:
                SetNull();
                break;
        }


        transform.localEulerAngles += Vector3.forward * vRotate * Time.deltaTime;

    }

    public void Play()
    {
        // Resets any run still in progress before the new random values are drawn.
        SetNull();
        animStep = 0;

        vScale = ScaleDiv.x + Random.value * (ScaleDiv.y - ScaleDiv.x);
        vRotate = RotateDiv.x + Random.value * (RotateDiv.y - RotateDiv.x);
        vDepth = GetComponent<FENNOVO_Parallax>().depth = ParallaxDiv.x + Random.value * (ParallaxDiv.y - ParallaxDiv.x);

        vPos =
            GetComponent<FENNOVO_Parallax>().anchor =
            Vector3.right * (MinPos.x + Random.value * (MaxPos.x - MinPos.x)) +
            Vector3.up * (MinPos.y + Random.value * (MaxPos.y - MinPos.y));

        stageSpeed[0] = 2 + 20f * Random.value;
    }

    void SetNull()
    {

        transform.localScale = Vector3.zero;
        GetComponent<UIWidget>().alpha = 0;
        vAnim = 0f;
        animStep = -1;
        vScale = 0f;
        vRotate = 0;
    }
}
