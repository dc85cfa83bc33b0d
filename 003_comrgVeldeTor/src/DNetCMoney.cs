/*
 * Flat data holder whose fields match RDCMoney's one for one.
 */
namespace com.rg.VeldeTor
{
    public class DNetCMoney : DNet
    {
		public int hnum;
		public int mnum;
		public int gold;
		public int silver;
		public string item;
    }
}
