/*
 * Declares the three structs listed by DNetRewards; CombineNet changes nothing for any argument.
 */
namespace com.rg.VeldeTor
{
	public class RDRewards : com.rg.VeldeTor.RD
	{
		public RDRewards()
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

		public struct Bs
		{
			public int a;

			public int t;

			public int i;

			public int n;

			public int p;
		}

		/// <summary>
		/// Ks matches Bs and Ts minus p; all three are structs, so list elements are copies that
		/// must be written back after a change.
		/// </summary>
		public struct Ks
		{
			public int a;

			public int t;

			public int i;

			public int n;
		}

		public struct Ts
		{
			public int a;

			public int t;

			public int i;

			public int n;

			public int p;
		}
	}
}
