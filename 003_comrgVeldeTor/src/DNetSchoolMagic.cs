/*
 * Carries one list of RDSchoolMagic.Ts structs, null until assigned.
 */
using System.Collections.Generic;

namespace com.rg.VeldeTor
{
	public class DNetSchoolMagic : com.rg.VeldeTor.DNet
	{
		public System.Collections.Generic.List<com.rg.VeldeTor.RDSchoolMagic.Ts> ts;

		public DNetSchoolMagic()
		{
		}
	}
}
