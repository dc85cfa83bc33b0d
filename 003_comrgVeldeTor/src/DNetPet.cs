/*
 * Holds a list of RDPet.Ts structs and two integers, t and c.
 */
using System.Collections.Generic;

namespace com.rg.VeldeTor
{
	public class DNetPet : com.rg.VeldeTor.DNet
	{
		public System.Collections.Generic.List<com.rg.VeldeTor.RDPet.Ts> ts;

		public int t;

		public int c;

		public DNetPet()
		{
		}
	}
}
