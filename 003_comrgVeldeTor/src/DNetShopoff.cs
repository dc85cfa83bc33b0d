/*
 * Holds a string t and a list of RDShopoff.Ts objects.
 */
using System.Collections.Generic;

namespace com.rg.VeldeTor
{
	public class DNetShopoff : com.rg.VeldeTor.DNet
	{
		public string t;

		public System.Collections.Generic.List<com.rg.VeldeTor.RDShopoff.Ts> ts;

		public DNetShopoff()
		{
		}
	}
}
