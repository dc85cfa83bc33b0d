/*
 * Declares the one-string Ts struct listed by DNetMagic; CombineNet changes nothing for any
 * argument.
 */
namespace com.rg.VeldeTor
{
	public class RDMagic : com.rg.VeldeTor.RD
	{
		public RDMagic()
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
			public string i;
		}
	}
}
