/*
 * Plain holder of three integer fields, i1 through i3, each starting at zero.
 */
namespace com.rg.VeldeTor
{
	public class DNetGacha : com.rg.VeldeTor.DNet
	{
		public int i1;

		public int i2;

		public int i3;

		public DNetGacha()
		{
		}
	}
}
