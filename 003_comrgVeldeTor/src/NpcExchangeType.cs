/*
 * Five exchange kinds numbered 0 to 4, with Buy as the default.
 */
using UnityEngine;

namespace com.rg.VeldeTor
{
	public enum NpcExchangeType
	{
		Buy = 0,
		Sell = 1,
		Need = 2,
		Order = 3,
		Fund = 4
	}
}
