/*
 * Data holder for a list of RDCall.Ts structs, passed as a DNet.
 */
using System.Collections.Generic;
namespace com.rg.VeldeTor
{
    public class DNetCall : DNet
    {
		public List<RDCall.Ts> ts;
    }
}
