/*
 * Flat record of nine fields: seven integers and two strings, item and nitem, which default to
 * null.
 */
namespace com.rg.VeldeTor
{
	public class DNetHelp : com.rg.VeldeTor.DNet
	{
		public int tid;

		public int type;

		public int time;

		public int zid;

		public string item;

		public int talkflag;

		public string nitem;

		public int silver;

		public int exp;

		public DNetHelp()
		{
		}
	}
}
