/*
 * Carries one list of RDSchoolAction.Ts structs, null until assigned.
 */
using System.Collections.Generic;

namespace com.rg.VeldeTor
{
	public class DNetSchoolAction : com.rg.VeldeTor.DNet
	{
		public System.Collections.Generic.List<com.rg.VeldeTor.RDSchoolAction.Ts> ts;

		public DNetSchoolAction()
		{
		}
	}
}
