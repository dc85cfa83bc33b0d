/*
 * Holds a list of RDDormGift.Ts structs plus five integer fields, all null or zero until assigned.
 */
using System.Collections.Generic;

namespace com.rg.VeldeTor
{
	public class DNetDormGift : com.rg.VeldeTor.DNet
	{
		public System.Collections.Generic.List<com.rg.VeldeTor.RDDormGift.Ts> ts;

		public int tt;

		public int tn;

		public int gi;

		public int gn;

		public int im;

		public DNetDormGift()
		{
		}
	}
}
