/*
 * Has a build field of DNetCsb.CsbTs type, like DNetReceive.build, but CombineNet never copies it;
 * Ts is the element class of DNetReceive.item.
 */
namespace com.rg.VeldeTor
{
	public class RDReceive : com.rg.VeldeTor.RD
	{
		public com.rg.VeldeTor.DNetCsb.CsbTs build;

		public RDReceive()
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

			public Ts()
			{
			}
		}
	}
}
