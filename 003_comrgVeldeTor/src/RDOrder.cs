/*
 * Declares the element types for DNetOrder: each Ts carries an fs list of FS objects, while
 * CombineNet changes nothing for any argument.
 */
using System.Collections.Generic;

namespace com.rg.VeldeTor
{
	public class RDOrder : com.rg.VeldeTor.RD
	{
		public RDOrder()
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

			public string n;

			public int s;

			public int a;

			public int e;

			public int f;

			public int t;

			/// <summary>
			/// Null until assigned; FS here is this type's own upper-case nested class, distinct
			/// from the Fs structs declared elsewhere.
			/// </summary>
			public System.Collections.Generic.List<com.rg.VeldeTor.RDOrder.FS> fs;

			public Ts()
			{
			}
		}

		public class FS
		{
			public int iid;

			public int inum;

			public int anum;

			public FS()
			{
			}
		}
	}
}
