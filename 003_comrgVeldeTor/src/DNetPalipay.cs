/*
 * Plain holder of eight string fields, each null until assigned.
 */
namespace com.rg.VeldeTor
{
	public class DNetPalipay : com.rg.VeldeTor.DNet
	{
		public string t;

		public string f;

		public string o;

		public string s;

		public string m;

		public string d;

		public string u;

		public string r;

		public DNetPalipay()
		{
		}
	}
}
