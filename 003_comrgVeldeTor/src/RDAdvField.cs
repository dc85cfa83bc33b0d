/*
 * Declares the Ts row shape held in DNetAdvField.ts; CombineNet returns at once on a null payload.
 */
namespace com.rg.VeldeTor
{
    public class RDAdvField : RD
    {
		public class Ts
		{
			public int i;
			public int c;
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
