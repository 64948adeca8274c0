using UnityEngine;

namespace AnimationOrTween
{
	/// <summary>
	/// What to do with the targets before the animation plays.
	/// </summary>

	public enum EnableCondition
	{
		/// <summary>
		/// Do not do anything -- don't activate nor deactivate the targets.
		/// </summary>

		DoNothing = 0,

		/// <summary>
		/// Enable the targets, then play the animations.
		/// </summary>

		EnableThenPlay = 1,
	}

	/// <summary>
	/// Whether the objects will be disabled when the animation finishes.
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// Keep the target enabled.
		/// </summary>

		DoNotDisable = 0,

		/// <summary>
		/// Disable the target after the animation plays forward.
		/// </summary>

		DisableAfterForward = 1,

		/// <summary>
		/// Disable the target after the animation finishes playing in reverse.
		/// </summary>

		DisableAfterReverse = -1,
	}

	/// <summary>
	/// Type of trigger to activate the tween.
	/// </summary>

	public enum Trigger
	{
		/// <summary>
		/// Play when the tween is activated with OnClick.
		/// </summary>

		OnClick = 0,

		/// <summary>
		/// Play when the tween is activated with OnHover.
		/// </summary>

		OnHover = 1,

		/// <summary>
		/// Play when the tween is activated with OnPress.
		/// </summary>

		OnPress = 2,

		/// <summary>
		/// Play when the tween is activated with OnHover(true)
		/// </summary>

		OnHoverTrue = 3,

		/// <summary>
		/// Play when the tween is activated with OnHover(false)
		/// </summary>

		OnHoverFalse = 4,

		/// <summary>
		/// Play when the tween is activated with OnPress(true)
		/// </summary>

		OnPressTrue = 5,

		/// <summary>
		/// Play when the tween is activated with OnPress(false)
		/// </summary>

		OnPressFalse = 6,

		/// <summary>
		/// Play when the tween is activated with OnActivate.
		/// </summary>

		OnActivate = 7,

		/// <summary>
		/// Play when the tween is activated with OnActivate(true)
		/// </summary>

		OnActivateTrue = 8,

		/// <summary>
		/// Play when the tween is activated with OnActivate(false)
		/// </summary>

		OnActivateFalse = 9,

		/// <summary>
		/// Play when the tween is activated with OnDoubleClick.
		/// </summary>

		OnDoubleClick = 10,

		/// <summary>
		/// Play when the tween is activated with OnSelect.
		/// </summary>

		OnSelect = 11,

		/// <summary>
		/// Play when the tween is activated with OnSelect(true)
		/// </summary>

		OnSelectTrue = 12,

		/// <summary>
		/// Play when the tween is activated with OnSelect(false)
		/// </summary>

		OnSelectFalse = 13,
	}

	/// <summary>
	/// Direction in which to play the tween.
	/// </summary>

	public enum Direction
	{
		/// <summary>
		/// Play in reverse.
		/// </summary>

		Reverse = -1,

		/// <summary>
		/// Toggle the play direction.
		/// </summary>

		Toggle = 0,

		/// <summary>
		/// Play forward.
		/// </summary>

		Forward = 1,
	}
}
