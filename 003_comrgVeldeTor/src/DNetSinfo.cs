/*
 * Three fields that RDSinfo.CombineNet copies into its own p, x and y.
 */
namespace com.rg.VeldeTor
{
	public class DNetSinfo : com.rg.VeldeTor.DNet
	{
		public string p;

		public int x;

		public string y;

		public DNetSinfo()
		{
		}
	}
}
