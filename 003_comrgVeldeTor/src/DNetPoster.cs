/*
 * Carries one list of RDPoster.Ts structs, null until assigned.
 */
using System.Collections.Generic;

namespace com.rg.VeldeTor
{
	public class DNetPoster : com.rg.VeldeTor.DNet
	{
		public System.Collections.Generic.List<com.rg.VeldeTor.RDPoster.Ts> ts;

		public DNetPoster()
		{
		}
	}
}
