/*
 * Flat record of nine integer fields, all zero until assigned, sharing its field names with
 * DNetNpcBuy.
 */
namespace com.rg.VeldeTor
{
	public class DNetNpcSell : com.rg.VeldeTor.DNet
	{
		public int id;

		public int iid;

		public int n;

		public int t;

		public int p;

		public int f;

		public int a;

		public int maxp;

		public int minp;

		public DNetNpcSell()
		{
		}
	}
}
