/*
 * Declares the Ts struct listed by DNetPoster, with three integers and two strings; CombineNet
 * changes nothing.
 */
namespace com.rg.VeldeTor
{
	public class RDPoster : com.rg.VeldeTor.RD
	{
		public RDPoster()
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

			public string item;

			public string fri;

			public int h;

			public int sp;
		}
	}
}
