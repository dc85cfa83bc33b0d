/*
 * Data holder mirroring RDBdata's scalar fields, with three lists of its nested Ts, Gs and Ps row
 * types.
 */
using System.Collections.Generic;
namespace com.rg.VeldeTor
{
    public class DNetBdata : DNet
    {
		public int pn;
		public int gn;
		public string pt;
		public int ag;
		public int bid;
		public int a;
		public List<RDBdata.Ts> ts;
		public List<RDBdata.Gs> gs;
		public List<RDBdata.Ps> ps;
    }
}
