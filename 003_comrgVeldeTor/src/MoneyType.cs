/*
 * Coin is zero and Gem is one, the reverse of PayType's values.
 */
using UnityEngine;

namespace com.rg.VeldeTor
{
	public enum MoneyType
	{
		Coin = 0,
		Gem = 1
	}
}
