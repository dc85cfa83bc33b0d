/*
 * Sell categories coded 1 and 2; no member holds zero.
 */
using UnityEngine;

namespace com.rg.VeldeTor
{
	public enum SellItemType	
	{
		SELL_BUILD = 1,
		SELL_DECORATE = 2,
	}
}
