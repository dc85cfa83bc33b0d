/*
 * Turns a chosen-girl network record into battle data. It stores the ids, level and qinmidulv,
 * then looks up the girl row, the clothes row and the skill name, in that order, since the skill
 * lookup needs the clothes row and level. Base attack, HP and speed come from BattleMgr's
 * per-level values for the clothes, plus a qinmidulv bonus. matk, mHp and mSpd are not set here.
 */
using UnityEngine;
using obdelin;

namespace com.rg.VeldeTor
{
	public class MagicGirlsForFight 
	{
		public int mid;
		public CONFIG_MAGICGIRL mdata;
		public int cid;
		public CONFIG_CLOTHES mcdata;
		public float mBaseAtk;
		public float mBaseHp;
		public float mBaseSpd;
		public float matk;
		public float mHp;
		public float mSpd;
		public int qinmidulv;
		public int lv;
		public RDChoose.Gs mNetData;
		public string mSkillName;
		public MagicGirlsForFight(RDChoose.Gs netdata)
		{
			mid = netdata.i;
			cid = netdata.t;
			lv = netdata.l;
			qinmidulv = netdata.b;
			mNetData = netdata;
			GetMagicGilDataByID();
			GetClothDataByID();
			GetSkillDataByID();

			if(netdata != null && mcdata != null)
			{
				mBaseAtk = UtilG.ConvertToFloat(BattleMgr.inst.GetLvBattleData(netdata.l,mcdata.atks));
				mBaseHp = UtilG.ConvertToFloat(BattleMgr.inst.GetLvBattleData(netdata.l,mcdata.hps));
				mBaseSpd = UtilG.ConvertToFloat(BattleMgr.inst.GetLvBattleData(netdata.l,mcdata.speeds));
			}
			if(qinmidulv > 0)
			{
				// Takes the (qinmidulv-1)th comma entry: with qinmidulv 2 and atk "5,10,15" the
				// bonus is 10.
				mBaseAtk += UtilG.ConvertToFloat(mdata.atk.Split(new char[]{','})[qinmidulv-1]);
				mBaseHp += UtilG.ConvertToFloat(mdata.hp.Split(new char[]{','})[qinmidulv-1]);
				mBaseSpd += UtilG.ConvertToFloat(mdata.speed.Split(new char[]{','})[qinmidulv-1]);
			}
		}

		public void GetMagicGilDataByID()
		{
			foreach(CONFIG_MAGICGIRL item in TableMgr.inst.MagicGirlArray.items)
			{
				if(item.ID == mid)
				{
					mdata = item;
					break;
				}
			}
		}

		public void GetClothDataByID()
		{
			foreach(CONFIG_CLOTHES item in TableMgr.inst.ClothesArray.items)
			{
				if(item.id == cid)
				{
					mcdata = item;
					break;
				}
			}
		}

		public void  GetSkillDataByID()
		{
			if(mcdata == null)
				return;
			foreach(CONFIG_SKILL item in TableMgr.inst.SkillArray.items)
			{
				// Takes the skill id at index lv in the '|' list, so level 0 picks the first entry
				// and the list needs at least lv+1 entries.
				if(item.id.ToString() == mcdata.skills.Split(new char[]{'|'})[lv])
				{
					mSkillName = item.flybig;
					break;
				}
			}
		}
	}
}
