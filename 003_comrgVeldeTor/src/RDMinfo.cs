/*
 * Holds twelve strings that CombineNet fills from a DNetMinfo; the type is also embedded directly
 * as the minfo field of DNetMission and RDMission.
 */
namespace com.rg.VeldeTor
{
	public class RDMinfo : com.rg.VeldeTor.RD
	{
		public string mnum;

		public string mis;

		public string mt;

		public string mn;

		public string mi;

		public string ml;

		public string qid;

		public string mq;

		public string maa;

		public string mab;

		public string mac;

		public string mad;

		public RDMinfo()
		{
		}

		public override void CombineNet(com.rg.VeldeTor.DNet _data)
		{
			if (_data == null)
			{
				return;
			}
			// The explicit cast throws InvalidCastException when _data is any DNet type other than
			// DNetMinfo or a subclass, before any field is set.
			com.rg.VeldeTor.DNetMinfo dNetMinfo = (com.rg.VeldeTor.DNetMinfo)_data;
			// Strings are copied by reference; because strings are immutable, later reassignments
			// of the source's fields do not affect these.
			this.mnum = dNetMinfo.mnum;
			this.mis = dNetMinfo.mis;
			this.mt = dNetMinfo.mt;
			this.mn = dNetMinfo.mn;
			this.mi = dNetMinfo.mi;
			this.ml = dNetMinfo.ml;
			this.qid = dNetMinfo.qid;
			this.mq = dNetMinfo.mq;
			this.maa = dNetMinfo.maa;
			this.mab = dNetMinfo.mab;
			this.mac = dNetMinfo.mac;
			this.mad = dNetMinfo.mad;
			return;
		}
	}
}
