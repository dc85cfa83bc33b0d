/*
 * Data holder for a list of RDDormAdorn.Ts structs, passed as a DNet.
 */
using System.Collections.Generic;
namespace com.rg.VeldeTor
{
    public class DNetDormAdorn : DNet
    {
		public List<RDDormAdorn.Ts> ts;
    }
}
