/*
 * Holds a list of RDShipping.Fs structs and six integers, silver through time, all zero until
 * assigned.
 */
using System.Collections.Generic;

namespace com.rg.VeldeTor
{
	public class DNetShipping : com.rg.VeldeTor.DNet
	{
		public System.Collections.Generic.List<com.rg.VeldeTor.RDShipping.Fs> fs;

		public int silver;

		public int exp;

		public int integral;

		public int request;

		public int flag;

		public int time;

		public DNetShipping()
		{
		}
	}
}
