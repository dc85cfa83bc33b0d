/*
 * Data holder for RDAtkListOld.Ts rows, which have the same shape as RDAtkList.Ts.
 */
using System.Collections.Generic;
namespace com.rg.VeldeTor
{
    public class DNetAtkListOld : DNet
    {
		public List<RDAtkListOld.Ts> ts;
    }
}
