/*
 * Carries one list of RDField.Ts objects, null until assigned.
 */
using System.Collections.Generic;

namespace com.rg.VeldeTor
{
	public class DNetField : com.rg.VeldeTor.DNet
	{
		public System.Collections.Generic.List<com.rg.VeldeTor.RDField.Ts> ts;

		public DNetField()
		{
		}
	}
}
