/*
 * Ts is the row shape in DNetCard's list, and a mirrors DNetCard.a; null input returns.
 */
namespace com.rg.VeldeTor
{
    public class RDCard : RD
    {
		public class Ts
		{
			public int id;
			public int cid;
			public int zid;
		}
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
