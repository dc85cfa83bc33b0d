/*
 * Ts is the struct row shape in DNetCallresult's list; each element read is a copy.
 */
namespace com.rg.VeldeTor
{
    public class RDCallresult : RD
    {
		public struct Ts
		{
			public int id;
			public int type;
			public int oid;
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
