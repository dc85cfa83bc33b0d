/*
 * Fields m, d and t mirror DNetSign's, yet CombineNet copies none of them; Ts is the element class
 * of DNetSign.ts.
 */
namespace com.rg.VeldeTor
{
	public class RDSign : com.rg.VeldeTor.RD
	{
		public int m;

		public int d;

		public int t;

		public RDSign()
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
			public int i;

			public int v;

			public int t;

			public string c;

			public int f;

			public Ts()
			{
			}
		}
	}
}
