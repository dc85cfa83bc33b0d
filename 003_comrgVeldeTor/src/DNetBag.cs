/*
 * Data holder whose string fields mirror RDBag's, plus a list of RDBag.Ts structs.
 */
using System.Collections.Generic;
namespace com.rg.VeldeTor
{
    public class DNetBag : DNet
    {
		public string n1;
		public string u1;
		public string n2;
		public string u2;
		public string gf;
		public string xz;
		public List<RDBag.Ts> ts;
    }
}
