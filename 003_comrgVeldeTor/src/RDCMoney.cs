/*
 * Fields match DNetCMoney one for one; CombineNet returns immediately when the payload is null.
 */
namespace com.rg.VeldeTor
{
    public class RDCMoney : RD
    {
		public int hnum;
		public int mnum;
		public int gold;
		public int silver;
		public string item;

        public override void CombineNet(DNet _data)
        {
            if (_data == null)
            {
                return;
            }
			
        }

    }
}
