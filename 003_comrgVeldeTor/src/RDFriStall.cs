/*
 * Declares the Ts struct listed by DNetFriStall, whose string item is null by default; CombineNet
 * changes nothing.
 */
namespace com.rg.VeldeTor
{
	public class RDFriStall : com.rg.VeldeTor.RD
	{
		public RDFriStall()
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
			public int f;

			public int c;

			public int id;

			public string item;
		}
	}
}
