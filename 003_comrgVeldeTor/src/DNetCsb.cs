/*
 * Data holder whose list rows use its own nested CsbTs type rather than an RD row type.
 */
using System.Collections.Generic;
namespace com.rg.VeldeTor
{
    public class DNetCsb : DNet
    {
		public List<CsbTs> ts;
		public class CsbTs
		{
			public int bid;
			public int i;
			public int f;
			public string z;
			public int t;
			public string ti;
			public int s;
			public int l;
		}
    }
}
