/*
 * Network-side holder for two lists, one of RDDormClothes.Ts structs and one of RDDormClothes.Cs
 * objects.
 */
using System.Collections.Generic;

namespace com.rg.VeldeTor
{
	public class DNetDormClothes : com.rg.VeldeTor.DNet
	{
		public System.Collections.Generic.List<com.rg.VeldeTor.RDDormClothes.Ts> ts;

		public System.Collections.Generic.List<com.rg.VeldeTor.RDDormClothes.Cs> cs;

		public DNetDormClothes()
		{
		}
	}
}
