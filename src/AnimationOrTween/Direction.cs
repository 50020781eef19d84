using UnityEngine;

namespace AnimationOrTween
{
	/// <summary>
	/// Direction enum determines whether the animation should play in its default direction, reverse, or toggle based on where it currently is.
	/// </summary>

	public enum Direction
	{
		/// <summary>
		/// Negating a value swaps Forward and Reverse; Toggle stays zero.
		/// </summary>
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}
}
