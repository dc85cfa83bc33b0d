/*
 * Gem is zero and Coin is one, the reverse of MoneyType's values.
 */
using UnityEngine;

namespace com.rg.VeldeTor
{
	public enum PayType
	{
		Gem = 0,
		Coin = 1
	}
}
