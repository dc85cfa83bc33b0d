/*
 * Carries one list of RDSchoolPolicy.Ts structs, null until assigned.
 */
using System.Collections.Generic;

namespace com.rg.VeldeTor
{
	public class DNetSchoolPolicy : com.rg.VeldeTor.DNet
	{
		public System.Collections.Generic.List<com.rg.VeldeTor.RDSchoolPolicy.Ts> ts;

		public DNetSchoolPolicy()
		{
		}
	}
}
