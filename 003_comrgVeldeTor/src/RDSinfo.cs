/*
 * Copies p, x and y from a DNetSinfo, then writes a message to the Unity console through
 * Debug.Log.
 */
using UnityEngine;

namespace com.rg.VeldeTor
{
	public class RDSinfo : com.rg.VeldeTor.RD
	{
		public string p;

		public int x;

		public string y;

		public RDSinfo()
		{
		}

		public override void CombineNet(com.rg.VeldeTor.DNet _data)
		{
			if (_data == null)
			{
				return;
			}
			// Throws InvalidCastException for any other DNet type, before any field changes or
			// anything is logged.
			com.rg.VeldeTor.DNetSinfo dNetSinfo = (com.rg.VeldeTor.DNetSinfo)_data;
			this.p = dNetSinfo.p;
			this.x = dNetSinfo.x;
			this.y = dNetSinfo.y;
			UnityEngine.Debug.Log("加载完毕");
			return;
		}
	}
}
