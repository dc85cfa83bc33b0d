/*
 * Holds an integer n, mirrored by RDMainTip.n, and a list of RDMainTip.Ts objects.
 */
using System.Collections.Generic;

namespace com.rg.VeldeTor
{
	public class DNetMainTip : com.rg.VeldeTor.DNet
	{
		public int n;

		public System.Collections.Generic.List<com.rg.VeldeTor.RDMainTip.Ts> ts;

		public DNetMainTip()
		{
		}
	}
}
