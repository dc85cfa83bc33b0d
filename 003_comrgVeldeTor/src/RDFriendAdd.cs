/*
 * Declares Fs and Ts for DNetFriendAdd's two lists; CombineNet changes nothing for any argument.
 */
namespace com.rg.VeldeTor
{
	public class RDFriendAdd : com.rg.VeldeTor.RD
	{
		public RDFriendAdd()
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

		/// <summary>
		/// Fs and Ts have identical fields but are distinct types, so one cannot be assigned to the
		/// other without copying each field.
		/// </summary>
		public struct Fs
		{
			public string id;

			public string name;

			public int lv;

			public int headid;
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
