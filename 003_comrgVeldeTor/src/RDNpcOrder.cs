/*
 * Declares the three-integer Ts struct listed by DNetNpcOrder; CombineNet changes nothing for any
 * argument.
 */
namespace com.rg.VeldeTor
{
	public class RDNpcOrder : com.rg.VeldeTor.RD
	{
		public RDNpcOrder()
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

		public struct Ts
		{
			public int i;

			public int n;

			public int m;
		}
	}
}
