/*
 * Data holder for a list of RDAtkResult.Ts rows, passed as a DNet.
 */
using System.Collections.Generic;
namespace com.rg.VeldeTor
{
    public class DNetAtkResult : DNet
    {
		public List<RDAtkResult.Ts> ts;
    }
}
