/*
 * String fields mirror DNetBag's; Ts is a struct, so reads from DNetBag's list return copies;
 * CombineNet returns on null.
 */
namespace com.rg.VeldeTor
{
    public class RDBag : RD
    {
		public struct Ts
		{
			public int i;
			public int n;
			public int t;
		}
		public string n1;
		public string u1;
		public string n2;
		public string u2;
		public string gf;
		public string xz;

        public override void CombineNet(DNet _data)
        {
            if (_data == null)
            {
                return;
            }
			
        }

    }
}
