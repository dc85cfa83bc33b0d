/*
 * The scalar fields match DNetAdvMap's, and Ts is the row shape in its list; a null payload makes
 * CombineNet return immediately.
 */
namespace com.rg.VeldeTor
{
    public class RDAdvMap : RD
    {
		public int mid;
		public string fri;
		public int p;
		public string item;
		public string tip;

		public class Ts
		{
			public int i;
			public int f;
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
