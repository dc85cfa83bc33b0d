/*
 * Declares the Ts struct listed by DNetTotalPay, with three integers and a string r; CombineNet
 * changes nothing.
 */
namespace com.rg.VeldeTor
{
	public class RDTotalPay : com.rg.VeldeTor.RD
	{
		public RDTotalPay()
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

			public int g;

			public int f;

			public string r;
		}
	}
}
