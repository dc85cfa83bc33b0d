/*
 * Holds a list of RDNpcFund.Ts structs and four integers: id, a, b and t.
 */
using System.Collections.Generic;

namespace com.rg.VeldeTor
{
	public class DNetNpcFund : com.rg.VeldeTor.DNet
	{
		public System.Collections.Generic.List<com.rg.VeldeTor.RDNpcFund.Ts> ts;

		public int id;

		public int a;

		public int b;

		public int t;

		public DNetNpcFund()
		{
		}
	}
}
