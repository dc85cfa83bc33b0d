/*
 * Builds and updates a cargo-loading popup for an airship delivery, driven by the shipping record
 * in Dt.inst.dShipping. Init chooses a layout from that record's flag. Flag 1 shows a cabin grid
 * of cargo boxes and a side panel for the selected box. Flag 2 shows a countdown to the next ship
 * and a paid early-arrival button. Button clicks only send HTTP actions through RgNetwork, and
 * separate public methods update boxes, counters and the board, or tear the window down.
 * mItemList, mCurIndex and the load and request counters are shared between the build code and
 * those methods.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using obdelin;

namespace com.rg.VeldeTor
{
	public class UWinAirship : UWin 
	{
		public UMain                 mRt             ;
		public RgContainer 			 mAirshipCont    ;
		public RgTexture			 mCaseBg         ;
		
		public RgSprite              mCurItem      ;
		public int                   mCurIndex       ;//当前货物下标
		public RgTexture tBg;//机舱
		public RgTexture tRightBg;//右边面板
		public RgLabel   mTime;//剩余时间
		public float     mCurTimeCount    = 0;//剩余时间
		/// <summary>
		/// Handle of the countdown started by AddOffLineWin or AddRightInfo; FinishedCall sets it
		/// back to null.
		/// </summary>
		private ITask    mCDTimeTask;
		public int       mShipState;//飞艇状态（1 正在运送货物，2 运送完成）
		
		/// <summary>
		/// One entry per cargo entry of dShipping.fs, added in the same order, so a list index is
		/// also an index into fs, which OnClickItem relies on.
		/// </summary>
		public List<TransportItem> mItemList = new List<TransportItem>();
		
		public int mMaxRequestTime;//最大可请求数
		public int mHasRequestTime;//已经请求过了
		private RgSprite mRewardCoin;
		private RgSprite mRewardExp;
		/// <summary>
		/// Gem cost computed by UpdateCurBoxInfo when a box is short; ConfirmBtn compares the
		/// player's gems against it.
		/// </summary>
		public int mCurCostGem;
		/// <summary>
		/// Created in AddRightInfo; grayed when the selected box is already loaded and hidden once
		/// every box counts as loaded.
		/// </summary>
		private RgSprite tLoadBtn;
		
		
		public void Init(UMain _rt)
		{
			base.Init(_rt);
			mRt = _rt;
			
			// With no shipping record mShipState keeps its previous value (0 on a fresh window),
			// so neither layout is built.
			if(Dt.inst.dShipping != null){
				mShipState = Dt.inst.dShipping.flag ;
			}
			
			if(mShipState == 1){
				AddStatic();
			}else if(mShipState == 2){
				AddOffLineWin();
			}
		}
		
		private RgSprite mAskHelpBg;
		private int mHasLoadNum = 0; //已装卸的物品个数
		private int mHasRuquestTime = 0;//已请求过的个数
		private RgLabel mAskTxt;
		
		//正在运送货物
		public void AddStatic()
		{
			// Any earlier container is destroyed first so rebuilding does not stack a second copy
			// of the popup.
			mAirshipCont = UtilG.Destory<RgContainer>(mAirshipCont);
			
			mAirshipCont = RgCreator.CreateContainer(this,"mStallCont",0,0,0);
			mAirshipCont.SetPanel().depth   = 26;
			
			UtilUI.CreateCoverLayer(mAirshipCont,255,0.5f,-1);
			
			// mCaseBg parents everything below. The cabin texture and time label must exist before
			// AddItem and AddRightInfo, which parent boxes to tBg and bind the countdown to mTime.
			// AddItem must run before AddRightInfo because CurItemInfo(0) reads mItemList.
			mCaseBg = RgCreator.CreateTexture(mAirshipCont, "externalNGUI/Textures/maintip_bg", "maintip_bg",-10,0,10); 
			
			//标题背景
			RgSprite tTitBg = RgCreator.CreateSprite(mCaseBg.tf, "internalNGUI/Atlas/Base4/Base4", "binfo_12", 0, 270, (int)mCaseBg.Depth + 1);
			RgLabel tTitTxt = RgCreator.CreateText(tTitBg.tf, "飞艇运输", 0,0,(int)tTitBg.Depth+1,28);
			tTitTxt.SetColor(0x15718AFF);
			
			//关闭按钮
			RgSprite closeSp = RgCreator.CreateSprite(mCaseBg.tf, "internalNGUI/Atlas/Base4/Base4", "maintip_close", 365, 263, (int)mCaseBg.Depth + 1);
			closeSp.GetEventLis().onClick += (GameObject a )=>{
				ClickClose(null);
			};
			
			
			//机舱区域
			tBg = RgCreator.CreateTexture(mCaseBg.tf, "externalNGUI/Textures/airship_01", "airship_01",-160,-25,(int)mCaseBg.Depth + 1); 
			
			
			//剩余时间信息
			mTime = RgCreator.CreateText(tBg.tf, string.Empty, 0, 192,(int)tBg.Depth+1,25);
			
			//添加item
			AddItem();
			
			//添加右边区域
			AddRightInfo();
			
			//如果已装载数量达到最大 屏蔽装载按钮
			if(mHasLoadNum == mItemList.Count && tLoadBtn != null){
				// Checked here because tLoadBtn only exists after AddRightInfo; if every box was
				// already loaded when the window opened, the button starts hidden.
				tLoadBtn.active = false;
			}
			
			//出发按钮
			RgSprite mSendBtn = RgCreator.CreateSprite(mCaseBg.tf, "internalNGUI/Atlas/Base4/Base4", "airship_07", 460, -230, (int)mCaseBg.Depth + 1);
			mSendBtn.GetEventLis().onClick += (GameObject a )=>{
				Debug.Log("出发!!!");
				int finishnum = 0;//已完成的数量
				// Recounts loaded boxes from the current item states so mHasLoadNum reflects
				// changes made since opening; UnLoad boxes are tallied separately.
				mHasLoadNum = 0;
				for(int i=0; i<mItemList.Count; i++){
					if(mItemList[i].itemState == BoxState.UnLoad){
						finishnum ++;
					}else if(mItemList[i].itemState == BoxState.FriendFinish || mItemList[i].itemState == BoxState.SelfFinish){
						mHasLoadNum ++;//已装载的数量
					}
				}
				
				// The departure request is sent whatever the counts turned out to be.
				RgNetwork.SendHttp(mRt, "action","&key=e6",0);
				
			};
		}
		
		//飞艇出发（运送完成）
		public void ShipGo()
		{
			// The board sprite and menu state are reset only when a ship sprite exists; the window
			// is closed in either case.
			if(mRt.newBoard.mAirShip != null){
				mRt.newBoard.mAirShip = UtilG.Destory<RgSprite>(mRt.newBoard.mAirShip);
				mRt.newBoard.mAirShip = null;
				mRt.menu.mIsHasShip = false;
				mRt.menu.CreatAriShipBtn();
			}
			
			//全部卸载完成
			ClickClose(null);
			mRt.RemoveWinAirship();
			
		}
		
		//离线时显示
		public void AddOffLineWin()
		{
			mAirshipCont = UtilG.Destory<RgContainer>(mAirshipCont);
			
			mAirshipCont = RgCreator.CreateContainer(this,"mStallCont",0,0,0);
			mAirshipCont.SetPanel().depth   = 26;
			
			UtilUI.CreateCoverLayer(mAirshipCont,255,0.5f,-1);
			
			mCaseBg = RgCreator.CreateTexture(mAirshipCont, "externalNGUI/Textures/jxl_girlbg", "jxl_girlbg",-10,0,10); 
			
			//关闭按钮
			RgSprite closeSp = RgCreator.CreateSprite(mCaseBg.tf, "internalNGUI/Atlas/Base4/Base4", "maintip_close", 366, 163, (int)mCaseBg.Depth + 1);
			closeSp.GetEventLis().onClick += (GameObject a) => {
				ClickClose(null);
			};
			
			//标题背景
			RgSprite tTitBg = RgCreator.CreateSprite(mCaseBg.tf, "internalNGUI/Atlas/Base4/Base4", "binfo_12", 0, 164, (int)mCaseBg.Depth + 1);			
			RgLabel tTitTxt = RgCreator.CreateText(tTitBg.tf, "装载货物", 0,0,(int)tTitBg.Depth+1,28);
			tTitTxt.SetColor(0x15718AFF);
			
			
			//提示语
			RgLabel mtipTxt = RgCreator.CreateText(mCaseBg.tf, "下一班还需等待：", -100, 85, (int)mCaseBg.Depth+1,25);
			mtipTxt.SetOutline(0x15718AFF,1,1);
			
			mTime = RgCreator.CreateText(mCaseBg.tf, string.Empty, 50, 85, (int)mCaseBg.Depth+1,25);
			// Init only calls this layout after reading flag 2 from a non-null record, so the
			// record is read here without a check.
			mCurTimeCount = Dt.inst.dShipping.time;
			// UpdateCall and FinishedCall are handed to the countdown as its update and finish
			// callbacks.
			mCDTimeTask = UtilUI.NewCountDown(mTime, mCurTimeCount,new MDele.MCallback(FinishedCall), new MDele.MCallback(UpdateCall),string.Empty );
			
			//下一订单
			RgSprite mNextOrderBg = RgCreator.CreateSprite(mCaseBg.tf, "internalNGUI/Atlas/Base2/Base2", "dmuse_bg", -12, -26, (int)mCaseBg.Depth + 1);
			mNextOrderBg.SetStyle( UIBasicSprite.Type.Sliced );
			mNextOrderBg.SetWH(700,170);
			
			RgLabel mtipTxt2 = RgCreator.CreateText(mNextOrderBg.tf, "下一订单", 0, 60, (int)mNextOrderBg.Depth+1, 20);
			mtipTxt2.SetColor(0x15718AFF);
			
			// Icons are spaced 200 apart starting at x -200. The break after drawing index 2 caps
			// the row at three, so four entries give icons at -200, 0 and 200.
			for(int i=0; i<Dt.inst.dShipping.fs.Count; i++){

				CONFIG_ITEM mItemData = TableMgr.inst.GetItemData(Dt.inst.dShipping.fs[i].iid);
				
				RgSprite mItemBg = RgCreator.CreateSprite(mNextOrderBg.tf, "externalNGUI/Atlas/Item/Item" + mItemData.iconteam, mItemData.icon, -200+200*i, -20, (int)mNextOrderBg.Depth + 1 );
				if(i>=2){
					break;
				}
			}
			
			//立即到达按钮
			RgSprite mArriveBtn = RgCreator.CreateSprite(mCaseBg.tf, "internalNGUI/Atlas/Base4/Base4", "maintip_btn", -12, -153, (int)mCaseBg.Depth + 1);
			mArriveBtn.SetStyle( UIBasicSprite.Type.Sliced );
			mArriveBtn.SetWH(300,65);
			
			// The price label and the gem check in the click handler both use the literal 5, so
			// changing the price means changing both.
			RgLabel tCostTxt = RgCreator.CreateText(mArriveBtn.tf, "5", -110, 0, (int)mArriveBtn.Depth+1, 25, UIWidget.Pivot.Right);
			
			RgSprite tGemSp = RgCreator.CreateSprite(mArriveBtn.tf, "internalNGUI/Atlas/Base/Base", "icon_gem", -80, 0, (int)mArriveBtn.Depth+1);
			tGemSp.SetScale(0.8f);
			
			RgLabel tArriveTxt = RgCreator.CreateText(mArriveBtn.tf, "让飞艇现在到达", 35, 0, (int)mArriveBtn.Depth+1, 25);
			
			mArriveBtn.GetEventLis().onClick += (GameObject a)=>{
				Debug.Log("砸钻石!!!");
				// The client only compares gems against 5 before sending e3; with fewer gems it
				// shows a prompt and sends nothing.
				if(Dt.inst.dCub.g >= 5){
					RgNetwork.SendHttp(mRt, "action", "&key=e3", 0);
				}else{
					UWinTool.ShowTextPrompt(mRt, "水晶不足", 10);
				}
			};
			
		}
		
		
		public void AddRightInfo()
		{
			
			//右边区域
			tRightBg = RgCreator.CreateTexture(mCaseBg.tf, "externalNGUI/Textures/airship_02", "airship_02",217,-25,(int)mCaseBg.Depth + 1); 
			
			//装载按钮
			tLoadBtn = RgCreator.CreateSprite(tRightBg.tf, "internalNGUI/Atlas/Base/Base", "blueBtn_bg", 0, 85, (int)tRightBg.Depth+1);
			RgLabel tLoadTxt = RgCreator.CreateText(tLoadBtn.tf, "装载", 0, 0, (int)tLoadBtn.Depth + 1, 25);
			tLoadTxt.SpacingX = 10;
			

			tLoadBtn.GetEventLis().onClick += (GameObject a)=>{
				
				Debug.Log("装载!!!");
				
				// Sends the selected box's server index with its isEnough flag, both as the c
				// field and as the last argument; 0 means the box is still short of items.
				RgNetwork.SendHttp(mRt, "action", "&key=e1&a="+mItemList[mCurIndex].itemIndex+"&c="+mItemList[mCurIndex].isEnough,mItemList[mCurIndex].isEnough);
			};
			
			//请求帮助按钮
			mAskHelpBg = RgCreator.CreateSprite(tRightBg.tf, "internalNGUI/Atlas/Base4/Base4", "maintip_btn", 0, -56, (int)tRightBg.Depth+1);
			if(Dt.inst.dShipping != null){
				mMaxRequestTime = Dt.inst.dShipping.request;
			}
			
			// Remaining requests are clamped at zero: with 3 allowed and 4 used, the label reads
			// 0/3.
			int mCanAskNum = Mathf.Max(0,mMaxRequestTime - mHasRuquestTime);
			
			mAskTxt = RgCreator.CreateText(mAskHelpBg.tf, "请求帮助"+mCanAskNum+"/"+mMaxRequestTime, 0, 0, (int)mAskHelpBg.Depth + 1, 22);
			mAskTxt.SetOutline(0x452612FF, 1, 1);

			mAskHelpBg.GetEventLis().onClick += (GameObject a)=>{
				Debug.Log("请求帮助!!!");
				// Help can only be asked for a box that is still UnLoad; clicks on requested or
				// loaded boxes do nothing.
				if(mItemList[mCurIndex].itemState == BoxState.UnLoad){
					RgNetwork.SendHttp(mRt, "action", "&key=e4&a="+mItemList[mCurIndex].itemIndex,0);
				}
			};
			
			
			//奖励文字
			RgLabel tRwardTit = RgCreator.CreateText(tRightBg.tf, "完成订单奖励:", 0,-130,(int)tRightBg.Depth+1,25);

			tRwardTit.SetColor(0xA5683BFF);
			
			//如果飞艇正在运送货物
			if(Dt.inst.dShipping != null){
				
				// The countdown starts here only for flag 1; the flag 2 layout starts its own in
				// AddOffLineWin.
				if(Dt.inst.dShipping.flag == 1){
					mCurTimeCount = Dt.inst.dShipping.time;
					mCDTimeTask = UtilUI.NewCountDown( mTime, mCurTimeCount,new MDele.MCallback(FinishedCall), new MDele.MCallback(UpdateCall),string.Empty );
				}
				
				
				
				// Order-wide rewards (silver, exp, points) come straight from the shipping record,
				// unlike the per-box rewards drawn in CurItemInfo.
				RgSprite tCoin = RgCreator.CreateSprite(tRightBg.tf, "internalNGUI/Atlas/Base/Base", "gold", -30, -175, (int)tRightBg.Depth+1);
				tCoin.SetScale(0.8f);
				
				RgLabel tCoinTxt = RgCreator.CreateText(tCoin.tf, Dt.inst.dShipping.silver+"", -35, 0, (int)tCoin.Depth+1, 25, UIWidget.Pivot.Right);
				tCoinTxt.SetColor(0x563232FF);

				
				RgSprite tExp = RgCreator.CreateSprite(tRightBg.tf, "internalNGUI/Atlas/Base/Base", "energy_01", 90, -175, (int)tRightBg.Depth+1);
				tExp.SetScale(0.8f);
				
				RgLabel tExpTxt = RgCreator.CreateText(tExp.tf, Dt.inst.dShipping.exp+"", -35, 0, (int)tExp.Depth+1,25, UIWidget.Pivot.Right);
				tExpTxt.SetColor(0x563232FF);
				
				
				//积分图标
				RgSprite tJiFen = RgCreator.CreateSprite(tRightBg.tf, "internalNGUI/Atlas/Base4/Base4", "airship_09", -30, -215, (int)tRightBg.Depth+1);
				tJiFen.SetScale(0.8f);
				
				RgLabel tJiFenTxt = RgCreator.CreateText(tJiFen.tf, Dt.inst.dShipping.integral+"", -35, 0,(int)tJiFen.Depth+1,25, UIWidget.Pivot.Right);
				tJiFenTxt.SetColor(0x563232FF);
				
			}
			
			
			//当前货物信息
			CurItemInfo(0);
			
		}
		
		/// <summary>
		/// 点击装载
		/// </summary>
		public void UpdateCurBoxInfo(bool isEnough)
		{
			// When true, the selected box becomes the player's load: the slot background is
			// removed, the lid shown, the help marker hidden, the side icon removed and the load
			// button grayed. When false, the cost is the item's gold price times the missing
			// count. For example, gold 2, need 10 and have 6 give 8. A confirm dialog then leads
			// to ConfirmBtn.
			if(isEnough){
				
				//key="120007" n="允许装载并且获得装载钻石"
				mItemList[mCurIndex].itemBg = UtilG.Destory<RgSprite>(mItemList[mCurIndex].itemBg);
				mItemList[mCurIndex].itemTop.active = true;
				mItemList[mCurIndex].itemState = BoxState.SelfFinish;
				mHasLoadNum ++;
				
				if(mItemList[mCurIndex].itemAwarn.active){
					mItemList[mCurIndex].itemAwarn.active = false;
				}
				
				if(mCurItem != null){
					mCurItem = UtilG.Destory<RgSprite>(mCurItem);
				}
				
				tLoadBtn.SetColor(Color.gray);
				
			}else{
				//key="120008" n="钻石不足"
				
				mCurCostGem = mItemList[mCurIndex].itemData.gold * (mItemList[mCurIndex].mMaxNum - mItemList[mCurIndex].mHasNum);
				
				//是否花费{0}水晶补足
				UWinTool.ConfirmWin(mAirshipCont,"是否花费"+mCurCostGem+"          补齐",new MDele.MCallback(ConfirmBtn),"icon_gem",38,5,false,true);
				
			}
			

			//如果已装载数量达到最大 屏蔽装载按钮
			if(mHasLoadNum == mItemList.Count && tLoadBtn != null){
				// Uses the counter kept here and in AddItem, so it hides the button when the last
				// box is loaded.
				tLoadBtn.active = false;
			}
			
			//添加防护
			UMain.mr.newBoard.CantInputForUI();
		}
		
		
		/// <summary>
		/// 请求帮助成功
		/// </summary>
		public void FriendRequst()
		{
			// Marks the selected box as waiting for a friend and uses up one request, then redraws
			// the label with the same clamping as AddRightInfo.
			mItemList[mCurIndex].itemAwarn.active = true;
			mItemList[mCurIndex].itemState = BoxState.Request;
			mHasRuquestTime ++;
			
			int mCanAskNum = Mathf.Max(0,mMaxRequestTime - mHasRuquestTime);
			mAskTxt.Text = "请求帮助"+mCanAskNum+"/"+mMaxRequestTime;
			
		}
		
		/// <summary>
		/// 确认补齐
		/// </summary>
		private void ConfirmBtn()
		{
			Debug.Log("花费水晶补齐");
			// mCurCostGem comes from the last shortfall in UpdateCurBoxInfo; with enough gems the
			// box is resent as e1 with isEnough set to 1.
			if(Dt.inst.dCub.g >= mCurCostGem){
				mItemList[mCurIndex].isEnough = 1;
				RgNetwork.SendHttp(mRt, "action", "&key=e1&a="+mItemList[mCurIndex].itemIndex+"&c="+mItemList[mCurIndex].isEnough,mItemList[mCurIndex].isEnough);
				
			}else{
				//key="120008" n="钻石不足"
				UWinTool.ShowTextPrompt(mAirshipCont,"钻石不足",10);
			}
			
		}
		
		public void UpdateCall(){
			// Decrements only while positive, so the last step can leave a small negative value:
			// 0.01 minus a 0.016 frame gives -0.006.
			if(mCurTimeCount > 0){
				mCurTimeCount -= Time.deltaTime;
			}

		}		
		//倒计时结束
		public void FinishedCall(){
			
			// Does the same board and menu reset as ShipGo when a ship sprite exists; otherwise
			// only the task handle is cleared.
			if(mRt.newBoard != null && mRt.newBoard.mAirShip != null){
				mRt.newBoard.mAirShip = UtilG.Destory<RgSprite>(mRt.newBoard.mAirShip);
				mRt.newBoard.mAirShip = null;
				mRt.menu.mIsHasShip = false;
				if(mRt.menu != null){
					mRt.menu.CreatAriShipBtn();
				}
			}
			
			mCDTimeTask = null;
		}
		
		private void AddItem()
		{
			// Without a record or cargo entries no boxes are built and mItemList is left as it
			// was.
			if(Dt.inst.dShipping == null || Dt.inst.dShipping.fs == null || Dt.inst.dShipping.fs.Count == 0){
				return;
			}
			
			for(int i=0; i<Dt.inst.dShipping.fs.Count; i++){
				
				TransportItem mItemData = new TransportItem();
				// The item is added before it is filled in, so mItemList[i] at the end of the loop
				// is this item.
				mItemList.Add(mItemData);
				
				mItemData.itemIndex = Dt.inst.dShipping.fs[i].nu;//第几个物品（用于请求装载）
				mItemData.mHasNum = Dt.inst.dShipping.fs[i].inum;//已有的个数
				mItemData.mMaxNum = Dt.inst.dShipping.fs[i].anum;//需要的个数
				
				// isEnough is 1 when the owned count covers the need and 0 otherwise, e.g. 6 of 10
				// gives 0.
				if(mItemData.mHasNum >= mItemData.mMaxNum){
					mItemData.isEnough = 1;
				}else{
					//消耗钻石情况下装载
					mItemData.isEnough = 0;//0就是使用钻石装载不足物品
				}
				
				
				mItemData.rewardCoin = Dt.inst.dShipping.fs[i].isilver;
				mItemData.rewardExp = Dt.inst.dShipping.fs[i].iexp;
				
				
				// Boxes go three per row, 145 apart across and 140 apart down, starting at (-140,
				// 90); index 4 lands at (5, -50).
				mItemData.itemCont = RgCreator.CreateContainer(tBg.tf, "itemCont", -140+i%3*145,90-i/3*140,5);
				// From index 6 on the row would start at y -190 and go lower; every such row is
				// placed at -173 instead.
				if(i/3 >= 2){
					mItemData.itemCont.Y = -173;
				}
				
				mItemData.itemBox = RgCreator.CreateSprite(mItemData.itemCont, "internalNGUI/Atlas/Base4/Base4", "airship_06", 0, 0, (int)tBg.Depth + 1);
				
				
				mItemData.itemTop = RgCreator.CreateSprite(mItemData.itemBox.tf, "internalNGUI/Atlas/Base4/Base4", "airship_03", 0, 40, (int)mItemData.itemBox.Depth+1);
				mItemData.itemTop.active = false;

				
				//物品状态
				mItemData.itemState = BoxState.UnLoad;//默认没有装载
				
				mItemData.itemBg = RgCreator.CreateSprite(mItemData.itemBox.tf, "internalNGUI/Atlas/Base4/Base4", "airship_02", -11, -7, (int)mItemData.itemBox.Depth + 2);
				
				//获取装备数据
				mItemData.itemData = TableMgr.inst.GetItemData(Dt.inst.dShipping.fs[i].iid);
				
				mItemData.itemIcon = RgCreator.CreateSprite(mItemData.itemBg.tf, "externalNGUI/Atlas/Item/Item" + mItemData.itemData.iconteam, mItemData.itemData.icon, 0, 0, (int)mItemData.itemBg.Depth+1);
				mItemData.itemIcon.SetScale(0.4f);
				mItemData.itemIcon.RY = -30;
				mItemData.itemIcon.RZ = -10;
				
				//帮助提示
				mItemData.itemAwarn = RgCreator.CreateSprite(mItemData.itemBox.tf, "internalNGUI/Atlas/Base4/Base4", "airship_05", -7, 48, (int)mItemData.itemBox.Depth + 1);
				mItemData.itemAwarn.active = false;
				
				// itype from the server sets the starting state. 2 means help was already
				// requested and counts against the limit, 1 means the player loaded it, and 3
				// means someone identified by fid loaded it.
				if(Dt.inst.dShipping.fs[i].itype == 2){
					mItemData.itemState = BoxState.Request;
					mItemData.itemAwarn.active = true;
					mHasRuquestTime ++;
				}else if(Dt.inst.dShipping.fs[i].itype == 1){
					mItemData.itemBg = UtilG.Destory<RgSprite>(mItemData.itemBg);
					mItemData.itemTop.active = true;
					mItemData.itemState = BoxState.SelfFinish;
				}else if(Dt.inst.dShipping.fs[i].itype == 3){
					
					// fid is compared with the player's id parsed from Dt.inst.dCub.i. A match
					// counts as the player's own load. Otherwise the friend's head icon replaces
					// the item icon, and the box and lid switch to the friend sprites.
					if(Dt.inst.dShipping.fs[i].fid == long.Parse(Dt.inst.dCub.i)){
						mItemData.itemBg = UtilG.Destory<RgSprite>(mItemData.itemBg);
						mItemData.itemTop.active = true;
						mItemData.itemState = BoxState.SelfFinish;
					}else{

						mItemData.itemIcon = UtilG.Destory<RgSprite>(mItemData.itemIcon);
						
						RgSprite mitemIcon = RgCreator.CreateSprite(mItemData.itemBg.tf, "externalNGUI/Atlas/RoundHead/RoundHead", Dt.inst.dShipping.fs[i].fimg+"", 0, 0, (int)mItemData.itemBg.Depth+1);
						mitemIcon.SetScale(0.5f);
						mitemIcon.RY = -30;
						mitemIcon.RZ = -10;
						
						mItemData.itemTop.active = true;
						
						mItemData.itemBox.mUISprite.spriteName = "xz2";
						mItemData.itemTop.mUISprite.spriteName = "airship_04";

						mItemData.itemState = BoxState.FriendFinish;
					}
				}
				
				mItemData.itemClick = mItemData.itemBox.GetEventLis();
				// The parameter is the server index minus one and is later used as a list and fs
				// index, so it matches only when nu runs 1, 2, 3 in fs order.
				mItemData.itemClick.parameter = mItemData.itemIndex-1;
				mItemData.itemClick.onClick += OnClickItem;
				
				

				
				if(mItemList[i].itemState == BoxState.FriendFinish || mItemList[i].itemState == BoxState.SelfFinish){
					mHasLoadNum ++;
				}
			}//for 
		}
		
		/// <summary>
		/// 当前货物信息
		/// </summary>
		/// <param name="idx">Index.</param>
		private void CurItemInfo(int idx)
		{
			// An empty list, e.g. when AddItem found no cargo, leaves the side panel without a
			// selected item.
			if(mItemList.Count == 0){
				return;
			}
			
			if(mCurItem != null ){
				mCurItem = UtilG.Destory<RgSprite> (mCurItem);
			}
			
			
			// The selected icon sits at the top of the side panel; clicking it opens an info popup
			// with the item's name and drop text.
			mCurItem = RgCreator.CreateSprite(tRightBg.tf, "externalNGUI/Atlas/Item/Item" + mItemList[idx].itemData.iconteam, mItemList[idx].itemData.icon, 0, 170, (int)tRightBg.Depth + 1);
			mCurItem.GetEventLis(false, false, true).onClick += delegate(UnityEngine.GameObject a) {
				//o, 品质颜色名称, 内容, 是否有按钮, 缓冲
				UWinTool.CreatItemInfo(mAirshipCont, mItemList[idx].itemData.name, mItemList[idx].itemData.drop, true);
			};

			// Shows have and need as two labels, the second placed right after the first's width,
			// e.g. "6" then "/10".
			RgLabel tNumTxt = RgCreator.CreateText(mCurItem.tf, mItemList[idx].mHasNum+"",  mCurItem.Width/2 - 10, 36, (int)mCurItem.Depth+1, 24, UIWidget.Pivot.Left);
			tNumTxt.SetColor(0x39FE2AFF);
			tNumTxt.SetOutline(0x092306FF,1,1);
			
			RgLabel tAnumTxt = RgCreator.CreateText(tNumTxt.tf, "/"+mItemList[idx].mMaxNum, tNumTxt.Width + 2, 0, (int)tNumTxt.Depth+1, 24, UIWidget.Pivot.Left);
			tAnumTxt.SetOutline(0x452612FF, 1, 1);
			
			// Boxes still needing cargo (UnLoad or Request) keep the icon, restore the load
			// button's colour and redraw per-box rewards. Loaded boxes lose the icon just created
			// and gray the button.
			if(mItemList[idx].itemState == BoxState.Request || mItemList[idx].itemState == BoxState.UnLoad){
								
				tLoadBtn.SetColor(Color.white);
				
				// Old reward sprites are destroyed first so repeated selections do not pile them
				// up.
				mRewardCoin = UtilG.Destory<RgSprite>(mRewardCoin);
				mRewardExp = UtilG.Destory<RgSprite>(mRewardExp);
				
				//奖励
				mRewardCoin = RgCreator.CreateSprite(tRightBg.tf, "internalNGUI/Atlas/Base/Base", "gold", -50, 16, (int)tRightBg.Depth+1);
				mRewardCoin.SetScale(0.7f);
				RgLabel tRewardCoinTxt = RgCreator.CreateText(mRewardCoin.tf, mItemList[idx].rewardCoin+"" , -35, 0, (int)mRewardCoin.Depth+1, 25, UIWidget.Pivot.Right);
				tRewardCoinTxt.SetColor(0x563232FF);
				
				
				mRewardExp = RgCreator.CreateSprite(tRightBg.tf, "internalNGUI/Atlas/Base/Base", "EXP", 50, 16, (int)tRightBg.Depth+1);
				mRewardExp.SetScale(0.7f);
				RgLabel tRewardExpTxt = RgCreator.CreateText(mRewardExp.tf, mItemList[idx].rewardExp+"" , -40, 0, (int)mRewardExp.Depth+1, 25, UIWidget.Pivot.Right);
				tRewardExpTxt.SetColor(0x563232FF);
			}else{
				if(mCurItem != null ){
					mCurItem = UtilG.Destory<RgSprite> (mCurItem);
				}
				
				tLoadBtn.SetColor(Color.gray);
			}
			
		}
		
		
		private void OnClickItem(GameObject go)
	    {
			// Reads the index stored by AddItem and refreshes the owned count from the same
			// position in dShipping.fs before redrawing the side panel.
			mCurIndex = (int)RgView.GetListener(go).parameter;
			Debug.Log("点击第"+mCurIndex+"个商品");
			mItemList[mCurIndex].mHasNum = Dt.inst.dShipping.fs[mCurIndex].inum;
			CurItemInfo(mCurIndex);
		}
		
		public void CreatNewAirShip()
		{
			// Removes the popup content, has the board place a new airship and rebuilds the menu
			// button with the ship flag set.
			mAirshipCont = UtilG.Destory<RgContainer>(mAirshipCont);
			
			mRt.newBoard.AddAirShipping();
			mRt.menu.mIsHasShip = true;
			mRt.menu.CreatAriShipBtn();
		}
		
		public void UpdateGiveUpAirShip()
		{
			// Same teardown as CreatNewAirShip, but removes the board's ship and clears the flag
			// instead.
			mAirshipCont = UtilG.Destory<RgContainer>(mAirshipCont);
			
			if(mRt.newBoard.mAirShip != null){
				mRt.newBoard.mAirShip = UtilG.Destory<RgSprite>(mRt.newBoard.mAirShip);
				mRt.newBoard.mAirShip = null;
			}

			mRt.menu.mIsHasShip = false;
			mRt.menu.CreatAriShipBtn();
		}
		
		
		private void ClickClose(GameObject go)
		{
			// Destroys the whole popup content and asks UMain to drop this window.
			mAirshipCont = UtilG.Destory<RgContainer>(mAirshipCont);
			mRt.RemoveWinAirship();
		}
		/// <summary>
		/// Per-box record built by AddItem. It holds the box sprites, config data and rewards, the
		/// server index used in e1 and e4 requests, the have and need counts, and the load state.
		/// </summary>
		public class TransportItem{
			
			public RgContainer itemCont;
			public RgSprite itemBox;
			public RgSprite itemBg;
			public RgSprite itemIcon;
			public CONFIG_ITEM itemData;
			public RgSprite itemAwarn;
			public RgSprite itemTop;
			
			public int rewardCoin;
			public int rewardExp;
			
			
			public int itemIndex;
			/// <summary>
			/// 1 when the box may load without paying and 0 while a shortfall remains; ConfirmBtn
			/// sets it to 1 after payment.
			/// </summary>
			public int isEnough;
			public int mHasNum;
			public int mMaxNum;
			public UIEventListener itemClick;
			public BoxState itemState;
			
		}
	}
}
