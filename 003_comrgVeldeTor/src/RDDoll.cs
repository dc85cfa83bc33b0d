/*
 * Ts is the struct row shape in DNetDoll's list, with three string fields; element reads from that
 * list return copies.
 */
namespace com.rg.VeldeTor
{
    public class RDDoll : RD
    {
		public struct Ts
		{
			public int i;
			public string n;
			public string m;
			public string x;
			public int t;
			public int p;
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
