namespace AnimationOrTween
{
	/// <summary>
	/// Play animation in reverse or forward?
	/// </summary>
	
	public enum Direction
	{
		/// <summary>
		/// Reverse and Forward are -1 and +1, so a value can act as a sign; Toggle is zero.
		/// </summary>
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}
	
	/// <summary>
	/// What to do when the animation(s) are re-enabled.
	/// </summary>
	
	public enum EnableCondition
	{
		DoNothing,	// Note that integer value matters and is used in upgrade path
		EnableThenPlay,
		IgnoreDisabledState,
	}
	
	/// <summary>
	/// What to do when the animation(s) complete and are finished?
	/// </summary>
	
	public enum DisableCondition
	{
		/// <summary>
		/// Uses the same signs as Direction: -1 for reverse, 1 for forward, 0 for none.
		/// </summary>
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}
}
