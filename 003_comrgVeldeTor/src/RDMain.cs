/*
 * Declares Ts and Us, two structs with the same two integers, for DNetMain's ts and us lists;
 * CombineNet changes nothing.
 */
namespace com.rg.VeldeTor
{
	public class RDMain : com.rg.VeldeTor.RD
	{
		public RDMain()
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

		public struct Us
		{
			public int i;

			public int n;
		}
	}
}
