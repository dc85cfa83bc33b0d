/*
 * Holds a list of RDFriendList.Ts structs together with an integer maxfri field.
 */
using System.Collections.Generic;

namespace com.rg.VeldeTor
{
	public class DNetFriendList : com.rg.VeldeTor.DNet
	{
		public System.Collections.Generic.List<com.rg.VeldeTor.RDFriendList.Ts> ts;

		public int maxfri;

		public DNetFriendList()
		{
		}
	}
}
