/*
 * Data holder for a list of RDDorm.Ts structs, passed as a DNet.
 */
using System.Collections.Generic;
namespace com.rg.VeldeTor
{
    public class DNetDorm : DNet
    {
		public List<RDDorm.Ts> ts;
    }
}
