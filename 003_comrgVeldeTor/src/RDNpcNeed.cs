/*
 * Declares the two-integer Ts struct listed by DNetNpcNeed; CombineNet changes nothing for any
 * argument.
 */
namespace com.rg.VeldeTor
{
	public class RDNpcNeed : com.rg.VeldeTor.RD
	{
		public RDNpcNeed()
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
		}
	}
}
