/*
 * Ts is the row shape in DNetAtkListNew, and atkcard holds a single RDAtkCard.Ts row, while the
 * DNet side nests a whole DNetAtkCard; CombineNet returns on null.
 */
namespace com.rg.VeldeTor
{
    public class RDAtkListNew : RD
    {
		public RDAtkCard.Ts atkcard;

		public class Ts
		{
			public int id;
			public int aid;
			public int time;
			public int type;
			public string val;
			public int flag;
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
