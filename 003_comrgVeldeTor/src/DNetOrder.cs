/*
 * Carries one list of RDOrder.Ts objects, each holding its own fs list.
 */
using System.Collections.Generic;

namespace com.rg.VeldeTor
{
	public class DNetOrder : com.rg.VeldeTor.DNet
	{
		public System.Collections.Generic.List<com.rg.VeldeTor.RDOrder.Ts> ts;

		public DNetOrder()
		{
		}
	}
}
