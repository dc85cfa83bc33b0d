/*
 * Fields mirror DNetAtkinfo one for one, with no list; CombineNet stops at once when given null.
 */
namespace com.rg.VeldeTor
{
    public class RDAtkinfo : RD
    {
		public int id;
		public int aid;
		public int type;
		public int time;
		public string value;
		public int tasklvl;
		public int flag;
		public string cards;

        public override void CombineNet(DNet _data)
        {
            if (_data == null)
            {
                return;
            }
			
        }

    }
}
