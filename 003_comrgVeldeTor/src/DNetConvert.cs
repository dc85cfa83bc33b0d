/*
 * Data holder for a list of RDConvert.Ts rows, passed as a DNet.
 */
using System.Collections.Generic;
namespace com.rg.VeldeTor
{
    public class DNetConvert : DNet
    {
		public List<RDConvert.Ts> ts;
    }
}
