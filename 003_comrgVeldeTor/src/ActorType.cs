/*
 * Actor kinds with explicit codes from 1 to 8, with no member for 0 or 5.
 */
using UnityEngine;


namespace com.rg.VeldeTor
{
	public enum ActorType
	{
		Self = 1,
		Magic = 2,
		Enemy = 4,
		Task = 3,
		evt = 6,
		Static = 7,
        Pet = 8,
	}
}
