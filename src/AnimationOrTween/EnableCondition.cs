using UnityEngine;

namespace AnimationOrTween
{
	/// <summary>
	/// EnableCondition determines what happens to the disbled target on tween start
	/// </summary>

	public enum EnableCondition
	{
		/// <summary>
		/// Zero is the default, so an unset field does nothing.
		/// </summary>
		DoNothing = 0,
		EnableThenPlay = 1,
	}
}
