/*
 * Builds a modal shop from the entries in Dt.inst.dRewards.ts and handles buying them one at a
 * time. Each entry becomes a BusinessItem in mItemList, and its buy button carries the item's list
 * index. A click stores mChooseIndex and opens a confirmation; both the confirmation text and the
 * result depend on comparing Dt.inst.dCub.s with the item's cost. Confirming sends an action
 * request. UpdateBtnInfo then uses the same mChooseIndex to remove the bought item and closes the
 * shop once mBusinessNum reaches zero.
 */
using UnityEngine;
using System;
using obdelin;

namespace com.rg.VeldeTor
{
	public class BusinessEvent
	{
		private RgContainer mBusiEventCont;
		private int mChooseIndex;
		/// <summary>
		/// Holds the last confirmation text built by ConfirmInfo.
		/// </summary>
		private string mMsgInfo;
		/// <summary>
		/// Count of items still on sale; set to the item count after building and decremented by
		/// UpdateBtnInfo.
		/// </summary>
		private int mBusinessNum;
		//商店中的物品列表
		private System.Collections.Generic.List<BusinessItem> mItemList=new System.Collections.Generic.List<BusinessItem>();
		//商店物品类
		public class BusinessItem
		{
			public RgContainer itemCont;
			public RgSprite itemBg;
			//item名字
			public RgLabel itemName;
			//商品icon
			public RgSprite itemIcon;
			//商品数量
			public RgLabel itemNum;
			//购买按钮背景
			public RgSprite itemBtnBg;
			//购买商品编号
			public int itemIndex;
			//价格icon
			public RgSprite costIcon;
			//价格数量
			public int costNum;
		}
		public BusinessEvent()
		{				
			AddBusiEvent();
		}
		//添加商店界面
		private void AddBusiEvent()
		{
			// Without entries no window is created.
			if (Dt.inst.dRewards.ts == null) {
				return;
			}
			mBusiEventCont = RgCreator.CreateContainer(UMain.mr, "tBusiCont", 0, 0, 20);
			UtilUI.CreateCoverLayer(mBusiEventCont, 255, 0.01f, UI_ID.None);
			mBusiEventCont.SetPanel().depth=10;
			RgTexture bgTex=RgCreator.CreateTexture(mBusiEventCont, "externalNGUI/Textures/tc5", "tc5", 0, 0, mBusiEventCont.Depth+1);
			RgTexture tBusiListBg=RgCreator.CreateTexture(bgTex.tf, "externalNGUI/Textures/maintip_listbot", "maintip_listbot", -10, -30, bgTex.Depth+1);
			tBusiListBg.SetWH(630,370);

			RgLabel wtTitle=RgCreator.CreateText(bgTex.tf, "商店",-10, 200, bgTex.Depth+1, 35);
			wtTitle.SetColor(0x4381AAFF);
			wtTitle.SpacingX=10;

			RgSprite wtClose=RgCreator.CreateSprite(bgTex.tf, "internalNGUI/Atlas/Base4/Base4", "maintip_close", 305, 204, bgTex.Depth+1);
			// Closing re-enables maze input and destroys the shop. In the friend view
			// BuildEventSign(false) is called only while unsold items remain, that is while
			// mBusinessNum is not 0.
			wtClose.GetEventLis(true, false, true).onClick+=delegate(GameObject go) {
				MazeMgr.inst.mIsGetOver=false;
				MazeMgr.inst.CanInput();
				mBusiEventCont=UtilG.Destory(mBusiEventCont);
				if(mBusinessNum!=0&&MazeMgr.inst.mIsFriend){
					UMain.mr.uWinFriendHome.BuildEventSign(false);
				}
				UMain.mr.uWinBattle.mBusiEvent=null;
			};	

			// Items are centred on 0, 210 apart: the first x is -105*(Count-1), so two items sit
			// at -105 and 105, and three at -210, 0 and 210.
			for (int i=0;i<Dt.inst.dRewards.ts.Count;i++) {
				BusinessItem tBusiItem=new BusinessItem();
				mItemList.Add(tBusiItem);
				//商品item容器
				tBusiItem.itemCont=RgCreator.CreateContainer(tBusiListBg.tf,"itemCont",-105*(Dt.inst.dRewards.ts.Count-1)+i*210, 0, tBusiListBg.Depth+1);
				//商品item背景
				tBusiItem.itemBg=RgCreator.CreateSprite(tBusiItem.itemCont, "internalNGUI/Atlas/Base5/Base5", "sd1_"+(i+1), 0, 0, tBusiItem.itemCont.Depth+1);
				//商品名
				tBusiItem.itemName=RgCreator.CreateText(tBusiItem.itemBg.tf, "",0,80, tBusiItem.itemBg.Depth+1,20);
				tBusiItem.itemName.SetColor(0x775844FF);
				//购买按钮背景
				tBusiItem.itemBtnBg=RgCreator.CreateSprite(tBusiItem.itemBg.tf, "internalNGUI/Atlas/Base3/Base3", "maze_btnr", 0,-125, tBusiItem.itemBg.Depth+1);
				tBusiItem.itemBtnBg.SetStyle(UIBasicSprite.Type.Sliced);
				tBusiItem.itemBtnBg.SetWH(170,67);
				//价格icon
				tBusiItem.costIcon=RgCreator.CreateSprite(tBusiItem.itemBtnBg.tf, "externalNGUI/Atlas/Item/Item", "silver", -55, 0, tBusiItem.itemBtnBg.Depth+1);
				tBusiItem.costIcon.SetScale(0.8f);

				// costNum comes from p and is what ConfirmInfo and OnClickConfirm compare against.
				// itemIndex comes from a and is what the purchase request sends, not the list
				// position.
				tBusiItem.costNum=Dt.inst.dRewards.ts[i].p;
				tBusiItem.itemIndex=Dt.inst.dRewards.ts[i].a;
				//商品价格数量
				RgLabel tCostNum=RgCreator.CreateText(tBusiItem.itemBtnBg.tf, tBusiItem.costNum+"",20,0,tBusiItem.itemBtnBg.Depth+1,25);
				// Types 1 and 2 both look up the item table, but only type 2 appends iconteam to
				// the atlas path and scales the icon to 0.8. Type 3 frames the clothes head by
				// level: below 3, 3 or 4, and 5 or more.
				if(Dt.inst.dRewards.ts[i].t==1){
					CONFIG_ITEM tItemData=TableMgr.inst.GetItemData(Dt.inst.dRewards.ts[i].i);
					//商品icon
					tBusiItem.itemIcon=RgCreator.CreateSprite(tBusiItem.itemBg.tf, "externalNGUI/Atlas/Item/Item",tItemData.icon, 0, 0, tBusiItem.itemBg.Depth+1);
					//商品名字
					tBusiItem.itemName.Text=MultiLanguage.inst.Format(tItemData.name);
					//商品数量
					tBusiItem.itemNum=RgCreator.CreateText(tBusiItem.itemIcon.tf, "",0,-40, tBusiItem.itemIcon.Depth+1,18,UIWidget.Pivot.BottomLeft);
					tBusiItem.itemNum.SetOutline(0x79CAFF, 2, 2);
					// The count label stays empty for a quantity of 1.
					if(Dt.inst.dRewards.ts[i].n>1){
						tBusiItem.itemNum.Text=Dt.inst.dRewards.ts[i].n+"";
					}
				}else if(Dt.inst.dRewards.ts[i].t==2){
					CONFIG_ITEM tItemData=TableMgr.inst.GetItemData(Dt.inst.dRewards.ts[i].i);
					tBusiItem.itemIcon=RgCreator.CreateSprite(tBusiItem.itemBg.tf, "externalNGUI/Atlas/Item/Item"+tItemData.iconteam,tItemData.icon, 0, 0, tBusiItem.itemBg.Depth+1);
					tBusiItem.itemIcon.SetScale(0.8f);
					//商品名字
					tBusiItem.itemName.Text=MultiLanguage.inst.Format(tItemData.name);
					//商品数量
					tBusiItem.itemNum=RgCreator.CreateText(tBusiItem.itemIcon.tf, "",0,-40, tBusiItem.itemIcon.Depth+1,18,UIWidget.Pivot.BottomLeft);
					tBusiItem.itemNum.SetOutline(0x79CAFF, 2, 2);
					if(Dt.inst.dRewards.ts[i].n>1){
						tBusiItem.itemNum.Text=Dt.inst.dRewards.ts[i].n+"";
					}
				}else if(Dt.inst.dRewards.ts[i].t==3){
					CONFIG_CLOTHES tClothesData=TableMgr.inst.GetClothesData(Dt.inst.dRewards.ts[i].i);
					if(tClothesData.lvl<3){
						tBusiItem.itemIcon=RgCreator.CreateSprite(tBusiItem.itemBg.tf, "internalNGUI/Atlas/Base5/Base5","mg_j1",0,0,tBusiItem.itemBg.Depth+1);
					}else if(tClothesData.lvl<5){
						tBusiItem.itemIcon=RgCreator.CreateSprite(tBusiItem.itemBg.tf, "internalNGUI/Atlas/Base5/Base5","mg_j2",0,0,tBusiItem.itemBg.Depth+1);
					}else{
						tBusiItem.itemIcon=RgCreator.CreateSprite(tBusiItem.itemBg.tf, "internalNGUI/Atlas/Base5/Base5","mg_j3",0,0,tBusiItem.itemBg.Depth+1);
					}
					RgSprite tClothesLvl=RgCreator.CreateSprite(tBusiItem.itemIcon.tf, "internalNGUI/Atlas/Base2/Base2","clothbadge0"+tClothesData.lvl,0,35,tBusiItem.itemIcon.Depth+2);
					RgSprite tCloethsIcon=RgCreator.CreateSprite(tBusiItem.itemIcon.tf, "externalNGUI/Atlas/Head/Head"+tClothesData.iconteam,tClothesData.smallhead, 0, 0, tBusiItem.itemIcon.Depth+1);
					tCloethsIcon.SetScale(0.68f);
					//商品名字
					tBusiItem.itemName.Text=MultiLanguage.inst.Format(tClothesData.clothname);
					//商品数量
					tBusiItem.itemNum=RgCreator.CreateText(tBusiItem.itemIcon.tf, "",0,-40, tBusiItem.itemIcon.Depth+1,18,UIWidget.Pivot.BottomLeft);
					tBusiItem.itemNum.SetOutline(0x79CAFF, 2, 2);
					if(Dt.inst.dRewards.ts[i].n>1){
						tBusiItem.itemNum.Text=Dt.inst.dRewards.ts[i].n+"";
					}
				}
				

				// The list index on the listener lets OnClickBusiItem map the button back to
				// mItemList.
				UIEventListener tBusiItemBtnLis=tBusiItem.itemBtnBg.GetEventLis(true, false, true);
				tBusiItemBtnLis.parameter=i;
				tBusiItemBtnLis.onClick+=OnClickBusiItem;
			}
			mBusinessNum=mItemList.Count;
		}
		//点击购买商品
		private void OnClickBusiItem(GameObject go)
		{
			mChooseIndex=(int)RgView.GetListener(go).parameter;
			// The confirmation is shown even when money is short; OnClickConfirm repeats the
			// check, so nothing is sent in that case.
			UWinTool.ConfirmWin(mBusiEventCont, ConfirmInfo(), OnClickConfirm, null);
		}
		//明细显示
		private string ConfirmInfo()
		{
			if(Dt.inst.dCub.s>=mItemList[mChooseIndex].costNum){
				mMsgInfo="确定要购买此商品？";
				return mMsgInfo;	
			}else{
				mMsgInfo="金钱不够";
				return mMsgInfo;
			}
		}
		//确定点击
		private void OnClickConfirm()
		{
			// Same comparison as ConfirmInfo, so a short balance makes confirming do nothing. The
			// request key depends on the friend view and the TreasurBattle form.
			if(Dt.inst.dCub.s>=mItemList[mChooseIndex].costNum){
				if(!MazeMgr.inst.mIsFriend){
					if(BattleMgr.inst.mBattleForm==BattleMgr.BattleForm.TreasurBattle){
						RgNetwork.SendHttp(UMain.mr, "action", "&key=k6&b="+MazeMgr.inst.mNowEventGrid.mCoordinate.x+","+MazeMgr.inst.mNowEventGrid.mCoordinate.y+"&a="+mItemList[mChooseIndex].itemIndex, 0);
					}else{
						RgNetwork.SendHttp(UMain.mr, "action", "&key=j6&b="+MazeMgr.inst.mNowEventGrid.mCoordinate.x+","+MazeMgr.inst.mNowEventGrid.mCoordinate.y+"&a="+mItemList[mChooseIndex].itemIndex, 0);
					}
				}else{
					RgNetwork.SendHttp(UMain.mr, "action", "&key=i10&fid="+Dt.inst.dFhome.fid+"&a="+UMain.mr.uWinFriendHome.mBid+"&c="+mItemList[mChooseIndex].itemIndex, 0);
				}
			}
		}
		//消息返回，购买成功更新商品table
		public void UpdateBtnInfo()
		{
			// Uses the mChooseIndex from the last click, so it has to follow the matching
			// purchase. The list keeps its length, so the indices stored on the other buttons stay
			// valid.
			mItemList[mChooseIndex].itemCont=UtilG.Destory(mItemList[mChooseIndex].itemCont);
			mBusinessNum--;
			// When the last item is gone the shop closes itself, restoring input and clearing
			// uWinBattle.mBusiEvent. Otherwise the friend view only gets BuildEventSign(false).
			if(mBusinessNum==0){
				if(MazeMgr.inst.mIsFriend){
					UMain.mr.uWinFriendHome.BuildEventSign(true);
				}
				MazeMgr.inst.CanInput();
				mBusiEventCont=UtilG.Destory(mBusiEventCont);
				UMain.mr.uWinBattle.mBusiEvent=null;
			}else{
				if(MazeMgr.inst.mIsFriend){
					UMain.mr.uWinFriendHome.BuildEventSign(false);
				}
			}
		}
	}
}
