/*
 * Drag modes: DragNormal is the zero default, DragOut is one.
 */
using UnityEngine;

namespace com.rg.VeldeTor
{
	public enum DragType {
		DragNormal = 0,
		DragOut = 1
	}
}
