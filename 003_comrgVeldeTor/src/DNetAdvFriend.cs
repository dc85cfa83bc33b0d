/*
 * Data holder with an int field and a list of RDAdvFriend.Ts rows.
 */
using System.Collections.Generic;
namespace com.rg.VeldeTor
{
    public class DNetAdvFriend : DNet
    {
		public int mid;
		public List<RDAdvFriend.Ts> ts;
    }
}
