/*
 * Holds an integer t, a string f and a list of RDTask.Ts objects.
 */
using System.Collections.Generic;

namespace com.rg.VeldeTor
{
	public class DNetTask : com.rg.VeldeTor.DNet
	{
		public int t;

		public string f;

		public System.Collections.Generic.List<com.rg.VeldeTor.RDTask.Ts> ts;

		public DNetTask()
		{
		}
	}
}
