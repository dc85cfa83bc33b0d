/*
 * Ts is the row shape for DNetAtkCard's list and also the type of RDAtkListNew.atkcard; CombineNet
 * returns on null.
 */
namespace com.rg.VeldeTor
{
    public class RDAtkCard : RD
    {
		public class Ts
		{
			public int c;
			public int z;
			public int l;
			public int f;
			public int p;
			public string e;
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
