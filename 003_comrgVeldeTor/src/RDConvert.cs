/*
 * Ts is the row shape in DNetConvert's list; CombineNet returns immediately for null input.
 */
namespace com.rg.VeldeTor
{
    public class RDConvert : RD
    {
		public class Ts
		{
			public int id;
			public int t;
			public int r;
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
