/*
 * Adopts DNetPayratio's list of PList entries as its own list; each entry has five string fields.
 */
using System.Collections.Generic;

namespace com.rg.VeldeTor
{
	public class RDPayratio : com.rg.VeldeTor.RD
	{
		public System.Collections.Generic.List<com.rg.VeldeTor.RDPayratio.PList> list;

		public RDPayratio()
		{
		}

		public override void CombineNet(com.rg.VeldeTor.DNet _data)
		{
			if (_data == null)
			{
				return;
			}
			// Throws InvalidCastException if _data is not a DNetPayratio, leaving list as it was.
			com.rg.VeldeTor.DNetPayratio dNetPayratio = (com.rg.VeldeTor.DNetPayratio)_data;
			// Shares the list rather than copying it, so adding to or removing from either side's
			// list shows up in the other.
			this.list = dNetPayratio.ts;
			return;
		}

		public class PList
		{
			public string i;

			public string r;

			public string g;

			public string q;

			public string f;

			public PList()
			{
			}
		}
	}
}
