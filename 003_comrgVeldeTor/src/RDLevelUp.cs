/*
 * Declares the Ts struct listed by DNetLevelUp, with three integers and three strings; CombineNet
 * changes nothing for any argument.
 */
namespace com.rg.VeldeTor
{
	public class RDLevelUp : com.rg.VeldeTor.RD
	{
		public RDLevelUp()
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

			public int l;

			public int f;

			public string r;

			public string t;

			public string c;
		}
	}
}
