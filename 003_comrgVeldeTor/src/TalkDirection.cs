/*
 * Talk positions; Right, not Left, is zero and therefore the default.
 */
using UnityEngine;

namespace com.rg.VeldeTor
{
	public enum TalkDirection
	{
		Right = 0,
		Left = 1,
		Middle = 2,
		LeftToRight = 3
	}
}
