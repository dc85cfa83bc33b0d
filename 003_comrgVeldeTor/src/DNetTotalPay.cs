/*
 * Holds strings sd and ed, an integer gt and a list of RDTotalPay.Ts structs.
 */
using System.Collections.Generic;

namespace com.rg.VeldeTor
{
	public class DNetTotalPay : com.rg.VeldeTor.DNet
	{
		public string sd;

		public string ed;

		public int gt;

		public System.Collections.Generic.List<com.rg.VeldeTor.RDTotalPay.Ts> ts;

		public DNetTotalPay()
		{
		}
	}
}
