/*
 * Two list button modes: OriginalList at zero by default, HeadList at one.
 */
using UnityEngine;


namespace com.rg.VeldeTor
{
	public enum BtnTpye
	{
		OriginalList=0,
		HeadList=1
	}
}
