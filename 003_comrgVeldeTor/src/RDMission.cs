/*
 * Fills six strings and an RDMinfo from a DNetMission through CombineNet.
 */
namespace com.rg.VeldeTor
{
	public class RDMission : com.rg.VeldeTor.RD
	{
		public string uid;

		public string uname;

		public string money;

		public string prestige;

		public string glory;

		public string gold;

		public com.rg.VeldeTor.RDMinfo minfo;

		public RDMission()
		{
		}

		public override void CombineNet(com.rg.VeldeTor.DNet _data)
		{
			if (_data == null)
			{
				return;
			}
			// Throws InvalidCastException for any other DNet type, before any field is set.
			com.rg.VeldeTor.DNetMission dNetMission = (com.rg.VeldeTor.DNetMission)_data;
			this.uid = dNetMission.uid;
			this.uname = dNetMission.uname;
			this.money = dNetMission.money;
			this.prestige = dNetMission.prestige;
			this.glory = dNetMission.glory;
			this.gold = dNetMission.gold;
			// Copies the reference, so this minfo and the source's minfo are one object; changes
			// made through either are seen by both.
			this.minfo = dNetMission.minfo;
			return;
		}
	}
}
