/*
 * Declares the Ts struct listed by DNetStall, with four integers and two strings; CombineNet
 * changes nothing for any argument.
 */
namespace com.rg.VeldeTor
{
	public class RDStall : com.rg.VeldeTor.RD
	{
		public RDStall()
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

			public int b;

			public int id;

			public int g;

			public string item;

			public string fri;
		}
	}
}
