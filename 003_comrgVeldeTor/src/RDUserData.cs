/*
 * Declares the same string fields, in the same order, as DNetUserData, but CombineNet returns
 * without copying any of them. Every field therefore keeps its prior value, null on a new object,
 * whatever DNet is passed in.
 */
namespace com.rg.VeldeTor
{
	public class RDUserData : com.rg.VeldeTor.RD
	{
		/// <summary>
		/// Values such as money, vip, gold and the lv fields are strings here, so convert them with
		/// int.Parse or similar before doing arithmetic.
		/// </summary>
		public string uid;

		public string uname;

		public string uimgurl;

		public string vip;

		public string money;

		public string gold;

		public string hname;

		public string prestige;

		public string glory;

		public string uadd;

		public string mid;

		public string mcd;

		public string mis;

		public string buid;

		public string pwid;

		public string floorid;

		public string wallid;

		public string backid;

		public string hdisposelv;

		public string hsickroomlv;

		public string hmedicinelv;

		public string hoperationlv;

		public string queuenum;

		public string fa1;

		public string fan1;

		public string falv1;

		public string fa2;

		public string fan2;

		public string falv2;

		public string prevfuid;

		public string nextfuid;

		public string garbagenum;

		public string garbagebinis;

		public string garbagebincol;

		public string dogis;

		public string beggaris;

		public string caris;

		public string camerais;

		public string bombis;

		public string craternum;

		public string adis;

		public string adcol;

		public string g201;

		public string g202;

		public string g3004;

		public string g3005;

		public string prinfo;

		public string prrate;

		public string hwicons;

		public string reversal;

		public string reversalis;

		public string mtext;

		public string stan;

		public string sta1;

		public string sta2;

		public string sta3;

		public string sta4;

		public string sta5;

		public string sta6;

		public string fbis;

		public string tbis;

		public string ubis;

		public string ad;

		public string adyt;

		public string asis;

		public string astext;

		public string asadd;

		public string astime;

		public string sdis;

		public RDUserData()
		{
		}

		/// <summary>
		/// Returns immediately for null; for non-null input it also returns without reading _data,
		/// so passing a DNetUserData here does not update this object.
		/// </summary>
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
