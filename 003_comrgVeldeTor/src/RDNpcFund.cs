/*
 * Declares the two-integer Ts struct listed by DNetNpcFund; CombineNet changes nothing for any
 * argument.
 */
namespace com.rg.VeldeTor
{
	public class RDNpcFund : com.rg.VeldeTor.RD
	{
		public RDNpcFund()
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
