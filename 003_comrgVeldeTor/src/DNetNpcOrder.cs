/*
 * Holds a list of RDNpcOrder.Ts structs and three integers: id, s and e.
 */
using System.Collections.Generic;

namespace com.rg.VeldeTor
{
	public class DNetNpcOrder : com.rg.VeldeTor.DNet
	{
		public System.Collections.Generic.List<com.rg.VeldeTor.RDNpcOrder.Ts> ts;

		public int id;

		public int s;

		public int e;

		public DNetNpcOrder()
		{
		}
	}
}
