/*
 * Holds a list of RDPayratio.PList that RDPayratio.CombineNet adopts as its own list.
 */
using System.Collections.Generic;

namespace com.rg.VeldeTor
{
	public class DNetPayratio : com.rg.VeldeTor.DNet
	{
		public System.Collections.Generic.List<com.rg.VeldeTor.RDPayratio.PList> ts;

		public DNetPayratio()
		{
		}
	}
}
