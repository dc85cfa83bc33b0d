/*
 * Ts is the struct row shape in DNetDormAdorn, pairing an int with an items string.
 */
namespace com.rg.VeldeTor
{
    public class RDDormAdorn : RD
    {
		public struct Ts
		{
			public int i;
			public string items;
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
