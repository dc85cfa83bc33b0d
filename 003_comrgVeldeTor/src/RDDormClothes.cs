/*
 * Declares element types for DNetDormClothes' two lists; CombineNet leaves this object unchanged
 * for any argument, null or not.
 */
namespace com.rg.VeldeTor
{
	public class RDDormClothes : com.rg.VeldeTor.RD
	{
		public RDDormClothes()
		{
		}

		public override void CombineNet(com.rg.VeldeTor.DNet _data)
		{
			if (_data == null)
			{
				return;
			}
			return;
		}

		public class Cs
		{
			public int i;

			public int n;

			public Cs()
			{
			}
		}

		/// <summary>
		/// Ts is a struct, so an element read from a list is a copy; write the changed copy back.
		/// </summary>
		public struct Ts
		{
			public int i;

			public int s;

			public string item;
		}
	}
}
