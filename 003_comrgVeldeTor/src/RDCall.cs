/*
 * Ts is the struct row shape in DNetCall; list reads give copies.
 */
namespace com.rg.VeldeTor
{
    public class RDCall : RD
    {
		public struct Ts
		{
			public int zid;
			public int f;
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
