/*
 * Holds an integer l and a list of RDMagic.Ts structs.
 */
using System.Collections.Generic;

namespace com.rg.VeldeTor
{
	public class DNetMagic : com.rg.VeldeTor.DNet
	{
		public int l;

		public System.Collections.Generic.List<com.rg.VeldeTor.RDMagic.Ts> ts;

		public DNetMagic()
		{
		}
	}
}
