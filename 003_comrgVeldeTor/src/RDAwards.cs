/*
 * Ts is the row shape in DNetAwards, and r mirrors its r field; CombineNet returns on null.
 */
namespace com.rg.VeldeTor
{
    public class RDAwards : RD
    {
		public class Ts
		{
			public int t;
			public int i;
			public int n;
		}
		public int r;

        public override void CombineNet(DNet _data)
        {
            if (_data == null)
            {
                return;
            }
			
        }

    }
}
