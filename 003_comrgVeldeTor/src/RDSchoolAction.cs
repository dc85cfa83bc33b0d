/*
 * Declares the Ts struct listed by DNetSchoolAction, an integer plus a string flag; CombineNet
 * changes nothing.
 */
namespace com.rg.VeldeTor
{
	public class RDSchoolAction : com.rg.VeldeTor.RD
	{
		public RDSchoolAction()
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
