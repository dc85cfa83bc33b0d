/*
 * Carries one list of RDOnlineReward.Ts structs, null until assigned.
 */
using System.Collections.Generic;

namespace com.rg.VeldeTor
{
	public class DNetOnlineReward : com.rg.VeldeTor.DNet
	{
		public System.Collections.Generic.List<com.rg.VeldeTor.RDOnlineReward.Ts> ts;

		public DNetOnlineReward()
		{
		}
	}
}
