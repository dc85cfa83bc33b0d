/*
 * Declares the Ts, Gs and Ps row shapes used by DNetBdata's three lists, plus scalars matching its
 * pn, gn, ag, pt, bid and a; CombineNet returns on null.
 */
namespace com.rg.VeldeTor
{
    public class RDBdata : RD
    {
		public class Ts
		{
			public int ti;
			public int tn;
		}
		public class Gs
		{
			public int cid;
			public int zid;
		}
		public class Ps
		{
			public int pi;
			public int pn;
			public int pf;
			public int pt;
		}
		public int pn;
		public int gn;
		public int ag;
		public string pt;
		public int bid;
		public int a;

        public override void CombineNet(DNet _data)
        {
            if (_data == null)
            {
                return;
            }
			
        }

    }
}
