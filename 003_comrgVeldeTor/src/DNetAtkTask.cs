/*
 * Data holder with an int tid and RDAtkTask.Ts rows; RDAtkTask mirrors tid.
 */
using System.Collections.Generic;
namespace com.rg.VeldeTor
{
    public class DNetAtkTask : DNet
    {
		public int tid;
		public List<RDAtkTask.Ts> ts;
    }
}
