/*
 * Flat data holder of three ints and two strings, typed as a DNet.
 */
namespace com.rg.VeldeTor
{
    public class DNetCode : DNet
    {
		public int s;
		public int g;
		public int b;
		public string c;
		public string t;
    }
}
