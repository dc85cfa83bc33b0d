/*
 * Holds integers n, t and d, mirrored by RDItemShopList, plus a list of RDItemShopList.Ts objects.
 */
using System.Collections.Generic;

namespace com.rg.VeldeTor
{
	public class DNetItemShopList : com.rg.VeldeTor.DNet
	{
		public int n;

		public int t;

		public int d;

		public System.Collections.Generic.List<com.rg.VeldeTor.RDItemShopList.Ts> ts;

		public DNetItemShopList()
		{
		}
	}
}
