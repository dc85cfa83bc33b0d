/*
 * Has no fields of its own; CombineNet returns immediately for a null payload.
 */
using obdelin;
namespace com.rg.VeldeTor
{
    public class RDCode : RD
    {
		public RDCode()
		{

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
