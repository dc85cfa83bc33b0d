/*
 * Holds a long fid, a string fname, an integer h and a list of RDFriStall.Ts structs.
 */
using System.Collections.Generic;

namespace com.rg.VeldeTor
{
	public class DNetFriStall : com.rg.VeldeTor.DNet
	{
		public long fid;

		public string fname;

		public System.Collections.Generic.List<com.rg.VeldeTor.RDFriStall.Ts> ts;

		public int h;

		public DNetFriStall()
		{
		}
	}
}
