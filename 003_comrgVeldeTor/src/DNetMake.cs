/*
 * Carries one list of RDMake.Ts objects, each with its own info list.
 */
using System.Collections.Generic;

namespace com.rg.VeldeTor
{
	public class DNetMake : com.rg.VeldeTor.DNet
	{
		public System.Collections.Generic.List<com.rg.VeldeTor.RDMake.Ts> ts;

		public DNetMake()
		{
		}
	}
}
