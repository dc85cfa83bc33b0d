/*
 * Declares the Ts struct listed by DNetFriendInvite; CombineNet returns without changing anything,
 * for null or any other argument.
 */
namespace com.rg.VeldeTor
{
	public class RDFriendInvite : com.rg.VeldeTor.RD
	{
		public RDFriendInvite()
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
			public string id;

			public string name;

			public int lv;

			public int headid;
		}
	}
}
