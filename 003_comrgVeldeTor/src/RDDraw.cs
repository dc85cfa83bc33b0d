/*
 * Declares the Ts class listed by DNetDraw; CombineNet returns without touching any field, whether
 * or not its argument is null.
 */
namespace com.rg.VeldeTor
{
	public class RDDraw : com.rg.VeldeTor.RD
	{
		public RDDraw()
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
			public int b;

			public int i;

			public int f;

			public Ts()
			{
			}
		}
	}
}
