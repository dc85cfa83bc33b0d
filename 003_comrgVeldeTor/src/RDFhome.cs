/*
 * Mirrors DNetFhome's ten fields name for name and type for type, but CombineNet copies none of
 * them, returning at once for null and non-null input alike.
 */
namespace com.rg.VeldeTor
{
	public class RDFhome : com.rg.VeldeTor.RD
	{
		public long fid;

		public int flvl;

		public int fimg;

		public string fname;

		public string estr;

		public string fstr;

		public int fxy;

		public int bf;

		public int bn;

		public int ship;

		public RDFhome()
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
	}
}
