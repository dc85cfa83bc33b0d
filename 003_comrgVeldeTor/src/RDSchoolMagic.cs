/*
 * Declares the Ts struct listed by DNetSchoolMagic, an integer plus a string flag; CombineNet
 * changes nothing.
 */
namespace com.rg.VeldeTor
{
	public class RDSchoolMagic : com.rg.VeldeTor.RD
	{
		public RDSchoolMagic()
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

			public string flag;
		}
	}
}
