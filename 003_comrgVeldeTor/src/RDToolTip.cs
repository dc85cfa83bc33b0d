/*
 * Declares Gs and Ts, separate classes with the same two integers, for DNetToolTip's gs and ts
 * lists; CombineNet changes nothing.
 */
namespace com.rg.VeldeTor
{
	public class RDToolTip : com.rg.VeldeTor.RD
	{
		public RDToolTip()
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

		public class Gs
		{
			public int i;

			public int n;

			public Gs()
			{
			}
		}

		public class Ts
		{
			public int i;

			public int n;

			public Ts()
			{
			}
		}
	}
}
