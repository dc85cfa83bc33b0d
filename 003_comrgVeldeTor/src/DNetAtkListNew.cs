/*
 * Data holder combining a nested DNetAtkCard with a list of RDAtkListNew.Ts rows.
 */
using System.Collections.Generic;
namespace com.rg.VeldeTor
{
    public class DNetAtkListNew : DNet
    {
		public DNetAtkCard atkcard;
		public List<RDAtkListNew.Ts> ts;
    }
}
