/*
 * Fields n, t and d mirror DNetItemShopList's, but CombineNet does not copy them; Ts is the
 * element class of DNetItemShopList.ts.
 */
namespace com.rg.VeldeTor
{
	public class RDItemShopList : com.rg.VeldeTor.RD
	{
		public int n;

		public int t;

		public int d;

		public RDItemShopList()
		{
		}

		public override void CombineNet(com.rg.VeldeTor.DNet _data)
		{
			if (_data == null)
			{
				return;
			}
			return;
		}

		public class Ts
		{
			public int i;

			public int n;

			public int p;

			public int f;

			public Ts()
			{
			}
		}
	}
}
