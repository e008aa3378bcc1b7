namespace AnimationOrTween
{
	/// <summary>
	/// Direction that the animation should play.
	/// </summary>
	
	public enum Direction
	{
		Reverse = -1,
		Toggle	= 0,
		Forward = 1,
	}

	/// <summary>
	/// UI event trigger conditions that activate the tween.
	/// </summary>

	public enum Trigger
	{
		OnClick,
		OnHover,
		OnPress,
		OnHoverTrue,
		OnHoverFalse,
		OnPressTrue,
		OnPressFalse,
		OnActivate,
		OnActivateTrue,
		OnActivateFalse,
		OnDoubleClick,
		OnSelect,
		OnSelectTrue,
		OnSelectFalse,
	}

	/// <summary>
	/// What to do if the target game object is disabled when the tween finishes playing in reverse.
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// Do nothing if the target object is disabled.
		/// </summary>

		DoNotDisable = 0,

		/// <summary>
		/// Disable the target object if the tween is playing in reverse.
		/// </summary>

		DisableAfterReverse = -1,

		/// <summary>
		/// Disable the target object if the tween is playing forward.
		/// </summary>

		DisableAfterForward = 1,
	}

	/// <summary>
	/// What should happen if the target game object is disabled when the tween begins.
	/// </summary>

	public enum EnableCondition
	{
		/// <summary>
		/// Do nothing else.
		/// </summary>

		DoNothing = 0,

		/// <summary>
		/// First enable the target object.
		/// </summary>

		EnableThenPlay = 1,

		/// <summary>
		/// Play the tween regardless of the enabled state of the object.
		/// </summary>

		IgnoreDisabledState = 2,
	}
}
