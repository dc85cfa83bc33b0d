/*
 * Current input mode; None, at zero, is the default.
 */
using UnityEngine;

namespace com.rg.VeldeTor
{
	public enum InputType {
		None = 0,
		Buildind = 1,
		DragMap = 2
	}
}
