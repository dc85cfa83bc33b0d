/*
 * Flat data holder of nineteen numbered tp fields, all ints except the strings tp4, tp8, tp12 and
 * tp13.
 */
namespace com.rg.VeldeTor
{
    public class DNetCbb : DNet
    {
		public int tp1;
		public int tp2;
		public int tp3;
		public string tp4;
		public int tp5;
		public int tp6;
		public int tp7;
		public string tp8;
		public int tp9;
		public int tp10;
		public int tp11;
		public string tp12;
		public string tp13;
		public int tp14;
		public int tp15;
		public int tp16;
		public int tp17;
		public int tp18;
		public int tp19;
    }
}
