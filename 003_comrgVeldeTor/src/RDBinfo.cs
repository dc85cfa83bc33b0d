/*
 * Ts is the struct row shape in DNetBinfo; reading a list element yields a copy, not a reference.
 */
namespace com.rg.VeldeTor
{
    public class RDBinfo : RD
    {
		public struct Ts
		{
			public int i;
			public int t;
			public int n;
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
