/*
 * Declares Ts and Ms for DNetRank's two lists; CombineNet changes nothing for any argument.
 */
namespace com.rg.VeldeTor
{
	public class RDRank : com.rg.VeldeTor.RD
	{
		public RDRank()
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

		/// <summary>
		/// Ts and Ms share their fields, including a long u, yet are separate classes, so
		/// converting between them needs a field-by-field copy.
		/// </summary>
		public class Ts
		{
			public int b;

			public long u;

			public string n;

			public int s;

			public Ts()
			{
			}
		}

		public class Ms
		{
			public int b;

			public long u;

			public string n;

			public int s;

			public Ms()
			{
			}
		}
	}
}
