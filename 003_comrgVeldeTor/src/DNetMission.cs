/*
 * Six string fields plus an RDMinfo object; RDMission.CombineNet copies all seven into same-named
 * fields.
 */
namespace com.rg.VeldeTor
{
	public class DNetMission : com.rg.VeldeTor.DNet
	{
		public string uid;

		public string uname;

		public string money;

		public string prestige;

		public string glory;

		public string gold;

		public com.rg.VeldeTor.RDMinfo minfo;

		public DNetMission()
		{
		}
	}
}
