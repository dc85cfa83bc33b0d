/*
 * Declares the five-integer Ts class listed by DNetField; CombineNet leaves this object unchanged
 * for any argument.
 */
namespace com.rg.VeldeTor
{
	public class RDField : com.rg.VeldeTor.RD
	{
		public RDField()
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

		public class Ts
		{
			public int i;

			public int f;

			public int b;

			public int t;

			public int s;

			public Ts()
			{
			}
		}
	}
}
