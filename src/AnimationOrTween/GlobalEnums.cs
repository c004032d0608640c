namespace AnimationOrTween
{
	/// <summary>
	/// Defines the direction in which the animation should play
	/// </summary>

	public enum Direction
	{
		/// <summary>
		/// Values carry a sign: -1 plays backward, 1 plays forward, and 0 is the neutral case.
		/// </summary>
		Reverse = -1,
		/// <summary>
		/// Toggle is 0, so it is the default value of any Direction field.
		/// </summary>
		Toggle = 0,
		Forward = 1,
	}

	/// <summary>
	/// Define when do we need to disable the animation.
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// Numbers match Direction (-1 reverse, 0 none, 1 forward), so an int cast of either enum
		/// lines up with the other. Change both together.
		/// </summary>
		DisableAfterReverse = -1,
		/// <summary>
		/// DoNotDisable is 0, so it is the default of a field that was never set.
		/// </summary>
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}

	/// <summary>
	/// Define what to do if we are disabled when TweenPlay is called.
	/// </summary>

	public enum EnableCondition
	{
		/// <summary>
		/// Zero is DoNothing, so a default-initialized value leaves a disabled object alone.
		/// </summary>
		DoNothing = 0,
		EnableThenPlay = 1,
		/// <summary>
		/// Numbers are explicit; give a new option a new number instead of renumbering these.
		/// </summary>
		IgnoreDisabledState = 2,
	}

	/// <summary>
	/// Trigger mode defines the action needed to activate the animation.
	/// </summary>

	public enum Trigger
	{
		/// <summary>
		/// Activate by clicking on the object, play forward, reverse on next click.
		/// </summary>

		OnClick = 0,

		/// <summary>
		/// Activate the animation when the cursor hovers over this object, will play in reverse when the cursor leaves.
		/// </summary>

		OnHover = 1,

		/// <summary>
		/// Activate the animation when the object is being pressed, reverse when no longer pressed.
		/// </summary>

		OnPress = 2,
	
		/// <summary>
		/// Similar to hover, if the object with collider (UIWidget or UIPanel) is inside the mouse, the animation will play forward.
		/// However as soon as the mouse exits, it will play in reverse.
		/// </summary>
		OnHoverTrue = 3,

		/// <summary>
		/// Similar to hover, if the object with collider (UIWidget or UIPanel) is NOT under the mouse, the animation will play forward.
		/// However as soon as the mouse enters, it will play in reverse.
		/// </summary>
		OnHoverFalse = 4,


		/// <summary>
		/// Similar to press, if the object with collider (UIWidget or UIPanel) is pressed, the animation will play forward.
		/// However as soon as the mouse exits, it will play in reverse.
		/// </summary>
		OnPressTrue = 5,

		/// <summary>
		/// Similar to press, if the object with collider (UIWidget or UIPanel) is NOT pressed, the animation will play forward.
		/// However as soon as the mouse is pressed, it will play in reverse.
		/// </summary>
		OnPressFalse = 6,

		/// <summary>
		/// Activates once when the scene starts. Direction specifies if it should play in reverse or not.
		/// </summary>
		OnActivate = 7,

		/// <summary>
		/// Sets the animation active if the boolean is 'true'.
		/// Sets the animation inactive if the booleal is 'false'.
		/// </summary>
		OnActivateTrue = 8,
		
		/// <summary>
		/// Sets the animation active if the boolean is 'false'.
		/// Sets the animation inactive if the booleal is 'true'.
		/// </summary>
		OnActivateFalse = 9,

		/// <summary>
		/// Activate by double-clicking the object, play forward, reverse on next click.
		/// </summary>

		OnDoubleClick = 10,

		/// <summary>
		/// Triggers an animation when UI element becomes selected with controller or keyboard.
		/// </summary> 

		OnSelect = 11,

		/// <summary>
		/// Similar to OnSelect, if the object with collider (UIWidget or UIPanel) is selected with controller or keyboard, the animation will play forward.
		/// </summary>
		OnSelectTrue = 12,

		/// <summary>
		/// Similar to OnSelect, if the object with collider (UIWidget or UIPanel) stops being selected, the animation will play forward.
		/// </summary>
		OnSelectFalse = 13,
	}
}
