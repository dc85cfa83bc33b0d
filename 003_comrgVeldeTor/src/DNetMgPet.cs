/*
 * Plain holder of four integers: flag, time, did and flagid.
 */
namespace com.rg.VeldeTor
{
	public class DNetMgPet : com.rg.VeldeTor.DNet
	{
		public int flag;

		public int time;

		public int did;

		public int flagid;

		public DNetMgPet()
		{
		}
	}
}
