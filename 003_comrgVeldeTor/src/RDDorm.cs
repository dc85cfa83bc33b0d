/*
 * Ts is the struct row shape in DNetDorm's list; DNetDormReceive carries the same fields plus
 * items, and list reads return copies.
 */
namespace com.rg.VeldeTor
{
    public class RDDorm : RD
    {
		public struct Ts
		{
			public int i;
			public int z;
			public int s;
			public int m;
			public int n;
			public int l;
			public string q;
			public int b;
			public int t;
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
