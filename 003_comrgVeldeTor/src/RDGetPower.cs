/*
 * Declares no fields; CombineNet leaves the object unchanged for any argument.
 */
namespace com.rg.VeldeTor
{
	public class RDGetPower : com.rg.VeldeTor.RD
	{
		public RDGetPower()
		{
		}

		public override void CombineNet(com.rg.VeldeTor.DNet _data)
		{
			if (_data == null)
			{
				return;
			}
			return;
		}
	}
}
