/*
 * Marker with None as the zero default, followed by NewBuild and NewRes.
 */
using UnityEngine;

namespace com.rg.VeldeTor
{
	public enum NewItemTpye
	{
		None = 0,
		NewBuild = 1,
		NewRes = 2,
	}
}
