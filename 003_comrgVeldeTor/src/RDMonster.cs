/*
 * Ts is the struct row shape in DNetMonster's list; element reads return copies, so changes must
 * be written back.
 */
namespace com.rg.VeldeTor
{
    public class RDMonster : RD
    {
		public struct Ts
		{
			public int i;
			public int mid;
			public int mlv;
			public int matk;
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
