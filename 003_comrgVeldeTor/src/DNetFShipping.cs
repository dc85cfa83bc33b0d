/*
 * Holds a list of RDFShipping.Fs structs and an integer time field.
 */
using System.Collections.Generic;

namespace com.rg.VeldeTor
{
	public class DNetFShipping : com.rg.VeldeTor.DNet
	{
		public System.Collections.Generic.List<com.rg.VeldeTor.RDFShipping.Fs> fs;

		public int time;

		public DNetFShipping()
		{
		}
	}
}
