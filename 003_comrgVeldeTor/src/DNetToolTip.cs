/*
 * Holds integers b and c and two lists, of RDToolTip.Gs and RDToolTip.Ts, whose element types
 * share one layout.
 */
using System.Collections.Generic;

namespace com.rg.VeldeTor
{
	public class DNetToolTip : com.rg.VeldeTor.DNet
	{
		public int b;

		public int c;

		public System.Collections.Generic.List<com.rg.VeldeTor.RDToolTip.Gs> gs;

		public System.Collections.Generic.List<com.rg.VeldeTor.RDToolTip.Ts> ts;

		public DNetToolTip()
		{
		}
	}
}
