/*
 * Data holder with scalar fields and three lists that use RDChoose's nested Gs, Ts and Ns row
 * types.
 */
using System.Collections.Generic;
namespace com.rg.VeldeTor
{
    public class DNetChoose : DNet
    {
		public int b;
		public int n;
		public string s;
		public string k;
		public string g;
		public List<RDChoose.Gs> gs;
		public List<RDChoose.Ts> ts;
		public List<RDChoose.Ns> ns;
    }
}
