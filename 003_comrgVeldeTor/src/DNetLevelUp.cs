/*
 * Carries one list of RDLevelUp.Ts structs, null until assigned.
 */
using System.Collections.Generic;

namespace com.rg.VeldeTor
{
	public class DNetLevelUp : com.rg.VeldeTor.DNet
	{
		public System.Collections.Generic.List<com.rg.VeldeTor.RDLevelUp.Ts> ts;

		public DNetLevelUp()
		{
		}
	}
}
