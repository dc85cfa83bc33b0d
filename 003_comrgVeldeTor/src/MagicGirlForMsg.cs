/*
 * Draws the team roster card for one magic girl and lets a click make that girl the leader. Cards
 * stack down a container. Only the card with id 0 gets the leader badge, the leader-skill text and
 * the matchup percentage that ShowProDesc computes against uWinBattle.mSendMonster. ChangeLeader
 * swaps battle data between the clicked card and uWinBattle.mTeamGirls[0], then rebuilds both
 * cards' heads and type sprites and refreshes the leader's texts. The one-argument constructor
 * only wraps battle data and serves as temporary storage during that swap.
 */
using UnityEngine;

namespace com.rg.VeldeTor
{
	public class MagicGirlForMsg
	{
		public MagicGirlsForFight mbattledata = null;
		public RgTexture mHd = null;
		public RgContainer mCont = null;
		public RgSprite tSkillBg = null;
		public RgLabel tSkillDesc = null;
		public RgLabel tProDesc = null;
		public RgSprite tPro = null;
		public RgSprite mBg = null;
		public int mid;
		public MagicGirlForMsg(int id,MagicGirlsForFight mdata,UWinBattle uWinBattle)
		{
			mbattledata = mdata;
			mid = id;
			int ID = uWinBattle.mMagicGirlsList.Count;

			// Cards start at x 1000 and step down 90 each: id 2 sits at y 80.
			mCont = RgCreator.CreateContainer(uWinBattle.mTeamMsgCont,"mCont",1000,260-id*90,0);
			mBg = RgCreator.CreateSprite(mCont,"internalNGUI/Atlas/Base2/Base2","battle2_cardbot",0,0,uWinBattle.tBattleBg.Depth+1,UIWidget.Pivot.Center);
			mHd = RgCreator.CreateTexture(mBg.tf,"externalNGUI/Textures/MagicHead/"+mbattledata.mcdata.head,mbattledata.mcdata.head,0,0,mBg.Depth+1,UIWidget.Pivot.Center,false);
			tPro = BattleMgr.inst.CreateProSprite(mCont.tf,mbattledata.mcdata.id,100,15,mHd.Depth+1);
			tPro.SetScale(0.7f);
			if(id == 0)
			{
				RgSprite Leader = RgCreator.CreateSprite(mCont,"internalNGUI/Atlas/Base2/Base2","battle2_first",-90,0,mHd.Depth+1,UIWidget.Pivot.Center);

				// Placed one depth below the card background, so the tip panel draws behind the
				// card.
				tSkillBg = RgCreator.CreateSprite(mBg.tf,"internalNGUI/Atlas/Base2/Base2","battle2_teamtip",0,0,mBg.Depth-1,UIWidget.Pivot.Center);
				RgLabel tSkill = RgCreator.CreateText(tSkillBg.tf,"队长技能:",-65,30,tSkillBg.Depth+1,20,UIWidget.Pivot.Center);
				tSkill.SetOutline(Color.black,1,1);
				tSkillDesc = RgCreator.CreateText(tSkillBg.tf,"    "+mbattledata.mcdata.leaderdes,-105,15,tSkillBg.Depth+1,18,UIWidget.Pivot.TopLeft);
				tSkillDesc.SetMaxWidth(200);
				tSkillDesc.SetOutline(Color.black,1,1);
				string tDesc = ShowProDesc(mbattledata.mcdata.type,mbattledata.mdata.nature.ToString(),uWinBattle);
				tProDesc = tProDesc = RgCreator.CreateText(tSkillBg.tf,tDesc,-87,-30,tSkillBg.Depth+2,18,UIWidget.Pivot.Left);
				tProDesc.SetOutline(Color.black,1,1);
			}
			mCont.GetEventLis().onClick += (GameObject _go) => 
			{
				ChangeLeader(uWinBattle);
			};
		}

		public MagicGirlForMsg(MagicGirlsForFight mdata)
		{
			mbattledata = mdata;
		}

		public void ChangeLeader(UWinBattle uWinBattle)
		{
			// Clicking the leader card does nothing. tSkillDesc and tProDesc exist only on the id
			// 0 card, which is why only firstGirl's texts are refreshed.
			if(mid != 0)
			{
				MagicGirlForMsg firstGirl = uWinBattle.mTeamGirls[0];
				// The clicked card's data is saved to mTempGirl before it is overwritten with the
				// leader's, so the leader can be rebuilt from it afterwards. Running these steps
				// in a different order would lose the clicked girl.
				uWinBattle.mTempGirl = new MagicGirlForMsg(mbattledata);
				mbattledata = new MagicGirlsForFight(uWinBattle.mTeamGirls[0].mbattledata.mNetData);
				mHd = UtilG.Destory(mHd);
				mHd = RgCreator.CreateTexture(mCont,"externalNGUI/Textures/MagicHead/"+mbattledata.mcdata.head,mbattledata.mcdata.head,0,0,mBg.Depth+1,UIWidget.Pivot.Center,false);
				tPro = UtilG.Destory(tPro);
				tPro = BattleMgr.inst.CreateProSprite(mBg.tf,mbattledata.mcdata.id,95,0,mHd.Depth+1);
				tPro.SetScale(0.7f);
				firstGirl.mbattledata = new MagicGirlsForFight(uWinBattle.mTempGirl.mbattledata.mNetData);
				firstGirl.mHd = UtilG.Destory(firstGirl.mHd);
				firstGirl.mHd = RgCreator.CreateTexture(firstGirl.mCont,"externalNGUI/Textures/MagicHead/"+firstGirl.mbattledata.mcdata.head,firstGirl.mbattledata.mcdata.head,0,0,firstGirl.mBg.Depth+1,UIWidget.Pivot.Center,false);
				firstGirl.tPro = UtilG.Destory(firstGirl.tPro);
				firstGirl.tPro = BattleMgr.inst.CreateProSprite(firstGirl.mCont.tf,firstGirl.mbattledata.mcdata.id,95,0,firstGirl.mHd.Depth+1);
				firstGirl.tPro.SetScale(0.7f);
				firstGirl.tSkillDesc.Text = "    "+firstGirl.mbattledata.mcdata.leaderdes;
				firstGirl.tProDesc.Text = ShowProDesc(firstGirl.mbattledata.mcdata.type,firstGirl.mbattledata.mdata.nature.ToString(),uWinBattle);
			}
		}

		/// <summary>
		/// Sums this girl's advantage over the enemy. The enemy's type and nature come from its
		/// monster row, or from its clothes and girl rows when no monster row is set. Each comma
		/// entry in the rank row's g list that equals the enemy type adds numg minus 1, and each
		/// such entry in bg adds numbg minus 1. The nature row's single g and bg values add the
		/// same way. If a rank numg of 1.5 and a nature numbg of 0.75 both match, 0.5 - 0.25 = 0.25
		/// is shown as 25 percent.
		/// </summary>
		public string ShowProDesc(string gtype,string gnature,UWinBattle uWinBattle)
		{
			string stype = "";
			string snature = "";
			if(uWinBattle.mSendMonster.mdata != null)
			{
				stype = uWinBattle.mSendMonster.mdata.type.ToString();
				snature = uWinBattle.mSendMonster.mdata.nature.ToString();
			}
			else
			{
				stype = uWinBattle.mSendMonster.mcdata.type;
				snature = uWinBattle.mSendMonster.mgirldata.nature.ToString();
			}
			obdelin.CONFIG_RANK gRankData = GetRankDataByType(gtype);
			float tPartenNum = 0;
			if(!string.IsNullOrEmpty(gRankData.g))
			{
				string[] str = gRankData.g.Split(new char[]{','});
				for(int i = 0;i < str.Length;i ++)
				{
					if(str[i] == stype)
					{
						tPartenNum += UtilG.ConvertToFloat(gRankData.numg)-1;
					}
				}
			}
			if(!string.IsNullOrEmpty(gRankData.bg))
			{
				string[] str = gRankData.bg.Split(new char[]{','});
				for(int i = 0;i < str.Length;i ++)
				{
					if(str[i] == stype)
					{
						tPartenNum += UtilG.ConvertToFloat(gRankData.numbg)-1;
					}
				}
			}
			
			obdelin.CONFIG_NATURE gNatureData = GetNatureDataByNature(gnature);
			if(!string.IsNullOrEmpty(gNatureData.g))
			{
				if(gNatureData.g == snature)
				{
					tPartenNum += UtilG.ConvertToFloat(gNatureData.numg)-1;
				}
			}
			if(!string.IsNullOrEmpty(gNatureData.bg))
			{
				if(gNatureData.bg == snature)
				{
					tPartenNum += UtilG.ConvertToFloat(gNatureData.numbg)-1;
				}
			}

			return "克制目标:[fdea50]"+Mathf.CeilToInt(tPartenNum*100)+"[-]%";
		}
		/// <summary>
		/// Matches on the id's decimal text, so a padded string such as 01 finds nothing and null
		/// is returned. ShowProDesc needs a matching row.
		/// </summary>
		public obdelin.CONFIG_RANK GetRankDataByType(string type)
		{
			foreach(obdelin.CONFIG_RANK item in TableMgr.inst.RankArray.items)
			{
				int id = item.id;
				if(id.ToString() == type)
				{
					return item;
				}
			}
			return null;
		}
		public obdelin.CONFIG_NATURE GetNatureDataByNature(string nature)
		{
			foreach(obdelin.CONFIG_NATURE item in TableMgr.inst.NatureArray.items)
			{
				int id = item.id;
				if(id.ToString() == nature)
				{
					return item;
				}
			}
			return null;
		}
	}
}
