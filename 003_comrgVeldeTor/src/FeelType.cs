/*
 * Three mood values; Calm is an alias of General, so both equal zero.
 */
using UnityEngine;

namespace com.rg.VeldeTor
{
	public enum FeelType
	{
		General = 0,
		Happy = 1,
		Sad = 2,
		Calm = General//平静
	}
}
