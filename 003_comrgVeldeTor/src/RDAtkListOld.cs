/*
 * Ts here is the row shape in DNetAtkListOld, with the same three ints as RDAtkList.Ts; a null
 * payload returns.
 */
namespace com.rg.VeldeTor
{
    public class RDAtkListOld : RD
    {
		public class Ts
		{
			public int i;
			public int l;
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
