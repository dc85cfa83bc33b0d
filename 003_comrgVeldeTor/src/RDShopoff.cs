/*
 * Declares the Ts class listed by DNetShopoff, with five integers and one string n; CombineNet
 * leaves this object unchanged.
 */
namespace com.rg.VeldeTor
{
	public class RDShopoff : com.rg.VeldeTor.RD
	{
		public RDShopoff()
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

			public int id;

			public string n;

			public int f;

			public int g;

			public int p;

			public Ts()
			{
			}
		}
	}
}
