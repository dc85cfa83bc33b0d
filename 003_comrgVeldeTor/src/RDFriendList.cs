/*
 * Declares the Ts struct listed by DNetFriendList: the RDFriendInvite.Ts fields plus an integer
 * flag. CombineNet changes nothing.
 */
namespace com.rg.VeldeTor
{
	public class RDFriendList : com.rg.VeldeTor.RD
	{
		public RDFriendList()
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

			public int flag;
		}
	}
}
