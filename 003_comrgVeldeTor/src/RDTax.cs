/*
 * bhour and silver mirror DNetTax's strings, but CombineNet does not copy them; Ts is the element
 * class of DNetTax.ts.
 */
namespace com.rg.VeldeTor
{
	public class RDTax : com.rg.VeldeTor.RD
	{
		public string bhour;

		public string silver;

		public RDTax()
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

		public class Ts
		{
			public string info;

			public int time;

			public Ts()
			{
			}
		}
	}
}
