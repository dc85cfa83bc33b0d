/*
 * Holds a list of RDStall.Ts structs and five integers: n, gn, fn, pt and fm.
 */
using System.Collections.Generic;

namespace com.rg.VeldeTor
{
	public class DNetStall : com.rg.VeldeTor.DNet
	{
		public System.Collections.Generic.List<com.rg.VeldeTor.RDStall.Ts> ts;

		public int n;

		public int gn;

		public int fn;

		public int pt;

		public int fm;

		public DNetStall()
		{
		}
	}
}
