/*
 * Data holder whose int fields mirror RDBresc's, plus a list of RDBresc.Gs rows.
 */
using System.Collections.Generic;
namespace com.rg.VeldeTor
{
    public class DNetBresc : DNet
    {
		public int bid;
		public int i;
		public int l;
		public int s;
		public int m;
		public int a;
		public int gn;
		public List<RDBresc.Gs> gs;
    }
}
