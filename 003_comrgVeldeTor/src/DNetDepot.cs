/*
 * Depot payload: an int a plus DNetDepotItem rows, which RDDepot.CombineNet matches to
 * CONFIG_BUILD rows by id.
 */
using System.Collections.Generic;
namespace com.rg.VeldeTor
{
    public class DNetDepot : DNet
    {
		public int a;
		public List<DNetDepotItem> ts;
    }
	public class DNetDepotItem : DNet
    {
		public int i;
		public int id;
		public int nu;
		public int lv;
		public int sk;
		public string msg;
    }
}
