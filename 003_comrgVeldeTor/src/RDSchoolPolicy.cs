/*
 * Declares the Ts struct listed by DNetSchoolPolicy: RDSchoolAction.Ts's layout plus an integer
 * gold. CombineNet changes nothing.
 */
namespace com.rg.VeldeTor
{
	public class RDSchoolPolicy : com.rg.VeldeTor.RD
	{
		public RDSchoolPolicy()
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

			public int gold;
		}
	}
}
