/*
 * Declares the two-integer Ts struct used by DNetDormGift.ts; CombineNet changes nothing for any
 * argument.
 */
namespace com.rg.VeldeTor
{
	public class RDDormGift : com.rg.VeldeTor.RD
	{
		public RDDormGift()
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
