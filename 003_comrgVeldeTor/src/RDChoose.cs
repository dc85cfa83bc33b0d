/*
 * Gs, Ts and Ns are the row shapes of DNetChoose's three lists; Ts and Ns have the same fields but
 * are distinct types, so a list of one cannot hold the other.
 */
namespace com.rg.VeldeTor
{
    public class RDChoose : RD
    {
		public class Gs
		{
			public int i;
			public int t;
			public int l;
			public int b;
		}
		public class Ts
		{
			public int i;
			public int n;
		}
		public class Ns
		{
			public int i;
			public int n;
		}
		public int b;
		public int n;
		public string s;

        public override void CombineNet(DNet _data)
        {
            if (_data == null)
            {
                return;
            }
			
        }

    }
}
