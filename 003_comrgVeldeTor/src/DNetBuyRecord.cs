/*
 * Data holder with an int sp and a list of RDBuyRecord.Ts rows.
 */
using System.Collections.Generic;
namespace com.rg.VeldeTor
{
    public class DNetBuyRecord : DNet
    {
		public int sp;
		public List<RDBuyRecord.Ts> ts;
    }
}
