using UnityEngine;
namespace AnimationOrTween
{
	/// <summary>
	/// Animation direction: forward, reverse, or toggled.
	/// </summary>

	public enum Direction
	{
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}

	/// <summary>
	/// When the animation becomes disabled.
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// Explicit values give each condition the sign of its matching Direction, e.g.
		/// DisableAfterReverse and Reverse are both -1.
		/// </summary>
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}

	/// <summary>
	/// What to do when the animation becomes enabled.
	/// </summary>

	public enum EnableCondition
	{
		DoNothing = 0,
		EnableThenPlay = 1,
		IgnoreDisabledState = 2,
	}
	
	
	/// <summary>
	/// Values are implicit from 0 in declared order, so reordering changes them.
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
}
