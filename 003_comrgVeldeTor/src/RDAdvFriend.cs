/*
 * Declares mid and the Ts row shape carried by DNetAdvFriend; CombineNet returns at once on a null
 * payload.
 */
namespace com.rg.VeldeTor
{
    public class RDAdvFriend : RD
    {
		public int mid;

		public class Ts
		{
			public string f;
			public int a;
			public int p;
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
