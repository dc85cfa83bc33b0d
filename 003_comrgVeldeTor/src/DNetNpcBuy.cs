/*
 * Flat record of nine integer fields, the same names as DNetNpcSell in a different order.
 */
namespace com.rg.VeldeTor
{
	public class DNetNpcBuy : com.rg.VeldeTor.DNet
	{
		public int id;

		public int iid;

		public int n;

		public int p;

		public int f;

		public int a;

		public int maxp;

		public int minp;

		public int t;

		public DNetNpcBuy()
		{
		}
	}
}
