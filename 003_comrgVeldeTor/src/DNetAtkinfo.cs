/*
 * Flat data holder whose fields match RDAtkinfo's field for field, with no list.
 */
namespace com.rg.VeldeTor
{
    public class DNetAtkinfo : DNet
    {
		public int id;
		public int aid;
		public int type;
		public int time;
		public string value;
		public int tasklvl;
		public int flag;
		public string cards;
    }
}
