/*
 * Data holder with two lists, one of RDDormBlend.Ts1 structs and one of Ts2 structs.
 */
using System.Collections.Generic;
namespace com.rg.VeldeTor
{
    public class DNetDormBlend : DNet
    {
		public List<RDDormBlend.Ts1> ts1;
		public List<RDDormBlend.Ts2> ts2;
    }
}
