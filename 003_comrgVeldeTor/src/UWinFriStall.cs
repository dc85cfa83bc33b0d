/*
 * Builds a friend's stall window from Dt.inst.dFriStall. It lays out one StallItem per entry of
 * its ts list inside a horizontally draggable mask. Clicking a slot records its position in
 * mCurIndex, and for a buyable slot a confirm dialog sends an "action" request with that slot's
 * bid. UpdateFriStall then spins and shrinks the bought icon, rebuilds every slot, and shows a
 * rating panel when the reply string holds a comma. mCanBuy is false while that tween runs, which
 * blocks closing and new purchases. A record button requests "buyrecord", and ShowRecord lists
 * Dt.inst.dBuyRecord.ts in a vertical scroll view.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using obdelin;

namespace com.rg.VeldeTor {
	public class UWinFriStall : UWin {
		
		public UMain mRt;
		
		public RgContainer mStallCont;
		public RgContainer mRecordCont;
		public RgContainer mRecordMask;
		public UIScrollView recordScrollView;
		public RgTexture mCaseBg;
		public RgSprite mCurItem;
		public RgContainer mItemMask;
		public RgContainer mRateCont;
		public UIScrollView scrollView;
		
		
		/// <summary>
		/// Slots in the same order as Dt.inst.dFriStall.ts, because AddItem adds them by index, so
		/// an index into ts is also an index here.
		/// </summary>
		public List<StallItem> mStallItemList=new List<StallItem>();
		
		public StallItem mGemItem;
		public StallItem mFriItem;
		
		
		/// <summary>
		/// Set by a slot's click handler before BuyItem runs. The confirm callback and
		/// UpdateFriStall read it to find the bought slot, so it must not change while a purchase
		/// is pending.
		/// </summary>
		public int mCurIndex=0;
		
		/// <summary>
		/// Cleared by UpdateFriStall until the tween's finish callback runs. While it is false,
		/// CloseWin returns early and BuyItem will not open a dialog.
		/// </summary>
		public bool mCanBuy=true;
		
		/// <summary>
		/// The numeric values matter: StallItem compares its state argument against 1 and against
		/// Finish.GetHashCode(), which for this int-based enum is 2.
		/// </summary>
		public enum FriStallState{OnLine=0,Free=1,Finish=2};
		
		public UWinFriStall(){}
		
		public void Init(UMain _rt){
			base.Init(_rt);
			mRt=_rt;
			AddStatic();
			// The lesson is unpaused only when a current lesson and step exist, the step is
			// paused, and uHomeInfo.IsAskFriend is false. The null checks come first so the later
			// member accesses cannot fail.
			if(LessonMgr.inst.mCurLesson!=null && LessonMgr.inst.mCurLesson.mCurStep!=null && LessonMgr.inst.mCurLesson.mCurStep.mPause==true&&!mRt.uHomeInfo.IsAskFriend){
				LessonMgr.inst.mCurLesson.SetPause(false);
			}
		}
		
		public void AddStatic() {
			// Any earlier container is destroyed before a new one is made, so calling AddStatic
			// again does not stack copies.
			mStallCont=UtilG.Destory(mStallCont);
			mStallCont=RgCreator.CreateContainer(this,"mStallCont",0,0);
			// Panel depths in this window are 5 for the stall, 8 for the rating panel, 10 for the
			// record list and 30 for the purchase dialog, which sets how they stack.
			mStallCont.SetPanel().depth=5;
			UtilUI.CreateCoverLayer(mStallCont,0x000000FF,0.5f,-1);
			
			mCaseBg=RgCreator.CreateTexture(mStallCont,"externalNGUI/Textures/stall_01","stall_01",0,0,10);
			
			RgLabel mCaseLabel=RgCreator.CreateText(mCaseBg.tf,Dt.inst.dFriStall.fname+"的交易所",20,234,mCaseBg.Depth+1,30);
			mCaseLabel.SetOutline(0x0C302EFF,1.0f,1.0f);
			
			RgSprite mCaseClose=RgCreator.CreateSprite(mCaseBg.tf,"internalNGUI/Atlas/Base4/Base4","order_10",435,240,mCaseBg.Depth+1);
			mCaseClose.GetEventLis().onClick+=CloseWin;
			
			
			// The item mask is 850 by 400, centred 20 units below the middle, and its parent
			// scrolls horizontally only.
			mItemMask=UtilUI.CreateMask(mStallCont,new Vector3(0,-20,0),new Vector4(0,0,850,400),6);
			scrollView=mItemMask.parent.SetDragScrollView(UIScrollView.Movement.Horizontal);
			
			// A nearly transparent sprite of the same size and position forwards drags to
			// scrollView, so dragging on empty space between slots still scrolls.
			RgSprite mItemMaskBg=RgCreator.CreateSprite(mStallCont,"internalNGUI/Atlas/Base/Base","white_bg",0,-20,15);
			mItemMaskBg.SetWH(850,400);
			mItemMaskBg.SetAlpha(0.01f);
			mItemMaskBg.SetDrag(scrollView);
			
			
			
			RgSprite mCaseLogBtn=RgCreator.CreateSprite(mCaseBg.tf,"internalNGUI/Atlas/Base/Base","btn_05",-495,-290,mCaseBg.Depth+1);
			mCaseLogBtn.SetStyle(UIBasicSprite.Type.Sliced);
			mCaseLogBtn.SetWH(140,57);
			
			RgLabel mCaseLabel2=RgCreator.CreateText(mCaseLogBtn.tf,"摊位记录",0,0,mCaseLogBtn.Depth+1,24);
			mCaseLabel2.SetOutline(0x1B71ABFF,1.0f,1.0f);
			
			mCaseLogBtn.GetEventLis().onClick+=delegate(GameObject _go){
				// Sends this stall's fid with the "buyrecord" request.
				RgNetwork.SendHttp(UMain.mr,"buyrecord","&fid="+Dt.inst.dFriStall.fid,2);
			};
			
			// Slots are built last because each StallItem reads mCaseBg.Depth and scrollView
			// through UMain.mr.uWinFriStall. Those fields must already exist, and that reference
			// must point at this window.
			AddItem();
		}
		
		
		/// <summary>
		/// Each record becomes a chain of widgets: a bracketed label, then name, amount, silver
		/// icon, cost text and an optional marker. Each child is placed at its parent's Width, so
		/// the pieces flow left to right.
		/// </summary>
		public void ShowRecord() {
			mRecordCont=UtilG.Destory(mRecordCont);
			mRecordCont=RgCreator.CreateContainer(mStallCont,"mRecordCont",0,0,20);
			mRecordCont.SetPanel().depth=10;
			
			mRecordMask=UtilUI.CreateMask(mRecordCont,new Vector3(0,0),new Vector4(0,-15,800,360),12);
			recordScrollView=mRecordMask.parent.SetDragScrollView(UIScrollView.Movement.Vertical);
			
			
			// Clicking the dimmed cover closes the record list, the same as the close sprite.
			RgSprite mRecordClosegg=UtilUI.CreateCoverLayer(mRecordCont,0x000000FF,0.5f,-1);
			mRecordClosegg.GetEventLis(false,false,true).onClick+=delegate(GameObject _go){
				CloseRecord();
			};
			
			RgTexture mBg=RgCreator.CreateTexture(mRecordCont,"externalNGUI/Textures/tc5","tc5",10,15,0);
			
			RgLabel mTitle=RgCreator.CreateText(mBg.tf,"交易记录",-12,203,mBg.Depth+1,30);
			mTitle.SetColor(0x017AD3FF);
			
			RgSprite mClose=RgCreator.CreateSprite(mBg.tf,"internalNGUI/Atlas/Base4/Base4","maintip_close",305,204,mBg.Depth+1);
			mClose.GetEventLis().onClick+=delegate(GameObject _go){
				CloseRecord();
			};
			
			
			RgTexture mRecordBg=RgCreator.CreateTexture(mRecordCont,"externalNGUI/Textures/ggd","ggd",0,-15,1);
			mRecordBg.SetDrag(recordScrollView);
			
			for(int i=0;i<Dt.inst.dBuyRecord.ts.Count;i++){
				// Rows are 45 units apart starting at y=150, so record 3 sits at 150-3*45 = 15.
				// The name line of each row hangs 20 units below its bracketed label.
				RgLabel  mTextPanel=RgCreator.CreateText(mRecordMask,"["+Dt.inst.dBuyRecord.ts[i].t+"]",-300,150-i*45,1,19,UIWidget.Pivot.Left);
				mTextPanel.SetColor(0x007AD0FF);
				mTextPanel.SetOutline(Color.white,1.0f,1.0f);
				
				string nameString=string.Empty;
				string costString=string.Empty;
				
				// The item is looked up by iid only to show its translated name in the cost text.
				CONFIG_ITEM _buyItemData =TableMgr.inst.GetItemData(Dt.inst.dBuyRecord.ts[i].iid);
				
				nameString=Dt.inst.dBuyRecord.ts[i].fname+"花费了";
				
				costString="购买了"+MultiLanguage.inst.Format(_buyItemData.name)+"×"+Dt.inst.dBuyRecord.ts[i].inum;
				
				
				RgLabel  nameText=RgCreator.CreateText(mTextPanel.tf,nameString,0,-20,mTextPanel.Depth,19,UIWidget.Pivot.Left);
				nameText.SetColor(0xCB3234FF);
				nameText.SetOutline(Color.white,1.0f,1.0f);
				
				
				RgLabel  time=RgCreator.CreateText(nameText.tf,Dt.inst.dBuyRecord.ts[i].m.ToString(),nameText.Width,0,nameText.Depth,19,UIWidget.Pivot.Left);
				time.SetColor(0xCB3234FF);
				time.SetOutline(Color.white,1.0f,1.0f);
				
				
				RgSprite  i_gold=RgCreator.CreateSprite(time.tf,"externalNGUI/Atlas/Item/Item","silver",time.Width,0,time.Depth,UIWidget.Pivot.Left);
				i_gold.SetWHScale(0.5f);
				
				
				RgLabel  costText=RgCreator.CreateText(i_gold.tf,costString,i_gold.Width,0,i_gold.Depth,19,UIWidget.Pivot.Left);
				costText.SetColor(0xCB3234FF);
				costText.SetOutline(Color.white,1.0f,1.0f);
				
				// p of 1 adds the hx3 sprite and p of -1 adds hx4; any other value adds no marker.
				// AddWinRate uses the same two sprites for its rating buttons.
				if(Dt.inst.dBuyRecord.ts[i].p==1){
					RgSprite  hx3=RgCreator.CreateSprite(costText.tf,"internalNGUI/Atlas/Base4/Base4","hx3",costText.Width,0,costText.Depth,UIWidget.Pivot.Left);
					hx3.SetWHScale(0.15f);
				}
				if(Dt.inst.dBuyRecord.ts[i].p==-1){
					RgSprite  hx4=RgCreator.CreateSprite(costText.tf,"internalNGUI/Atlas/Base4/Base4","hx4",costText.Width,0,costText.Depth,UIWidget.Pivot.Left);
					hx4.SetWHScale(0.15f);
				}
			}
			
			UMain.mr.newBoard.CantInputForUI();
		}
		
		private void CloseRecord() {
			mRecordCont=UtilG.Destory(mRecordCont);
			
			UMain.mr.newBoard.CantInputForUI();
		}
		
		
		/// <summary>
		/// Every slot is destroyed and rebuilt from the current data, so this can be called again
		/// after a purchase. The row width is half the entry count rounded up, which gives two
		/// rows.
		/// </summary>
		private void AddItem() {
			foreach(StallItem _item in mStallItemList){
				_item.DestoryItem();
			}
			mStallItemList.Clear();
			
			int rowNum;
			// Example: 7 entries give rowNum 4. Index 5 is placed at x = -324+(5%4)*162 = -162 and
			// y = 85-(5/4)*205 = -120. With 0 entries, rowNum is 0 but the loop never runs, so the
			// modulo is never evaluated.
			if(Dt.inst.dFriStall.ts.Count%2==0){
				rowNum=Dt.inst.dFriStall.ts.Count/2;
			}else{
				rowNum=Dt.inst.dFriStall.ts.Count/2+1;
			}
			for(int i=0;i<Dt.inst.dFriStall.ts.Count;i++){
				StallItem _item;
				// When switchForLesson36 is set, the first slot is built with state 2 whatever its
				// data says. The flag is cleared at once, so only this rebuild is affected.
				if(Dt.inst.switchForLesson36 && i==0){
					Dt.inst.switchForLesson36=false;
					_item=new StallItem(mItemMask.tf,i,-324+(i%rowNum)*162,85-(i/rowNum)*205,2);
				}else{
					_item=new StallItem(mItemMask.tf,i,-324+(i%rowNum)*162,85-(i/rowNum)*205,Dt.inst.dFriStall.ts[i].f);
				}
				mStallItemList.Add(_item);
			}
			
			
			// mFriItem and mGemItem are destroyed and cleared on every rebuild if set.
			if(mFriItem!=null){
				mFriItem.DestoryItem();
				mFriItem=null;
			}
			if(mGemItem!=null){
				mGemItem.DestoryItem();
				mGemItem=null;
			}
		}
		
		/// <summary>
		/// Closing is refused while the purchase tween runs, because its finish callback still
		/// reads mStallItemList and rebuilds the slots.
		/// </summary>
		public override void CloseWin(GameObject _go=null){
			if(!mCanBuy){
				return;
			}
			base.CloseWin(_go);
			mStallCont=UtilG.Destory(mStallCont);
			mRt.RemoveWinFriStall();
			
		}
		
		/// <summary>
		/// The item at mCurIndex must have an itemIcon, which is created only in the online and
		/// sold-out branches. The icon turns 720 degrees while scaling to 0, and the finish handler
		/// is added as one-shot.
		/// </summary>
		public void UpdateFriStall(string rs) {
			UMain.mr.newBoard.CantInputForUI();
			
			mCanBuy=false;
			
			mStallItemList[mCurIndex].itemIcon.SetTweenTowardRot(0,0,720,1,UITweener.Style.Once);
			
			TweenScale tweenScale=mStallItemList[mCurIndex].itemIcon.SetTweenTowardScale(0,1,UITweener.Style.Once,UITweener.Method.EaseOut);
			
			EventDelegate.Add(tweenScale.onFinished,delegate(){
				// The flag is reset on the old slot before AddItem replaces it with fresh slots,
				// whose flags start true.
				UMain.mr.uWinFriStall.mStallItemList[UMain.mr.uWinFriStall.mCurIndex].mCanGetClick=true;
				AddItem();
				
				mCanBuy=true;
				// The rating panel appears only for a non-empty reply containing a comma. That
				// reply is then sent back unchanged as the b parameter.
				if(!string.IsNullOrEmpty(rs) && rs.Contains(",")){
					AddWinRate(rs);
				}
			},true);
		}
		
		
		/// <summary>
		/// Both rating buttons send the same request and differ only in c: the hx4 button sends 2
		/// and the hx3 button sends 1.
		/// </summary>
		public void AddWinRate(string rs){
			mRateCont=UtilG.Destory(mRateCont);
			mRateCont=RgCreator.CreateContainer(mStallCont,"mRateCont",0,0,10);
			RgSprite _tipBoardMask=UtilUI.CreateCoverLayer(mRateCont,0x000000FF,0.1f,-1);
			mRateCont.SetPanel().depth=8;
			UtilUI.WinScaleEffect2(null,mRateCont);
			
			RgTexture _tipBoard = RgCreator.CreateTexture(mRateCont,"externalNGUI/Textures/confirm_bg02","confirm_bg02",0,0,1);
			RgLabel _tipBoardTitle=RgCreator.CreateText(_tipBoard.tf,"评价",0,135,_tipBoard.Depth+1,30);
			_tipBoardTitle.SetColor(0x279CD2FF);
			_tipBoardTitle.SpacingX=10;
			
			
			RgTexture _tipBoardBg=RgCreator.CreateTexture(_tipBoard.tf,"externalNGUI/Textures/maintip_listbot","maintip_listbot",0,-10,_tipBoard.Depth+1);
			_tipBoardBg.SetWH(560,220);
			
			RgSprite _tipBoardClose=RgCreator.CreateSprite(_tipBoard.tf,"internalNGUI/Atlas/Base/Base","btn_close4",290,120,_tipBoard.Depth+2);
			_tipBoardClose.GetEventLis().onClick+=delegate(GameObject _go) {
				CloseWinRate();
			};
			
			
			RgSprite _tipLeftBtn=RgCreator.CreateSprite(_tipBoardBg.tf,"internalNGUI/Atlas/Base4/Base4","xz11",-130,0,_tipBoardBg.Depth+1);
			_tipLeftBtn.SetStyle(UIBasicSprite.Type.Sliced);
			_tipLeftBtn.SetWH(210,195);
			
			RgSprite _tipRateGood=RgCreator.CreateSprite(_tipLeftBtn.tf,"internalNGUI/Atlas/Base4/Base4","hx4",0,0,_tipLeftBtn.Depth+1);
			_tipRateGood.GetEventLis().onClick+=delegate(GameObject _go) {
				RgNetwork.SendHttp(UMain.mr,"action","&key=g8&b="+rs+"&c="+2+"&fid="+Dt.inst.dFriStall.fid);
			};
			
			
			RgSprite _tipRightBtn=RgCreator.CreateSprite(_tipBoardBg.tf,"internalNGUI/Atlas/Base4/Base4","xz1",130,0,_tipBoardBg.Depth+1);
			_tipRightBtn.SetStyle(UIBasicSprite.Type.Sliced);
			_tipRightBtn.SetWH(210,195);
			
			RgSprite _tipRateBad=RgCreator.CreateSprite(_tipRightBtn.tf,"internalNGUI/Atlas/Base4/Base4","hx3",0,0,_tipRightBtn.Depth+1);
			_tipRateBad.GetEventLis().onClick+=delegate(GameObject _go) {
				RgNetwork.SendHttp(UMain.mr,"action","&key=g8&b="+rs+"&c="+1+"&fid="+Dt.inst.dFriStall.fid);
			};
		}
		
		public void CloseWinRate() {
			mRateCont=UtilG.Destory(mRateCont);
			
			UMain.mr.newBoard.CantInputForUI();
		}
		
		/// <summary>
		/// One stall slot. Its look and whether it can be bought come from the ts entry at its
		/// index and the state passed in.
		/// </summary>
		public class StallItem{
			public RgContainer itemCont;
			public int itemIndex;
			public int itemBid;
			
			
			
			public RgSprite itemBg;
			public RgSprite itemIcon;
			public RgLabel itemNum;
			public int itemNumInt;
			
			public RgLabel costNum;
			public RgSprite costIcon;
			
			public CONFIG_ITEM itemData;
			public string itemStr;
			
			public RgLabel freeLabel;
			
			public UIEventListener itemClick;
			
			public FriStallState itemState;
			
			public bool mCanGetClick=true;
			
			/// <summary>
			/// f of 0 means Free whatever state is. Otherwise state 1 builds an online slot and
			/// state 2 a greyed sold-out one. itemBid is stored only when f is not 0.
			/// </summary>
			public StallItem(Transform mTf,int idx,float x,float y,int state){
				itemIndex=idx;
				
				itemCont=RgCreator.CreateContainer(mTf,"itemCont",x,y,5);
				itemBg=RgCreator.CreateSprite(itemCont,"internalNGUI/Atlas/Base4/Base4","stall_01",0,0,UMain.mr.uWinFriStall.mCaseBg.Depth+2);
				if(Dt.inst.dFriStall.ts[idx].f!=0){
					itemBid=Dt.inst.dFriStall.ts[idx].id;
				}
				
				if(Dt.inst.dFriStall.ts[idx].f==0){
					
					itemState=FriStallState.Free;
					
					//空余的摊位
					freeLabel=RgCreator.CreateText(itemBg.tf,"空闲",0,0,itemBg.Depth+1,30);
					freeLabel.SpacingX=10;
					freeLabel.SetColor(0x7A3613FF);
					
				}else if(state==1){
					
					itemState=FriStallState.OnLine;
					
					itemStr=Dt.inst.dFriStall.ts[idx].item;
					// The item string is comma separated: field 0 is the item id, field 1 the
					// count, and field 2 the price. The price is shown as text, and BuyItem later
					// parses it back from costNum.Text.
					itemData =TableMgr.inst.GetItemData(int.Parse(itemStr.Split(new char[]{','})[0]));
					
					//当前物品图标					
					itemIcon=RgCreator.CreateSprite(itemBg.tf,"externalNGUI/Atlas/Item/Item"+itemData.iconteam,itemData.icon,0,10,itemBg.Depth+1);
					
					//当前物品数量
					itemNumInt=int.Parse(Dt.inst.dFriStall.ts[idx].item.Split(new char[]{','})[1]);
					itemNum=RgCreator.CreateText(itemBg.tf,"x"+itemNumInt.ToString(),58,70,itemBg.Depth+1,20,UIWidget.Pivot.TopRight);
					itemNum.SetColor(0x7A3613FF);
					
					//当前物品价格
					costNum=RgCreator.CreateText(itemBg.tf,itemStr.Split(new char[]{','})[2],-15,-65,itemBg.Depth+1,20);
					costNum.SetOutline(0x4D4D4DFF,1.0f,1.0f);
					
					//当前物品价格图标
					costIcon=RgCreator.CreateSprite(itemBg.tf,"internalNGUI/Atlas/Base/Base","gold",50,-65,itemBg.Depth+1);
					costIcon.SetScale(0.6f);
					
					
				}else if(state==FriStallState.Finish.GetHashCode()){
					
					itemState=FriStallState.Finish;
					
					//售罄
					RgLabel mFinishBg=RgCreator.CreateText(itemBg.tf,"已售罄",0,0,itemBg.Depth+2,25);
					mFinishBg.SetOutline(0x4D4D4DFF,1.0f,1.0f);
					itemBg.SetColor(Color.gray);
					
					//当前物品图标					
					itemStr=Dt.inst.dFriStall.ts[idx].item;
					itemData=TableMgr.inst.GetItemData(int.Parse(itemStr.Split(new char[]{','})[0]));
					itemIcon=RgCreator.CreateSprite(itemBg.tf,"externalNGUI/Atlas/Item/Item"+itemData.iconteam,itemData.icon,0,10,itemBg.Depth+1);
					itemIcon.SetColor(Color.gray);
					//当前物品数量
					itemNumInt=int.Parse(Dt.inst.dFriStall.ts[idx].item.Split(new char[]{','})[1]);
					itemNum=RgCreator.CreateText(itemBg.tf,"x"+itemNumInt.ToString(),58,70,itemBg.Depth+1,20,UIWidget.Pivot.TopRight);
					itemNum.SetColor(0x7A3613FF);
					
					//当前物品价格
					costNum=RgCreator.CreateText(itemBg.tf,itemStr.Split(new char[]{','})[2],-15,-65,itemBg.Depth+1,20);
					costNum.SetOutline(0x4D4D4DFF,1.0f,1.0f);
					
					//当前物品价格图标
					costIcon=RgCreator.CreateSprite(itemBg.tf,"internalNGUI/Atlas/Base/Base","gold",50,-65,itemBg.Depth+1);
					costIcon.SetScale(0.6f);
					costIcon.SetColor(Color.gray);
				}
				
				
				itemClick=itemBg.GetEventLis();
				// Every slot gets a click handler, and BuyItem decides whether anything happens.
				// The index is stored first because the confirm callback reads it.
				itemClick.onClick+=delegate(GameObject go){
					UMain.mr.uWinFriStall.mCurIndex=itemIndex;
					
					BuyItem();
				};
				
				// c of 1 overlays a lock. BuyItem requires c to be 0, so locked slots cannot be
				// bought.
				if(Dt.inst.dFriStall.ts[idx].c==1){
					//锁
					RgTexture lockBg=RgCreator.CreateTexture(itemBg.tf,"externalNGUI/Textures/shop_01","shop_01",0,0,itemBg.Depth+3);
					lockBg.SetWH(158,160);
					RgSprite lockLogo=RgCreator.CreateSprite(lockBg.tf,"internalNGUI/Atlas/Base/Base","sign_lock",0,40,lockBg.Depth+1);
					
					
					RgSprite lockBottomBg=RgCreator.CreateSprite(lockBg.tf,"internalNGUI/Atlas/Base2/Base2","lock_bg01",0,0,lockBg.Depth+1);
					
					lockBottomBg.SetWH(158,46);
					
					lockLogo.SetScale(0.8f);
					
					RgLabel lockInfo=RgCreator.CreateText(lockBottomBg.tf,"等级不够",0,-10,lockBottomBg.Depth+1,18);
					
				}
				// Slots forward drags to the window's scroll view so they do not swallow
				// scrolling.
				itemBg.SetDrag(UMain.mr.uWinFriStall.scrollView);
			}
			
			/// <summary>
			/// A purchase goes ahead only for an online, unlocked slot whose price does not exceed
			/// Dt.inst.dCub.s. This slot's mCanGetClick and the window's mCanBuy must also both be
			/// true. Too little money shows a prompt instead.
			/// </summary>
			public void BuyItem() {
				if(itemState==FriStallState.OnLine){
					if(Dt.inst.dFriStall.ts[itemIndex].c==0){
						
						Debug.Log("购买!!!");
						if(Dt.inst.dCub.s>=int.Parse(costNum.Text)){
							if(mCanGetClick && UMain.mr.uWinFriStall.mCanBuy){
								// The flag blocks a second dialog for this slot. The No button
								// restores it, or the finish callback of UpdateFriStall.
								mCanGetClick=false;
								ConfirmBuy(UMain.mr,delegate(){
									// The bid is read when Yes is pressed, through mCurIndex,
									// rather than captured from this slot.
									RgNetwork.SendHttp(UMain.mr,"action","&key=g6&fid="+Dt.inst.dFriStall.fid+"&a="+UMain.mr.uWinFriStall.mStallItemList[UMain.mr.uWinFriStall.mCurIndex].itemBid);
								}, int.Parse(costNum.Text),itemNumInt,itemData.icon+","+itemData.iconteam);
							}
						}else{
							UWinTool.ShowTextPrompt(UMain.mr,"金钱不足",10,0f);
						}
					}
				}
			}
			
			/// <summary>
			/// The dialog is a full-screen layer at panel depth 30 above every other panel here.
			/// buyIcon is "icon,iconteam", and iconteam is appended to the item atlas path.
			/// </summary>
			private void ConfirmBuy(RgContainer _parentcont,MDele.MCallback _dele,int costNum,int BuyNum,string buyIcon){
				RgContainer tWinContcw = RgCreator.CreateContainer(_parentcont,"tWinCont",0,0);
				tWinContcw.SetPanel().depth=30;
				UtilUI.CreateCoverLayer(tWinContcw,0x000000FF,0.5f,-1);
				UtilUI.WinScaleEffect2(null,tWinContcw);
				RgTexture mTip = RgCreator.CreateTexture(tWinContcw,"externalNGUI/Textures/confirm_bg02","confirm_bg02",0,0,0);
				
				RgLabel mTitle=RgCreator.CreateText(mTip.tf,"提示",0,135,mTip.Depth+1,30);
				mTitle.SetColor(0x279CD2FF);
				mTitle.SpacingX=10;
				RgTexture mMessageBg=RgCreator.CreateTexture(mTip.tf,"externalNGUI/Textures/maintip_listbot","maintip_listbot",0,10,mTip.Depth+1);
				
				RgSprite mDustBg = RgCreator.CreateSprite(mMessageBg.tf,"internalNGUI/Atlas/Base4/Base4","binfo_06",0,0,mMessageBg.Depth+1);
				
				mMessageBg.SetWH(560,180);
				mDustBg.SetStyle(UIBasicSprite.Type.Sliced);
				mDustBg.SetWH(540,165);
				
				RgLabel  costText =RgCreator.CreateText(mDustBg.tf,"是否花费",-220,0,mDustBg.Depth+1,24,UIWidget.Pivot.Left);
				costText.SetColor(0x4D4D4DFF);
				
				RgLabel  costNumText =RgCreator.CreateText(costText.tf,costNum.ToString(),costText.Width,0,costText.Depth,24,UIWidget.Pivot.Left);
				
				// The price colour has four bands split at 10000, 100000 and 1000000. For example,
				// 50000 falls in the second band.
				if(costNum<10000){
					costNumText.SetColor(0x067DD1FF);
				}else if(costNum<100000){
					costNumText.SetColor(0x6EAD5EFF);
				}else if(costNum<1000000){
					costNumText.SetColor(0xC2AD00FF);
				}else{
					costNumText.SetColor(0xF54966FF);
					
				}
				
				RgSprite  mIconGold=RgCreator.CreateSprite(costNumText.tf,"internalNGUI/Atlas/Base/Base","gold",costNumText.Width+3,0,costNumText.Depth,UIWidget.Pivot.Left);
				mIconGold.SetWHScale(0.7f);
				
				RgLabel  costText1 =RgCreator.CreateText(mIconGold.tf,"购买",mIconGold.Width+3,0,mIconGold.Depth,24,UIWidget.Pivot.Left);
				costText1.SetColor(0x4D4D4DFF);
				
				RgSprite  icon =RgCreator.CreateSprite(costText1.tf,"externalNGUI/Atlas/Item/Item"+buyIcon.Split(new char[]{','})[1],buyIcon.Split(new char[]{','})[0],costText1.Width+3,0,costText1.Depth,UIWidget.Pivot.Left);
				icon.SetWHScale(0.6f);
				
				RgLabel  costText2 =RgCreator.CreateText(icon.tf,"X"+BuyNum.ToString(),icon.Width+3,0,icon.Depth+1,30,UIWidget.Pivot.Left);
				costText2.SetColor(0xF54966FF);
				
				RgSprite mYesBtn=RgCreator.CreateSprite(tWinContcw,"internalNGUI/Atlas/Base/Base","blueBtn_bg",-100,-115,1);
				RgLabel  mYesCont =RgCreator.CreateText(mYesBtn.tf,MultiLanguage.inst.Format("724"),0,0,mYesBtn.Depth+1,24);
				mYesCont.SetOutline(0x1B71ABFF,1.6f,1.6f);
				
				// The dialog is destroyed before the callback runs, so it is gone before the
				// purchase request is sent.
				mYesBtn.GetEventLis().onClick+=delegate(GameObject _go){
					tWinContcw=UtilG.Destory(tWinContcw);
					UMain.mr.newBoard.CantInputForUI();
					if(_dele!=null)_dele();
				};
				
				RgSprite mNoBtn=RgCreator.CreateSprite(tWinContcw,"internalNGUI/Atlas/Base/Base","redBtn_bg",100,-115,1);
				RgLabel  mNoCont =RgCreator.CreateText(mNoBtn.tf,MultiLanguage.inst.Format("725"),0,0,mNoBtn.Depth+1,24);
				mNoCont.SetOutline(0xAC4451FF,1.6f,1.6f);
				
				
				mNoBtn.GetEventLis().onClick+=delegate(GameObject _go){
					tWinContcw=UtilG.Destory(tWinContcw);
					mCanGetClick=true;
					UMain.mr.newBoard.CantInputForUI();
				};
			}
			
			/// <summary>
			/// Destroying the container also removes the slot's background, icon, labels and lock
			/// overlay, which are all created under it.
			/// </summary>
			public void DestoryItem() {
				itemCont=UtilG.Destory(itemCont);
				
				UMain.mr.newBoard.CantInputForUI();
			}
		}
	
	}
}
