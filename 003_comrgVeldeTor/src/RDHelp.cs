/*
 * Declares no fields; CombineNet changes nothing for any argument.
 */
namespace com.rg.VeldeTor
{
	public class RDHelp : com.rg.VeldeTor.RD
	{
		public RDHelp()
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
