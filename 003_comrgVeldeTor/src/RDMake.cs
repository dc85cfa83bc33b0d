/*
 * Declares the nested element types for DNetMake: each Ts carries an info list of Info objects,
 * while CombineNet changes nothing for any argument.
 */
using System.Collections.Generic;

namespace com.rg.VeldeTor
{
	public class RDMake : com.rg.VeldeTor.RD
	{
		public RDMake()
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

		public class Ts
		{
			public int i;

			public int a;

			public int s;

			/// <summary>
			/// Stays null until assigned, so check it before iterating.
			/// </summary>
			public System.Collections.Generic.List<com.rg.VeldeTor.RDMake.Info> info;

			public Ts()
			{
			}
		}

		public class Info
		{
			public int i;

			public int t;

			public int n;

			public int an;

			public Info()
			{
			}
		}
	}
}
