/*
 * Gives a button press feedback and click dispatch. NGUI input callbacks set a pressed flag, and
 * Update moves an animation factor toward 1 or 0. That factor shrinks trButton and tints every
 * widget found under the button. Clicks run onClickEvents unless the button has been deactivated.
 * A shared static hint mode lets SetHalpBtn attach a pooled marker to one button; while it is on,
 * only that button answers clicks, and its click returns the markers and clears the mode.
 */
using System.Collections.Generic;
using UnityEngine;

public class FENNOVO_Button : MonoBehaviour
{
	/// <summary>
	/// At full press the button is scaled to 95%.
	/// </summary>
	private const float minScale = 0.95f;
	/// <summary>
	/// Factor units per second: 0 to 1 takes about 0.1 s.
	/// </summary>
	private const float speedAnim = 10.0f;

	/// <summary>
	/// Shared by all buttons and created on the first SetHalpBtn call.
	/// </summary>
	public static Core.Global.OCore_ObjectPool poolIndicator;
	public GameObject objIndicator;

	public bool isResizeByTransfrom = true;
	public Transform trButton;
	public bool isChangeColor = true;
	public bool isResizing = true;
    public List<EventDelegate> onClickEvents = new List<EventDelegate>();

    private bool isPressed = false;
    private float factorAnimValue = 0;
    /// <summary>
    /// Filled once in Awake; widgets added later are not tinted.
    /// </summary>
    private List<UIWidget> listWgt = new List<UIWidget>();
    private bool isActive = true;

    private static Color cAnim = new Color(0.9f, 0.9f, 0.9f, 1f);
    private static Color cDeactive = new Color(0.6f, 0.6f, 0.6f, 1f);

	/// <summary>
	/// Also read by BackAction to suppress scene navigation.
	/// </summary>
	public static bool isHalpIndicator = false;
	/// <summary>
	/// Attaches a pulsing hint marker to btn, only if btn is active in the hierarchy. While
	/// isHalpIndicator is set, every FENNOVO_Button ignores clicks except the one holding a marker.
	/// </summary>
	public static void SetHalpBtn(FENNOVO_Button btn)
	{
		Debug.LogError("Start Halp");
		if (btn.gameObject.activeInHierarchy)
		{
			if (poolIndicator == null)
			{
				poolIndicator = new Core.Global.OCore_ObjectPool (PrefabCollection.inst.gameObject, PrefabCollection.Get ("BtnIndicator"));
			}

			isHalpIndicator = true;

			btn.objIndicator = poolIndicator.InitObject (btn.gameObject);
			// Unit scale and zero position centre the marker on the button.
			btn.objIndicator.transform.localScale = Vector3.one;
			btn.objIndicator.transform.localPosition = Vector3.zero;

			btn.objIndicator.GetComponent<TweenAlpha> ().PlayForward ();
			btn.objIndicator.GetComponent<TweenScale> ().PlayForward ();
			// A large depth plus a raised render queue draw the marker over the button's widgets.
			btn.objIndicator.GetComponent<UIWidget> ().depth = 800;
			if (btn.objIndicator.GetComponent<UIWidget>().drawCall != null)
				btn.objIndicator.GetComponent<UIWidget> ().drawCall.renderQueue += 1;
		}
	}

	/// <summary>
	/// The setter clamps to [0,1] and applies the visuals at once. For example, 1.2 is stored as 1,
	/// and a curve value of 1 gives scale 0.95 and a tint of 0.9 grey.
	/// </summary>
	private float factorAnim
    {
        get { return factorAnimValue; }
        set
        {
            factorAnimValue = value;
            if (factorAnimValue < 0)
                factorAnimValue = 0;
            if (factorAnimValue > 1)
                factorAnimValue = 1;

            var posAnim = Core.Global.GCore_CurveCollection.inst.OverSemiWave.Evaluate(factorAnimValue);
            if (isResizing && trButton != null)
            {
                this.trButton.localScale = Vector3.Lerp(Vector3.one, Vector3.one * minScale, posAnim);
            }
            if (isChangeColor)
            {
                Color cLerp = Color.Lerp(Color.white, cAnim, posAnim);
                foreach (var wgt in listWgt)
                {
                    wgt.color = cLerp;
                }
            }
        }
    }
    /// <summary>
    /// Dragging off the button releases the pressed look, and dragging back on restores it.
    /// </summary>
    void OnDragOver()
    {
        isPressed = true;
    }
    void OnDragOut()
    {
        isPressed = false;
    }
    void OnPress(bool isPres)
    {
        isPressed = isPres;
    }
    void OnClick()
    {
        // An inactive button swallows the click.
        if (!isActive)
            return;

		if (isHalpIndicator)
		{
			// objIndicator is kept after the pool takes the marker back, so it must still sit here.
			if (objIndicator != null && objIndicator.transform.parent == transform)
			{
				poolIndicator.ReturnAllItems ();
				isHalpIndicator = false;
				Debug.LogError ("Cancel Halp");

				EventDelegate.Execute (onClickEvents);
			}
		}
		else
		{
			EventDelegate.Execute(onClickEvents);
		}
    }

    public void SetActive(bool v)
    {
        isActive = v;

        // Resetting to 0 paints the widgets white through the setter; when deactivating, that
        // white is then overwritten with grey.
        factorAnim = 0;

        if (isChangeColor && !isActive)
        {
            foreach (var wgt in listWgt)
            {
                wgt.color = cDeactive;
            }
        }
    }
    void Update()
    {
        // Animation stops while inactive, so the grey tint is not replaced.
        if (!isActive)
            return;

        if (isPressed && this.factorAnim < 1)
        {
            // At 60 fps each step is about 0.167, so the factor reaches 1 in six frames, the last
            // step clamped.
            this.factorAnim += (speedAnim) * Time.deltaTime;
        }
        else
        if (!isPressed && this.factorAnim > 0)
        {
            this.factorAnim -= (speedAnim) * Time.deltaTime;
        }
    }
    /// <summary>
    /// A button hidden while held comes back unpressed and at full size.
    /// </summary>
    void OnDisable()
    {
        isPressed = false;
        this.factorAnim = 0;
    }
    void Awake()
    {
        CollectWidgetsInParent(this.transform);
        // Adds a collider the size of trButton's widget and a widget with the same depth. Widgets
        // are collected before this, so a newly added widget on this object is not tinted.
        if (isResizeByTransfrom && trButton != null)
        {
            var width = trButton.GetComponent<UIWidget>().width;
            var height = trButton.GetComponent<UIWidget>().height;
            var collider = NGUITools.AddMissingComponent<BoxCollider2D>(this.gameObject);
            collider.size = Vector2.right * width + Vector2.up * height;

            var widget = NGUITools.AddMissingComponent<UIWidget>(this.gameObject);
            widget.depth = trButton.GetComponent<UIWidget>().depth;
        }
    }
    /// <summary>
    /// Walks depth first, including the starting transform itself.
    /// </summary>
    void CollectWidgetsInParent(Transform anch)
    {
        if (anch.GetComponent<UIWidget>() != null)
        {
            listWgt.Add(anch.GetComponent<UIWidget>());
        }
        for (int i = 0; i < anch.childCount; i++)
        {
            CollectWidgetsInParent(anch.GetChild(i));
        }
    }
}
