/*
 * Data holder with an int r and a list of RDAwards.Ts rows.
 */
using System.Collections.Generic;
namespace com.rg.VeldeTor
{
    public class DNetAwards : DNet
    {
		public int r;
		public List<RDAwards.Ts> ts;
    }
}
