/*
 * Ts is the row shape in DNetBuyRecord's list, with t and fid held as strings; sp mirrors
 * DNetBuyRecord.sp.
 */
namespace com.rg.VeldeTor
{
    public class RDBuyRecord : RD
    {
		public class Ts
		{
			public string t;
			public string fname;
			public string fid;
			public int m;
			public int iid;
			public int inum;
			public int p;
		}
		public int sp;

        public override void CombineNet(DNet _data)
        {
            if (_data == null)
            {
                return;
            }
			
        }

    }
}
