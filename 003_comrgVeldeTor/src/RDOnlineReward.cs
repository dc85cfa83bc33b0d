/*
 * Declares the five-integer Ts struct listed by DNetOnlineReward; CombineNet returns without
 * changing anything, whether the argument is null or not.
 */
namespace com.rg.VeldeTor
{
	public class RDOnlineReward : com.rg.VeldeTor.RD
	{
		public RDOnlineReward()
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
			public int s;

			public int f;

			public int t;

			public int i;

			public int n;
		}
	}
}
