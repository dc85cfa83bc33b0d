/*
 * Ts is a struct, so reading a row from DNetAtkTask's list yields a copy; tid mirrors
 * DNetAtkTask.tid.
 */
namespace com.rg.VeldeTor
{
    public class RDAtkTask : RD
    {
		public struct Ts
		{
			public int i;
			public int z;
		}
		public int tid;

        public override void CombineNet(DNet _data)
        {
            if (_data == null)
            {
                return;
            }
			
        }

    }
}
