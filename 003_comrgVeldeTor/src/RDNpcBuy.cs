/*
 * Declares no fields; CombineNet leaves the object unchanged for any argument.
 */
namespace com.rg.VeldeTor
{
	public class RDNpcBuy : com.rg.VeldeTor.RD
	{
		public RDNpcBuy()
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
