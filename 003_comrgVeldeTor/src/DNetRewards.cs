/*
 * Holds integers r, e and talkid and three lists of RDRewards structs: ts and bs share one
 * five-integer layout, while ks lacks p.
 */
using System.Collections.Generic;

namespace com.rg.VeldeTor
{
	public class DNetRewards : com.rg.VeldeTor.DNet
	{
		public int r;

		public int e;

		public int talkid;

		public System.Collections.Generic.List<com.rg.VeldeTor.RDRewards.Ts> ts;

		public System.Collections.Generic.List<com.rg.VeldeTor.RDRewards.Bs> bs;

		public System.Collections.Generic.List<com.rg.VeldeTor.RDRewards.Ks> ks;

		public DNetRewards()
		{
		}
	}
}
