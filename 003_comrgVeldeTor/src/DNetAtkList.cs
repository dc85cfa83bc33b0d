/*
 * Data holder for a list of RDAtkList.Ts rows, passed as a DNet.
 */
using System.Collections.Generic;
namespace com.rg.VeldeTor
{
    public class DNetAtkList : DNet
    {
		public List<RDAtkList.Ts> ts;
    }
}
