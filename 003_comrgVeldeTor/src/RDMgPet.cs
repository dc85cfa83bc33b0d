/*
 * Declares no fields; CombineNet changes nothing for any argument.
 */
namespace com.rg.VeldeTor
{
	public class RDMgPet : com.rg.VeldeTor.RD
	{
		public RDMgPet()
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
