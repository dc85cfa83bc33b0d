/*
 * Carries one list of RDMail.Ts structs, null until assigned.
 */
using System.Collections.Generic;

namespace com.rg.VeldeTor
{
	public class DNetMail : com.rg.VeldeTor.DNet
	{
		public System.Collections.Generic.List<com.rg.VeldeTor.RDMail.Ts> ts;

		public DNetMail()
		{
		}
	}
}
