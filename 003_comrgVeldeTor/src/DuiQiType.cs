/*
 * Three values: Left as the zero default, Right as one, Center as two.
 */
using UnityEngine;

namespace com.rg.VeldeTor
{
	public enum DuiQiType 
	{
		Left = 0,
		Right = 1,
		Center = 2
	}
}
