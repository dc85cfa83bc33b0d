/*
 * Declares the four-integer Ts class listed by DNetSkin; CombineNet returns without changing
 * anything for any argument.
 */
namespace com.rg.VeldeTor
{
	public class RDSkin : com.rg.VeldeTor.RD
	{
		public RDSkin()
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

			public int f;

			public int m;

			public int t;

			public Ts()
			{
			}
		}
	}
}
