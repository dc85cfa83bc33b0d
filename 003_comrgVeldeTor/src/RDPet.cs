/*
 * Declares the Ts struct listed by DNetPet, with three integers and three strings; CombineNet
 * changes nothing for any argument.
 */
namespace com.rg.VeldeTor
{
	public class RDPet : com.rg.VeldeTor.RD
	{
		public RDPet()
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

			public string n;

			public string m;

			public string x;

			public int t;

			public int p;
		}
	}
}
