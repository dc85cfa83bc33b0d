/*
 * Four action codes from 1 to 4; no member is zero, so an unassigned value matches none of them.
 */
using UnityEngine;

namespace com.rg.VeldeTor
{
	public enum ActionType
	{
		FIRE_ACTION = 1,
		DEWATER_ACTION = 2,
		CLEAN_ANTION = 3,
		SORT_ACTION = 4,
	}
}
