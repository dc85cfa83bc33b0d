/*
 * Data holder with id, type and a list of RDCallresult.Ts structs.
 */
using System.Collections.Generic;
namespace com.rg.VeldeTor
{
    public class DNetCallresult : DNet
    {
		public int id;
		public int type;
		public List<RDCallresult.Ts> ts;
    }
}
