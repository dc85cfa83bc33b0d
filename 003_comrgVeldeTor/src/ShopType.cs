/*
 * Shop categories coded 1 and 2; no member is zero.
 */
using UnityEngine;

namespace com.rg.VeldeTor
{
	public enum ShopType
	{
		PET_VALUE=1,TOY_VALUE=2
	}
}
