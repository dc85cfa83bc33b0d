/*
 * Flat data holder of strings and ints with one long field, s; RDCub declares none of these
 * fields.
 */
namespace com.rg.VeldeTor
{
    public class DNetCub : DNet
    {
		public string i;
		public string n;
		public int img;
		public int l;
		public string e;
		public string p;
		public long s;
		public int g;
		public string j;
		public int xy;
		public string nn;
		public int pt;
		public int pc;
		public string bn;
		public string n1;
		public string n2;
		public string ct;
    }
}
