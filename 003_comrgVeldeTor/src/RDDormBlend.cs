/*
 * Ts1 and Ts2 are identical struct shapes but separate types, one for each of DNetDormBlend's two
 * lists.
 */
namespace com.rg.VeldeTor
{
    public class RDDormBlend : RD
    {
		public struct Ts1
		{
			public int i;
			public int n;
		}
		public struct Ts2
		{
			public int i;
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
