/*
 * Declares no fields; CombineNet leaves the object unchanged for any argument.
 */
namespace com.rg.VeldeTor
{
	public class RDNpcSell : com.rg.VeldeTor.RD
	{
		public RDNpcSell()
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
