/*
 * Declares the Ts and Ds element types for DNetExChange, where each Ts owns a list of Ds. The time
 * and d fields mirror DNetExChange's, but CombineNet leaves them unchanged for any argument.
 */
using System.Collections.Generic;

namespace com.rg.VeldeTor
{
	public class RDExchange : com.rg.VeldeTor.RD
	{
		public string time;

		public int d;

		public RDExchange()
		{
		}

		public override void CombineNet(com.rg.VeldeTor.DNet _data)
		{
			if (_data == null)
			{
				return;
			}
			return;
		}

		public class Ds
		{
			public int iid;

			public int inum;

			public int anum;

			public Ds()
			{
			}
		}

		public class Ts
		{
			public int did;

			public int dtype;

			public int ditem;

			public int dnum;

			public int dcnt;

			/// <summary>
			/// Starts empty rather than null, so each new Ts can be iterated or appended to at
			/// once.
			/// </summary>
			public System.Collections.Generic.List<com.rg.VeldeTor.RDExchange.Ds> ds = new System.Collections.Generic.List<com.rg.VeldeTor.RDExchange.Ds>();

			public Ts()
			{
			}
		}
	}
}
