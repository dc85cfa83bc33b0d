/*
 * Holds four integers, two strings and two lists, of RDMain.Ts and RDMain.Us structs, which share
 * the same two-integer layout.
 */
using System.Collections.Generic;

namespace com.rg.VeldeTor
{
	public class DNetMain : com.rg.VeldeTor.DNet
	{
		public int e;

		public int st;

		public int ct;

		public string coord;

		public string upn;

		public int upv;

		public System.Collections.Generic.List<com.rg.VeldeTor.RDMain.Ts> ts;

		public System.Collections.Generic.List<com.rg.VeldeTor.RDMain.Us> us;

		public DNetMain()
		{
		}
	}
}
