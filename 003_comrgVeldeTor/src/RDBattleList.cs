/*
 * Ts is the struct row shape held by DNetBattleList; each list read returns a copy, so edits must
 * be written back.
 */
namespace com.rg.VeldeTor
{
    public class RDBattleList : RD
    {
		public struct Ts
		{
			public int id;
			public int fid;
			public string na;
			public string f;
			public string m;
			public int t;
			public int c;
			public int type;
		}

        public override void CombineNet(DNet _data)
        {
            if (_data == null)
            {
                return;
            }
			
        }

    }
}
