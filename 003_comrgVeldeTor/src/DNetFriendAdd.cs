/*
 * Carries two lists, ts and fs, of RDFriendAdd's Ts and Fs structs, which share one field layout.
 */
using System.Collections.Generic;

namespace com.rg.VeldeTor
{
	public class DNetFriendAdd : com.rg.VeldeTor.DNet
	{
		public System.Collections.Generic.List<com.rg.VeldeTor.RDFriendAdd.Ts> ts;

		public System.Collections.Generic.List<com.rg.VeldeTor.RDFriendAdd.Fs> fs;

		public DNetFriendAdd()
		{
		}
	}
}
