/*
 * Declares no fields; CombineNet leaves the object unchanged for any argument.
 */
namespace com.rg.VeldeTor
{
	public class RDPayFirst : com.rg.VeldeTor.RD
	{
		public RDPayFirst()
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
