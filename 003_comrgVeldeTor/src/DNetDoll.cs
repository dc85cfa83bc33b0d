/*
 * Data holder with a list of RDDoll.Ts structs and the ints t and c.
 */
using System.Collections.Generic;
namespace com.rg.VeldeTor
{
    public class DNetDoll : DNet
    {
		public List<RDDoll.Ts> ts;
		public int t;
		public int c;
    }
}
