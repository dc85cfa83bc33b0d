/*
 * Holds a list of RDNpcNeed.Ts structs and five integers: id, iid, p, f and a.
 */
using System.Collections.Generic;

namespace com.rg.VeldeTor
{
	public class DNetNpcNeed : com.rg.VeldeTor.DNet
	{
		public System.Collections.Generic.List<com.rg.VeldeTor.RDNpcNeed.Ts> ts;

		public int id;

		public int iid;

		public int p;

		public int f;

		public int a;

		public DNetNpcNeed()
		{
		}
	}
}
