/*
 * Declares the Fs struct listed by DNetShipping; CombineNet changes nothing for any argument.
 */
namespace com.rg.VeldeTor
{
	public class RDShipping : com.rg.VeldeTor.RD
	{
		public RDShipping()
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
		/// Same fields as RDFShipping.Fs except integral; because it is a struct, list elements are
		/// copies.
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

			public long fid;

			public string fna;

			public int fimg;
		}
	}
}
