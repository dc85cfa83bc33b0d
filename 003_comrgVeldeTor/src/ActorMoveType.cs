/*
 * Chooses between looping and one-shot movement; Loop is zero and so the default.
 */
using UnityEngine;

namespace com.rg.VeldeTor
{
	public enum ActorMoveType
	{
		Loop = 0,
		Once = 1,
	}
}
