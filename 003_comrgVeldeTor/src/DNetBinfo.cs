/*
 * Data holder with several int fields, a msg string and RDBinfo.Ts rows.
 */
using System.Collections.Generic;
namespace com.rg.VeldeTor
{
    public class DNetBinfo : DNet
    {
		public int bid;
		public int i;
		public int l;
		public int f;
		public int c;
		public string msg;
		public List<RDBinfo.Ts> ts;
    }
}
