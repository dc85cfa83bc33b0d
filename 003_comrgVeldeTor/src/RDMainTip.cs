/*
 * Field n mirrors DNetMainTip.n, but CombineNet never copies it; Ts is the element class of
 * DNetMainTip.ts, and its string c is null by default.
 */
namespace com.rg.VeldeTor
{
	public class RDMainTip : com.rg.VeldeTor.RD
	{
		public int n;

		public RDMainTip()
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

			public int m;

			public int f;

			public int t;

			public int a;

			public string c;

			public Ts()
			{
			}
		}
	}
}
