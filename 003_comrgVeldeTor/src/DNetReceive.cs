/*
 * Groups three parts: a DNetCsb.CsbTs build, a DNetDormReceive dorm and an item list of
 * RDReceive.Ts objects.
 */
using System.Collections.Generic;

namespace com.rg.VeldeTor
{
	public class DNetReceive : com.rg.VeldeTor.DNet
	{
		public com.rg.VeldeTor.DNetCsb.CsbTs build;

		public com.rg.VeldeTor.DNetDormReceive dorm;

		public System.Collections.Generic.List<com.rg.VeldeTor.RDReceive.Ts> item;

		public DNetReceive()
		{
		}
	}
}
