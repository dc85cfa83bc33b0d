/*
 * Shows the first-top-up reward window from Dt.inst.dPayFirst. AddStatic builds the frame and
 * description, then AddRewardItem reads three semicolon-separated lists of "id,count" entries: r
 * for resources, t for items and c for clothes. It lays out one centred background per entry,
 * fills them in that order, and adds a button whose handler depends on the f flag.
 * UpdateRewardInfo reruns AddRewardItem, which destroys and recreates mItemCont, so slots and
 * button are rebuilt from current data.
 */
using UnityEngine;
using System.Collections.Generic;
using obdelin;

namespace com.rg.VeldeTor
{
	public class UWinFirstPay : UWin
	{
		public 		UMain				mRt;
		
		public		RgContainer			mFirstPayCont;
		private 	RgTexture			mCaseBg;
		
		private		RgContainer			mItemCont;
		private		List<RgSprite>		mItemBgList = new List<RgSprite>();
		
		/// <summary>
		/// Entry counts of the three lists, reset to zero on each rebuild; they also serve as
		/// offsets into mItemBgList.
		/// </summary>
		private		int					mResNum;
		private 	int					mItemNum;
		private 	int					mClothNum;
		
		public void Init(UMain _rt)
		{
			base.Init(_rt);
			
			mRt = _rt;
			AddStatic();
		}
		
		public void AddStatic()
		{
			mFirstPayCont = UtilG.Destory(mFirstPayCont);
			mFirstPayCont = RgCreator.CreateContainer(this, "mFirstPayCont", 0, 0, 0);
			
			//外框
			mCaseBg = RgCreator.CreateTexture(mFirstPayCont, "externalNGUI/Textures/firstPay_02", "firstPay_02", 25,-11.5f, mFirstPayCont.Depth + 2);
			RgTexture tBg = RgCreator.CreateTexture(mFirstPayCont, "externalNGUI/Textures/firstPay_03", "firstPay_03", 392, -28, mFirstPayCont.Depth + 1);
			
			//内框
			RgLabel tDisText = RgCreator.CreateText(mCaseBg.tf, "任意金额首次充值即可获得",-108, -210, mCaseBg.Depth + 1, 25);
			tDisText.SetColor(0x2e5e7fff);
			
			for(int i = 0;i < 2;i++)
			{
				RgSprite tInBg = RgCreator.CreateSprite(mCaseBg.tf, "internalNGUI/Atlas/Base3/Base3", "aty_01", -167 + 334 *i, -80, mCaseBg.Depth + 1);
				if( i == 0)
				{
					// The left panel is turned 180 degrees about Y, mirroring it against the right
					// one.
					tInBg.RY = 180;
				}
			}
			AddRewardItem();
		}
		
		private void AddRewardItem()
		{
			mItemCont = UtilG.Destory(mItemCont);
			mItemCont = RgCreator.CreateContainer(mCaseBg.tf, "mItemCont", 0, 0, mCaseBg.Depth + 1);
			mItemBgList.Clear();
			mResNum = 0;
			mItemNum = 0;
			mClothNum = 0;
			
			// Each list is checked for null or empty first, because splitting an empty string
			// still yields one element.
			if(!string.IsNullOrEmpty( Dt.inst.dPayFirst.r))
			{
				mResNum = Dt.inst.dPayFirst.r.Split(';').Length;
			}
			if(!string.IsNullOrEmpty( Dt.inst.dPayFirst.t))
			{
				mItemNum = Dt.inst.dPayFirst.t.Split(';').Length;
			}
			if(!string.IsNullOrEmpty( Dt.inst.dPayFirst.c))
			{
				mClothNum = Dt.inst.dPayFirst.c.Split(';').Length;
			}
			int tNum = mResNum + mItemNum + mClothNum;
			//物品外框
			for(int i = 0; i< tNum;i++)
			{
				//物品背景
				RgSprite tItemBg = RgCreator.CreateSprite(mItemCont, "internalNGUI/Atlas/Base2/Base2", "beibao_03", -65 * (tNum - 1) +i * 130, 84, mItemCont.Depth + 1);
				tItemBg.SetScale(0.8f);
				mItemBgList.Add(tItemBg);
			
			}
			if(mResNum > 0 )
			{
				for(int i =0; i< mResNum; i++)
				{
					string tResInfo = Dt.inst.dPayFirst.r.Split(';')[i];
					CONFIG_RESOURCE tResData = TableMgr.inst.GetResDataById(int.Parse(tResInfo.Split(',')[0]));
					
					//icon
					RgSprite tResIcon = RgCreator.CreateSprite(mItemBgList[i].tf, "externalNGUI/Atlas/Item/Item", tResData.classify, 0, 0, mItemBgList[i].Depth + 1);
					tResIcon.SetScale(0.8f);
					//资源名称
					RgLabel tResText = RgCreator.CreateText(mItemBgList[i].tf, MultiLanguage.inst.Format(tResData.name) + "X" + tResInfo.Split(',')[1] , 0, -90, mItemBgList[i].Depth + 1, 22);
					tResText.SetColor(0x2e5e7fff);
				}
			}
			if(mItemNum > 0)
			{
				for(int i =0; i< mItemNum;i++)
				{
					string tItemInfo = Dt.inst.dPayFirst.t.Split(';')[i];
					CONFIG_ITEM tResData = TableMgr.inst.GetItemData(int.Parse(tItemInfo.Split(',')[0]));
					
					//icon
					RgSprite tResIcon = RgCreator.CreateSprite(mItemBgList[mResNum + i].tf, "externalNGUI/Atlas/Item/Item" + tResData.iconteam, tResData.icon, 0, 0, mItemBgList[mResNum + i].Depth + 1);
					tResIcon.SetScale(0.8f);
					//资源名称
					RgLabel tResText = RgCreator.CreateText(mItemBgList[mResNum + i].tf, MultiLanguage.inst.Format(tResData.name) + "X" + tItemInfo.Split(',')[1] , 0, -90, mItemBgList[mResNum + i].Depth + 1, 22);
					tResText.SetColor(0x2e5e7fff);
				}
			}
			if(mClothNum > 0)
			{
				for(int i = 0; i< mClothNum;i++)
				{
					string tClothInfo = Dt.inst.dPayFirst.c.Split(';')[i];
					CONFIG_CLOTHES tClothData = TableMgr.inst.GetClothesData(int.Parse(tClothInfo.Split(',')[0]));
					
					//cloth
					RgTexture tClothIcon = RgCreator.CreateTexture(mItemBgList[mResNum + mItemNum + i].tf, "externalNGUI/Textures/Clothes/" + tClothData.cloth, tClothData.cloth, 0, 0, mItemBgList[mResNum + mItemNum + i].Depth + 1);
					//皮肤名称
					RgLabel tClothText = RgCreator.CreateText(mItemBgList[mResNum + mItemNum + i].tf, MultiLanguage.inst.Format(tClothData.clothname) + "X" + tClothInfo.Split(',')[1] , 0, -90, mItemBgList[mResNum + mItemNum + i].Depth + 1, 22);
					tClothText.SetColor(0x2e5e7fff);
				}
			}
			
			//按钮
			RgSprite tPayBtn = RgCreator.CreateSprite(mItemCont.tf, "internalNGUI/Atlas/Base2/Base2", "binfo_09", 0, -90, mItemCont.Depth + 1);
			RgLabel tPayTxt = RgCreator.CreateText(tPayBtn.tf, "前往储值", 0, 0, tPayBtn.Depth + 1, 30);
			
			// An f of 1 binds OnClickGetReward; any other value binds OnClickPay.
			if(Dt.inst.dPayFirst.f == 1)
			{
				tPayBtn.GetEventLis(true, true, true).onClick += OnClickGetReward;
			}
			else
			{
				tPayBtn.GetEventLis(true, true, true).onClick += OnClickPay;
			}
		}
		
		public void UpdateRewardInfo()
		{
			AddRewardItem();
		}
		
		private void OnClickPay(GameObject go)
		{
			Debug.Log("前往储值！！！");
			// Hands the action to the root UMain; this window does nothing further itself.
			mRt.UpdateWinGem();
		}
		
		private void OnClickGetReward(GameObject go)
		{
			
			Debug.Log("领取奖励");
		}
	}
}
