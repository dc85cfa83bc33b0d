/*
 * Ts is the struct row shape in DNetBlackList's list; element reads return copies, so changes must
 * be stored back.
 */
namespace com.rg.VeldeTor
{
    public class RDBlackList : RD
    {
		public struct Ts
		{
			public int fid;
			public string fna;
			public int lvl;
			public int img;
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
