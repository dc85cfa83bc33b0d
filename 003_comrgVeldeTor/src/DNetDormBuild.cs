/*
 * Data holder for a list of RDDormBuild.Ts structs, passed as a DNet.
 */
using System.Collections.Generic;
namespace com.rg.VeldeTor
{
    public class DNetDormBuild : DNet
    {
		public List<RDDormBuild.Ts> ts;
    }
}
