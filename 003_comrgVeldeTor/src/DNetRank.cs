/*
 * Holds an integer type and two lists, of RDRank.Ts and RDRank.Ms objects, which share one field
 * layout.
 */
using System.Collections.Generic;

namespace com.rg.VeldeTor
{
	public class DNetRank : com.rg.VeldeTor.DNet
	{
		public int type;

		public System.Collections.Generic.List<com.rg.VeldeTor.RDRank.Ts> ts;

		public System.Collections.Generic.List<com.rg.VeldeTor.RDRank.Ms> ms;

		public DNetRank()
		{
		}
	}
}
