using UnityEngine;

namespace AnimationOrTween
{
	/// <summary>
	/// DisableCondition determines what happens to the object that will be disabled on tween finish
	/// </summary>
	
	public enum DisableCondition
	{
		/// <summary>
		/// Signs match Direction: -1 for reverse, 1 for forward, 0 for none.
		/// </summary>
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}
}
