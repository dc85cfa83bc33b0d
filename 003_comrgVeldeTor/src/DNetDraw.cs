/*
 * Carries one list of RDDraw.Ts objects; the list stays null until assigned.
 */
using System.Collections.Generic;

namespace com.rg.VeldeTor
{
	public class DNetDraw : com.rg.VeldeTor.DNet
	{
		public System.Collections.Generic.List<com.rg.VeldeTor.RDDraw.Ts> ts;

		public DNetDraw()
		{
		}
	}
}
