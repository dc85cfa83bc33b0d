/*
 * Twelve string fields that RDMinfo.CombineNet copies, one by one, into its own fields of the same
 * names.
 */
namespace com.rg.VeldeTor
{
	public class DNetMinfo : com.rg.VeldeTor.DNet
	{
		public string mnum;

		public string mis;

		public string mt;

		public string mn;

		public string mi;

		public string ml;

		public string qid;

		public string mq;

		public string maa;

		public string mab;

		public string mac;

		public string mad;

		public DNetMinfo()
		{
		}
	}
}
