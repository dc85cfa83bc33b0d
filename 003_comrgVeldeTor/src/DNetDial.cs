/*
 * Data holder with the ints a, g and n and a list of RDDial.Ts rows.
 */
using System.Collections.Generic;
namespace com.rg.VeldeTor
{
    public class DNetDial : DNet
    {
		public int a;
		public int g;
		public int n;
		public List<RDDial.Ts> ts;
    }
}
