/*
 * Fields match DNetDivine one for one; CombineNet returns immediately when given a null payload.
 */
namespace com.rg.VeldeTor
{
    public class RDDivine : RD
    {
		public int id;
		public string taskname;
		public string info;
		public int taskid;
		public int chance;

        public override void CombineNet(DNet _data)
        {
            if (_data == null)
            {
                return;
            }
			
        }

    }
}
