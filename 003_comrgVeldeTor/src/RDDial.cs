/*
 * Ts is the row shape in DNetDial's list, and a, g and n mirror its scalars; a null payload
 * returns.
 */
namespace com.rg.VeldeTor
{
    public class RDDial : RD
    {
		public class Ts
		{
			public int b;
			public int t;
			public int i;
		}
		public int a;
		public int g;
		public int n;

        public override void CombineNet(DNet _data)
        {
            if (_data == null)
            {
                return;
            }
			
        }

    }
}
