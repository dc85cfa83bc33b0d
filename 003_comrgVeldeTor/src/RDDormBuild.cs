/*
 * Ts is the struct row shape in DNetDormBuild's list; each element read is a copy.
 */
namespace com.rg.VeldeTor
{
    public class RDDormBuild : RD
    {
		public struct Ts
		{
			public int i;
			public int f;
			public int b;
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
