/*
 * Holds a list of RDFriendInvite.Ts structs and an integer invi field.
 */
using System.Collections.Generic;

namespace com.rg.VeldeTor
{
	public class DNetFriendInvite : com.rg.VeldeTor.DNet
	{
		public System.Collections.Generic.List<com.rg.VeldeTor.RDFriendInvite.Ts> ts;

		public int invi;

		public DNetFriendInvite()
		{
		}
	}
}
