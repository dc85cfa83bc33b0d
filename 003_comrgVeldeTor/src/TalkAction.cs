/*
 * Talk display modes from Normal to AllScreen, numbered 0 to 2.
 */
using UnityEngine;

namespace com.rg.VeldeTor
{
	public enum TalkAction {
		Normal = 0,
		HalfScreen = 1,
		AllScreen = 2
	}
}
