/*
 * Gs is the row shape of DNetBresc's gs list, and the int fields match its own; CombineNet returns
 * on a null payload.
 */
namespace com.rg.VeldeTor
{
    public class RDBresc : RD
    {
		public class Gs
		{
			public int cid;
			public int zid;
		}
		public int bid;
		public int i;
		public int l;
		public int s;
		public int m;
		public int a;
		public int gn;

        public override void CombineNet(DNet _data)
        {
            if (_data == null)
            {
                return;
            }
			
        }

    }
}
