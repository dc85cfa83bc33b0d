/*
 * Holds two strings, bhour and silver, mirrored by RDTax, and a list of RDTax.Ts.
 */
using System.Collections.Generic;

namespace com.rg.VeldeTor
{
	public class DNetTax : com.rg.VeldeTor.DNet
	{
		public string bhour;

		public string silver;

		public System.Collections.Generic.List<com.rg.VeldeTor.RDTax.Ts> ts;

		public DNetTax()
		{
		}
	}
}
