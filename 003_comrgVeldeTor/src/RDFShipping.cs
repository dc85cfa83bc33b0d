/*
 * Declares the Fs struct listed by DNetFShipping; CombineNet changes nothing for any argument.
 */
namespace com.rg.VeldeTor
{
	public class RDFShipping : com.rg.VeldeTor.RD
	{
		public RDFShipping()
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
		/// Same fields as RDShipping.Fs plus integral; as a struct, list elements are copies, so
		/// write changes back by index.
		/// </summary>
		public struct Fs
		{
			public int nu;

			public int iid;

			public int inum;

			public int anum;

			public int itype;

			public int iexp;

			public int isilver;

			public int integral;

			public long fid;

			public string fna;

			public int fimg;
		}
	}
}
