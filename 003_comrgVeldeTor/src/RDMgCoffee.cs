/*
 * Declares the Fs struct listed by DNetMgCoffee, with one string, bosom; CombineNet leaves this
 * object unchanged for any argument.
 */
namespace com.rg.VeldeTor
{
	public class RDMgCoffee : com.rg.VeldeTor.RD
	{
		public RDMgCoffee()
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

		public struct Fs
		{
			public int id;

			public int cid;

			public string bosom;

			public int blvl;

			public int fullness;
		}
	}
}
