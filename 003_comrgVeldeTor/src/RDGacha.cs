/*
 * Declares no fields; CombineNet returns without changing anything, whatever the argument.
 */
namespace com.rg.VeldeTor
{
	public class RDGacha : com.rg.VeldeTor.RD
	{
		public RDGacha()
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
