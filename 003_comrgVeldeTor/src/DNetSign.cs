/*
 * Holds integers m, d and t, mirrored by RDSign, plus a list of RDSign.Ts objects.
 */
using System.Collections.Generic;

namespace com.rg.VeldeTor
{
	public class DNetSign : com.rg.VeldeTor.DNet
	{
		public int m;

		public int d;

		public int t;

		public System.Collections.Generic.List<com.rg.VeldeTor.RDSign.Ts> ts;

		public DNetSign()
		{
		}
	}
}
