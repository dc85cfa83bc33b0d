/*
 * Data holder mirroring RDAdvMap's scalar fields plus a list of its Ts rows.
 */
using System.Collections.Generic;
namespace com.rg.VeldeTor
{
    public class DNetAdvMap : DNet
    {
		public int mid;
		public string fri;
		public int p;
		public string item;
		public string tip;
		public List<RDAdvMap.Ts> ts;
    }
}
