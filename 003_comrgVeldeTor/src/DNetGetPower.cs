/*
 * Plain holder of three integers p, t and f, all zero until assigned.
 */
namespace com.rg.VeldeTor
{
	public class DNetGetPower : com.rg.VeldeTor.DNet
	{
		public int p;

		public int t;

		public int f;

		public DNetGetPower()
		{
		}
	}
}
