/*
 * Holds a list of RDMgCoffee.Fs structs and four integer fields that start at zero.
 */
using System.Collections.Generic;

namespace com.rg.VeldeTor
{
	public class DNetMgCoffee : com.rg.VeldeTor.DNet
	{
		public System.Collections.Generic.List<com.rg.VeldeTor.RDMgCoffee.Fs> fs;

		public int food;

		public int costsilver;

		public int cnt;

		public int flag;

		public DNetMgCoffee()
		{
		}
	}
}
