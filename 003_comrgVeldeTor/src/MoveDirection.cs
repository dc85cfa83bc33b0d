/*
 * Four move directions numbered 0 to 3; Left is the default.
 */
using UnityEngine;

namespace com.rg.VeldeTor
{
	public enum MoveDirection
	{
		Left = 0,
		Right = 1,
		Up = 2,
		Down = 3
	}
}
