/*
 * Flat record of ten fields whose names and types match RDFhome's own fields one for one.
 */
namespace com.rg.VeldeTor
{
	public class DNetFhome : com.rg.VeldeTor.DNet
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

		public DNetFhome()
		{
		}
	}
}
