/*
 * Flat data holder with the same fields as RDDorm.Ts plus an items string.
 */
namespace com.rg.VeldeTor
{
    public class DNetDormReceive : DNet
    {
		public int i;
		public int z;
		public int s;
		public int m;
		public int n;
		public int l;
		public string q;
		public int b;
		public string items;
		public int t;
    }
}
