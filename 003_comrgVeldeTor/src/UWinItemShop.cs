/*
 * Builds and runs a shop window with two modes: a resource shop with a refresh countdown, and a
 * time-limited exchange list. Init records the main object and mode, then AddStatic draws the
 * fixed frame and ShowShopMsg fills the board for the current mode. ShowShopMsg is called again to
 * switch modes. Clicking an entry opens a detail popup (ShowBuyLot or ShowEx) that sends the
 * purchase or exchange request. The UpdateListWhenBuy and UpdateListWhenExchange methods redraw
 * the lists and currency labels from Dt.inst after the server answers. CloseWin stops every task
 * the window started and restores the weather sound that Init silenced.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace com.rg.VeldeTor
{
	public class UWinItemShop : UWin
	{
		
		public enum ShopType
		{
			Shop=0,
			ExChange
		}
		
		
		private UMain mRt;
		public RgContainer mWinCont;
		public RgContainer mItemsMsgCont;
		public RgContainer mItemsMask;
		
		/// <summary>
		/// Decides which list ShowShopMsg builds and which tab clicks are ignored; ShowShopMsg
		/// reassigns it on every switch.
		/// </summary>
		public ShopType mCurShopType;
		
		public ItemMsg mCurShowItem;
		public ExItemMsg mCurShowExItem;
		
		public RgTexture tItemsBg;
		public RgLabel mGoldNum;
		public RgLabel mGemNum;
		
		public RgContainer mNpcCont;		
		public RgContainer mShowCont;
		public RgContainer mExCont;
		
		public RgSprite mNpcActor;
		
		public ITask[] mWinkTasks;
		public ITask WaitTask;
		private RgSprite mMouth;
		private RgSprite mEye;
		
		
		public UIScrollView scrollView;
		public UIScrollView buyScrollView;
		
		private ITask mSoundTask;
		
		public List<ItemMsg> mItemMsgs = new List<ItemMsg>();
		/// <summary>
		/// Keyed by the server entry's did, so UpdateListWhenExchange can find the row for each
		/// refreshed entry; Dictionary.Add throws if two entries share a did.
		/// </summary>
		public Dictionary<int,ExItemMsg> mExItemMsgs = new Dictionary<int, ExItemMsg>();
		private Dictionary<int,RgSprite> mItemSignDic = new Dictionary<int, RgSprite>();
		
		
		public int mTimeCount;
		public RgLabel mTimeTxt;
		public ITask mTimeTask;
		
		public RgSprite ExTitle;
		
		/// <summary>
		/// The quantity chosen in the exchange popup; the plus and minus buttons keep it at 1 or
		/// more, and CloseEx resets it to 1.
		/// </summary>
		public int mExchangeNum = 1;
		public RgLabel mExchangeNumTxt;
		/// <summary>
		/// Holds one "have/need" label per required ingredient of the open exchange popup, in the
		/// same order as mNetdata.ds, so the plus and minus handlers can update them by index.
		/// </summary>
		public List<RgLabel> mNeedTxts = new List<RgLabel>();
		public int mNowShowingID = -1;
		
		
		
		/// <summary>
		/// The mode must be stored before AddStatic runs, because AddStatic chooses the
		/// exchange-tab flag (dExchange or dIshop) based on mCurShopType.
		/// </summary>
		public void Init(UMain _uMain,ShopType type)
		{
			base.Init(_uMain, true);
			
			mRt = _uMain;
			
			mCurShopType = type;
			
			AddStatic();
			
			ShowShopMsg(mCurShopType);			
					
			// The weather sound is stopped before the shop music starts; CloseWin restarts the
			// weather sound and stops mSoundTask.
			WeatherEffect.inst.StopSoundTask();
			
			mSoundTask=TaskManager.inst.RunSimpleTask(Sound.instance.PlaySoundByFadeOut(3.0f, "internalSound/bgm_gacha"),0u);
			
		}
		
		public void AddStatic()
		{
			// Any existing frame is destroyed first, so a second call replaces the frame instead
			// of stacking a copy on top of it.
			mWinCont = UtilG.Destory(mWinCont);
			mWinCont = RgCreator.CreateContainer(this, "mItemShopCont", 0f, 0f);
			
			UtilUI.CreateCoverLayer(mWinCont, 0xFF, 0.5f, -1);//创建蒙版
			
			Debug.Log("道具商店");
			
			var tbg = RgCreator.CreateTexture(mWinCont, "externalNGUI/Textures/ishop_bg", "bj_02", 0, 0);			
			
			tItemsBg = RgCreator.CreateTexture(tbg.tf, "externalNGUI/Textures/ishop_board", "ishop_board", 260f, 0,tbg.Depth+1);
			
			var btitle = RgCreator.CreateSprite(tbg.tf, "internalNGUI/Atlas/Base5/Base5", "mgshop", -467f, 230f,tbg.Depth+1);
			// The shop-tab click does nothing while the shop is already shown; in exchange mode it
			// requests the ishop page with argument 2.
			btitle.GetEventLis().onClick+=(_go=>{
				if(mCurShopType==ShopType.Shop)
				{
					return;
				}
				RgNetwork.SendHttp(mRt, "ishop", string.Empty, 2);
				
			});
			
			
			// The exchange tab is created only when the flag d equals 1, read from dExchange in
			// exchange mode and from dIshop in shop mode. Its click is ignored in exchange mode
			// and otherwise requests the exchange page.
			if(mCurShopType==ShopType.ExChange)
			{
				if(Dt.inst.dExchange.d==1)
				{
					ExTitle = RgCreator.CreateSprite(tbg.tf, "internalNGUI/Atlas/Base5/Base5", "exitem", -467f, 140f,tbg.Depth+1);
					ExTitle.GetEventLis().onClick+=(_go=>{
						if(mCurShopType==ShopType.ExChange)
						{							
							return;
						}					
						RgNetwork.SendHttp(mRt, "exchange", string.Empty, 0);
					});
				}
				
			}
			else
			{
				if(Dt.inst.dIshop.d==1)
				{
					ExTitle = RgCreator.CreateSprite(tbg.tf, "internalNGUI/Atlas/Base5/Base5", "exitem", -467f, 140f,tbg.Depth+1);
					ExTitle.GetEventLis().onClick+=(_go=>{
						if(mCurShopType==ShopType.ExChange)
						{							
							return;
						}					
						RgNetwork.SendHttp(mRt, "exchange", string.Empty, 0);
					});
				}
			}
			
			var close_Sp = RgCreator.CreateSprite(tbg.tf, "internalNGUI/Atlas/Base4/Base4", "dorm_24", -470f, -270f,tbg.Depth+1);
			close_Sp.GetEventLis().onClick += this.CloseWin;
			
			
			var gold_sp = RgCreator.CreateSprite(tItemsBg.tf, "internalNGUI/Atlas/Base/Base", "gold",-160,-278,tItemsBg.Depth+1);
			gold_sp.SetScale(0.8f);
			// Gold comes from dCub.s and gems from dCub.g; both update methods re-read these same
			// fields after a transaction.
			mGoldNum = RgCreator.CreateText(tItemsBg.tf, Dt.inst.dCub.s.ToString(), -80, -280,tItemsBg.Depth+1,21);
			mGoldNum.SetOutline(0x6D4E1FFFu);
			
			var gem_sp = RgCreator.CreateSprite(tItemsBg.tf, "internalNGUI/Atlas/Base/Base", "icon_gem",20,-278,tItemsBg.Depth+1);
			gem_sp.SetScale(0.8f);
			mGemNum = RgCreator.CreateText(tItemsBg.tf, Dt.inst.dCub.g.ToString(), 100, -280,tItemsBg.Depth+1,21);
			mGemNum.SetOutline(0x6D4E1FFFu);
			
			mNpcCont = RgCreator.CreateContainer(mWinCont, "mNpcCont", 0f, 0f,1);
						
			ChangeForLesson2();
		
		}
		
		/// <summary>
		/// Countdown coroutine that decrements before displaying. For example, starting from 3 it
		/// shows 2, 1 and 0 one second apart, and after the last wait it requests a refresh.
		/// </summary>
		IEnumerator TimeCont()
		{
			while (mTimeCount>0)
			{
				mTimeCount--;
				mTimeTxt.Text = UtilUI.TimeShow(mTimeCount);
				yield return new _Wait(1f);
			}
			
			// Runs as soon as the count is zero or less. If dIshop.t is already 0, the refresh
			// request goes out at once with no wait.
			RgNetwork.SendHttp(mRt, "ishop", string.Empty, 1);
		
		}
		
		
		public void ChangeForLesson2()
		{
			// The second comma-separated field of mguide decides the NPC: when it is "11" the
			// portrait and its click handler are not created.
			if (Dt.inst.mguide.Split(',')[1] =="11") return;
			
			mNpcActor = UWinTool.CreatNpc(mNpcCont,-180f, -80f, 10015,true,0.6f, ref mMouth, ref mWinkTasks);
			
			//立绘点击
			mNpcActor.GetEventLis(false, false, true).onClick += a => {
				Debug.Log("点击立绘！！！");
				// The mouth and eye sprites are passed by ref so that the talk manager can replace
				// them when it changes the portrait's expression.
				TalkMgr.inst.ClickChangeFeels(mNpcActor, 10015, mWinkTasks, ref mMouth, ref mEye);
			};
			
			
			
		}
		
		
		
		public void ChangeShow(ShopType type)
		{
			var tp = tItemsBg.SetTweenTowardPos(850, 0);
			// Slides the board off to x=850; when the tween finishes it rebuilds the content and
			// slides back to 260. The true argument makes the callback fire once, so later tweens
			// do not run it again.
			EventDelegate.Add(tp.onFinished,()=>{				
				ShowShopMsg(type);				
				tItemsBg.SetTweenTowardPos(260, 0);
			}, true);
		}
		

		public void ShowShopMsg(ShopType type)
		{
			mCurShopType=type;
			// The old countdown is stopped before the content is rebuilt; otherwise two coroutines
			// would both decrement mTimeCount and both send the refresh request.
			if(mTimeTask!=null)
			{
				TaskManager.inst.StopTask(mTimeTask);
				mTimeTask=null;
			}
			
			mItemMsgs.Clear();
			mExItemMsgs.Clear();
				
			
			// The item container is destroyed and recreated on each call, so the ItemMsg and
			// ExItemMsg rows made for the previous mode go with it.
			mItemsMsgCont=UtilG.Destory(mItemsMsgCont);
			mItemsMsgCont=RgCreator.CreateContainer(tItemsBg.tf, "mItemsMsgCont", -260, 0,2);
			
			mItemsMask=UtilUI.CreateMask(mItemsMsgCont, new Vector3(260,-20),  new Vector4(0,0,450,443));

			
			scrollView=mItemsMask.parent.SetDragScrollView(UIScrollView.Movement.Vertical,UIWidget.Pivot.Top,5);
			
			switch(mCurShopType)
			{
				case ShopType.Shop:
					LessonMgr.inst.LessonContinue(1,12);
					var cont_1 = RgCreator.CreateContainer(mItemsMsgCont,"mShopMsgCont",260,0,1);

					var titleTxt = RgCreator.CreateText(cont_1, "离下次刷新", -110, 255,tItemsBg.Depth+1,20);
					titleTxt.SetColor(0x6D4E1FFFu);

					// The countdown starts from the server's remaining seconds in dIshop.t;
					// UpdateListWhenBuy resets it from the same field.
					mTimeCount = Dt.inst.dIshop.t;
					
					var timeSp = RgCreator.CreateSprite(cont_1, "internalNGUI/Atlas/Base2/Base2", "ishop_time", -145, 227,tItemsBg.Depth+1);
					mTimeTxt = RgCreator.CreateText(cont_1, UtilUI.TimeShow(mTimeCount), -80, 220,tItemsBg.Depth+1,20);
					mTimeTxt.SetOutline(0x6D4E1FFFu);
					
					mTimeTask=TaskManager.inst.RunSimpleTask(TimeCont(),0u);
					
					var refreshSp=RgCreator.CreateSprite(cont_1, "internalNGUI/Atlas/Base/Base", "bluebtn_small", 90, 235,tItemsBg.Depth+1);
					
					var gold_sp = RgCreator.CreateSprite(refreshSp.tf, "externalNGUI/Atlas/Item/Item", "gold",-35,2,refreshSp.Depth+1);
					gold_sp.SetScale(0.5f);
					var refreshTxt= RgCreator.CreateText(refreshSp.tf, "3"+"刷新", 10,0,refreshSp.Depth+1,20);
					refreshTxt.SpacingX=3;
					refreshTxt.SetOutline(0x1B71ABFFu);
					
					refreshSp.GetEventLis().onClick+=(_go=>{
						
						UWinTool.ConfirmWin(mWinCont,"是否花费3钻石刷新",()=>{
							// Gems are checked locally against the cost of 3 before the c21 action
							// is sent. With fewer gems, only the "not enough gems" prompt is
							// shown.
							if(Dt.inst.dCub.g>=3)
							{
								//call func to c21
								RgNetwork.SendHttp(mRt,"action", "&key=c21");
							}
							else
							{
								UWinTool.ShowTextPrompt(mRt,"钻石不足");
							}
							
						},null);
					});
					
					var titleTxt2 = RgCreator.CreateText(cont_1, "资源商店", 0, 288,tItemsBg.Depth+1,25);										
					titleTxt2.SetColor(0x32ADE6FFu);
					
					
					// One row per entry in ShopArray.items; each ItemMsg receives its index i and
					// this window.
					for(int i=0;i<TableMgr.inst.ShopArray.items.Count;i++)
					{
						mItemMsgs.Add(new ItemMsg(i,this));
					}
					
					break;
					
				case ShopType.ExChange:
					var cont_2 = RgCreator.CreateContainer(mItemsMsgCont,"mExMsgCont",260,0,1);
					
					var et = RgCreator.CreateText(cont_2, "兑换", 0, 288,tItemsBg.Depth+1,25);
					et.SetColor(0x32ADE6FFu);
					
					var etbg = RgCreator.CreateSprite(cont_2, "internalNGUI/Atlas/Base5/Base5", "exitem_bot", 0, 235,tItemsBg.Depth+1);
					etbg.SetStyle(UIBasicSprite.Type.Sliced);
					etbg.SetWH(330,40);
					
					
					var tTxt = RgCreator.CreateText(etbg.tf, "活动时间："+Dt.inst.dExchange.time, 0, 0,etbg.Depth+1,18);
					tTxt.SetOutline(0x4F3A27FFu);
					tTxt.SetColor(0xFDE674FFu);					
					
					//------------创建兑换物品信息---------
					for(int i=0;i<Dt.inst.dExchange.ts.Count;i++)
					{
						// One row per server exchange entry, built in server order with index i
						// and stored under that entry's did.
						mExItemMsgs.Add(Dt.inst.dExchange.ts[i].did,new ExItemMsg(i,this));
					}

					break;
			}
		
		}

		
		#region  道具点击出现相应界面
		
		
		/// <summary>
		/// Each call replaces the previous popup. mCurShowItem must be set beforehand, because the
		/// buttons and labels read its mData and mNetdata.
		/// </summary>
		public void ShowBuyLot()
		{
			CloseBuyLot();
			
			// The popup gets its own panel at depth 4, with a nearly transparent cover layer, so
			// it draws above the list and catches clicks outside its buttons.
			mShowCont=RgCreator.CreateContainer(mWinCont,"mShowCont",0,0,5);
			UtilUI.CreateCoverLayer(mShowCont,0xff,0.01f,4);			
			mShowCont.SetPanel().depth=4;

			var tbg = RgCreator.CreateTexture(mShowCont, "externalNGUI/Textures/ishop_showbot", "ishop_showbot", -250, 0, 1);
			
			var blueBtn = RgCreator.CreateSprite(tbg.tf, "internalNGUI/Atlas/Base/Base", "blueBtn_bg", -90, -200,tbg.Depth+1);
			var buyTxt= RgCreator.CreateText(blueBtn.tf, "购买", 0, 0,blueBtn.Depth+1,30);
			buyTxt.SetOutline(0x1B71ABFFu);
			buyTxt.SpacingX=5;
			
			blueBtn.GetEventLis().onClick+=(_go=>{
				// Gold (dCub.s) is compared with the price mNetdata.p on the client; only when it
				// is enough is the c22 action sent.
				if(Dt.inst.dCub.s < mCurShowItem.mNetdata.p)
				{
					UWinTool.ShowTextPrompt(mRt,"金钱不足");
					return;
				}	
				// The server index is one above the local row index: the row with mid 0 is sent as
				// a=1.
				RgNetwork.SendHttp(mRt,"action", "&key=c22&a=" + (mCurShowItem.mid+1).ToString());
				
			});
			
			
			var redBtn = RgCreator.CreateSprite(tbg.tf, "internalNGUI/Atlas/Base/Base", "redBtn_bg", 90, -200,tbg.Depth+1);
			var canTxt= RgCreator.CreateText(redBtn.tf, "取消", 0, 0,redBtn.Depth+1,30);
			canTxt.SetOutline(0xAC4451FFu);
			canTxt.SpacingX=5;
			
			redBtn.GetEventLis().onClick+=(_go=>{
				CloseBuyLot();
			});
			
			
			var title = RgCreator.CreateText(tbg.tf, MultiLanguage.inst.Format(mCurShowItem.mData.name) + "×" + mCurShowItem.mNetdata.n, -55, 130,tbg.Depth+1,30,UIWidget.Pivot.Left);
			title.SetColor(0x519BCAFFu);
			
			
			var itemBg = RgCreator.CreateSprite(tbg.tf, "internalNGUI/Atlas/Base/Base", "kd_02",-110,100,tbg.Depth+1);
			var itemSp = RgCreator.CreateSprite(itemBg.tf, "externalNGUI/Atlas/Item/Item"+mCurShowItem.mData.iconteam, mCurShowItem.mData.icon,0,0,itemBg.Depth+1);
			
			itemSp.SetScale(0.7f);
			
			
			var desc = RgCreator.CreateText(tbg.tf, MultiLanguage.inst.Format(mCurShowItem.mData.desc), -160, 20,tbg.Depth+1,20,UIWidget.Pivot.TopLeft);
			desc.SetMaxWidth(320);
			desc.SetColor(0x575558FFu);
			
			var dropTil = RgCreator.CreateText(tbg.tf, "掉落信息:", -160, -60,tbg.Depth+1,25,UIWidget.Pivot.Left);
			dropTil.SetColor(0xE59C57FFu);
			
			var drop = RgCreator.CreateText(tbg.tf, mCurShowItem.mData.drop, -160, -80,tbg.Depth+1,22,UIWidget.Pivot.TopLeft);
			drop.SetColor(0xE59C57FFu);
			drop.SetMaxWidth(320);
		}
		/// <summary>
		/// Does nothing when no popup is open; otherwise it destroys the popup and calls
		/// CantInputForUI on the board.
		/// </summary>
		public void CloseBuyLot()
		{
			if(mShowCont!=null)
			{
				mShowCont=UtilG.Destory(mShowCont);
				UMain.mr.newBoard.CantInputForUI();
			}
		}
		
		
		/// <summary>
		/// Builds the exchange popup for mCurShowExItem. CloseEx runs first, so the quantity starts
		/// at 1 and mNeedTxts is empty before new labels are added.
		/// </summary>
		public void ShowEx()
		{
			CloseEx();
			
			mExCont=RgCreator.CreateContainer(mWinCont,"mExCont",0,0,5);
			UtilUI.CreateCoverLayer(mExCont,0xff,0.01f,4);			
			mExCont.SetPanel().depth=4;
			
			var tbg = RgCreator.CreateTexture(mExCont, "externalNGUI/Textures/ishop_showbot", "ishop_showbot", -250, 0, 1);
			
			var blueBtn = RgCreator.CreateSprite(tbg.tf, "internalNGUI/Atlas/Base/Base", "blueBtn_bg", -90, -200,tbg.Depth+1);
			var buyTxt= RgCreator.CreateText(blueBtn.tf, "兑换", 0, 0,blueBtn.Depth+1,30);
			buyTxt.SetOutline(0x1B71ABFFu);
			buyTxt.SpacingX=5;
			
			blueBtn.GetEventLis().onClick+=(_go=>{
				if(!CheckCanEx())
				{
					UWinTool.ShowTextPrompt(mRt,"兑换道具不足");
					return;
				}
				
				Build newTowerB=null;
				
				// The request is sent only if a built building with mId 300009 exists; the loop
				// stops at the first match. If none is found, newTowerB stays null and the player
				// is told to build it first.
				foreach(var item in UMain.mr.newBoard.mDicHadBuild)
				{
					if(item.Value.mId==300009)
					{
						newTowerB=item.Value;
						RgNetwork.SendHttp(mRt,"action", "&key=c24&a=" 
							+ mCurShowExItem.mNetdata.did + "&c=" + mExchangeNum, mCurShowExItem.mNetdata.dtype);
						break;
					}
				}
				
				if(newTowerB==null)
				{
					UWinTool.ShowTextPrompt(mRt,"请先建造魔法商店");
				}
				
			});
			
			
			var redBtn = RgCreator.CreateSprite(tbg.tf, "internalNGUI/Atlas/Base/Base", "redBtn_bg", 90, -200,tbg.Depth+1);
			var canTxt= RgCreator.CreateText(redBtn.tf, "取消", 0, 0,redBtn.Depth+1,30);
			canTxt.SetOutline(0xAC4451FFu);
			canTxt.SpacingX=5;
			
			redBtn.GetEventLis().onClick+=(_go=>{
				CloseEx();
			});
						
			var get = RgCreator.CreateSprite(tbg.tf, "internalNGUI/Atlas/Base2/Base2", "binfo_06", -30, 130,tbg.Depth+1);
			get.SetScale(0.8f);
			// The reward icon depends on dtype: 1 shows a head from mcData, 2 an item icon from
			// miData, 3 a building texture from mbData, and 4 or 5 a reward icon from mrData. Any
			// other value shows no icon.
			switch(mCurShowExItem.mNetdata.dtype)
			{
				case 1:
					var head = RgCreator.CreateSprite(get.tf, "externalNGUI/Atlas/Head/Head" + mCurShowExItem.mcData.iconteam, mCurShowExItem.mcData.smallhead, 0, 0,get.Depth+1);
					head.SetScale(0.67f);
					break;
				case 2:					
					var item = RgCreator.CreateSprite(get.tf, "externalNGUI/Atlas/Item/Item"+mCurShowExItem.miData.iconteam, mCurShowExItem.miData.icon, 0, 0,get.Depth+1);
					item.SetScale(0.7f);
					break;
				case 3:					
					RgTexture build;
					if(!string.IsNullOrEmpty(mCurShowExItem.mbData.buildskin))
					{
						// When buildskin is set, only its first ';'-separated part names the
						// texture; otherwise the name is "build_" plus the building id.
						build = RgCreator.CreateTexture(get.tf, "externalNGUI/Textures/Build/"+mCurShowExItem.mbData.buildskin.Split(';')[0], 
							                      	mCurShowExItem.mbData.buildskin.Split(';')[0], 0, 0, get.Depth+1);
					}
					else
					{
						build = RgCreator.CreateTexture(get.tf, "externalNGUI/Textures/Build/build_" + mCurShowExItem.mbData.id, 
							                                    "build_" + mCurShowExItem.mbData.id, 0, 0, get.Depth+1);
					}
					// The texture is scaled to half of iconsize. For example, an iconsize of "1.2"
					// gives a scale of 0.6.
					build.SetScale(UtilG.ConvertToFloat(mCurShowExItem.mbData.iconsize)*0.5f);
					break;
				case 4:
				case 5:
					var reward = RgCreator.CreateSprite(get.tf, "externalNGUI/Atlas/Item/Item", mCurShowExItem.mrData.icon, 0,0,get.Depth+1);
					break;
			}
			
			var num = RgCreator.CreateText(get.tf, mCurShowExItem.mNetdata.dnum.ToString(), 40, -30,get.Depth+2,25,UIWidget.Pivot.Right);
			num.SetColor(0x1A7FD1FFu);
			num.SetOutline(Color.white);
			
			
			mExchangeNumTxt = RgCreator.CreateText(tbg.tf, "×" + mExchangeNum, 10, 105,tbg.Depth+1,35,UIWidget.Pivot.Left);
			mExchangeNumTxt.SetColor(0x1A7FD1FFu);
			mExchangeNumTxt.SetOutline(Color.white);
			
			
			
			var btnAdd= RgCreator.CreateSprite(tbg.tf, "internalNGUI/Atlas/Base2/Base2", "ready_plus", 110, 130,tbg.Depth+1);
			btnAdd.GetEventLis().onClick+=(_go=>{
				// The count is raised first, tested, and lowered again if a test fails. For
				// example, with inum 2, anum 5 and a count of 2, pressing plus tries 3, needs 6 >
				// 5, and falls back to 2.
				mExchangeNum++;
				
				if(!CheckCanEx())
				{
					UWinTool.ShowTextPrompt(UMain.mr,"道具不足");
					mExchangeNum--;
					return;
				}
				
				if(!CheckHaveChance())
				{
					UWinTool.ShowTextPrompt(UMain.mr,"可兑换个数不足");
					mExchangeNum--;
					return;
				}
				
				mExchangeNumTxt.Text="×"+mExchangeNum;
				// Each label shows owned/needed for the new count, such as "5/4". It turns red
				// when owned is less than needed and blue otherwise.
				for (int i=0;i<mNeedTxts.Count;i++)
				{
					mNeedTxts[i].Text = mCurShowExItem.mNetdata.ds[i].anum + "/" + 
						mCurShowExItem.mNetdata.ds[i].inum*mExchangeNum;
					
					if(mCurShowExItem.mNetdata.ds[i].anum<mCurShowExItem.mNetdata.ds[i].inum*mExchangeNum)
					{
						mNeedTxts[i].SetColor(Color.red);
					}
					else
					{
						mNeedTxts[i].SetColor(0x1A7FD1FFu);
					}
				}			
			});
			
			var btnMunis= RgCreator.CreateSprite(tbg.tf, "internalNGUI/Atlas/Base2/Base2", "ready_minus", -110, 130,tbg.Depth+1);
			btnMunis.GetEventLis().onClick+=(_go=>{
				// The count never goes below 1; at 1 the minus click does nothing.
				if(mExchangeNum>1)
				{
					mExchangeNum--;
					
					mExchangeNumTxt.Text="×"+mExchangeNum;
					for (int i=0;i<mNeedTxts.Count;i++)
					{
						mNeedTxts[i].Text = mCurShowExItem.mNetdata.ds[i].anum + "/" + 
							mCurShowExItem.mNetdata.ds[i].inum*mExchangeNum;
						
						if(mCurShowExItem.mNetdata.ds[i].anum<mCurShowExItem.mNetdata.ds[i].inum*mExchangeNum)
						{
							mNeedTxts[i].SetColor(Color.red);
						}
						else
						{
							mNeedTxts[i].SetColor(0x1A7FD1FFu);
						}
					}	
				}
			});
			
			
			
			var otherTbg = RgCreator.CreateSprite(tbg.tf, "internalNGUI/Atlas/Base5/Base5", "exitem_itembot2", 0, 30,tbg.Depth+1);
			otherTbg.SetStyle(UIBasicSprite.Type.Sliced);
			otherTbg.SetWH(300,91);
			
			var otherTitle = RgCreator.CreateText(otherTbg.tf,mCurShowExItem.mName.Text, -135, 30,otherTbg.Depth+1,18,UIWidget.Pivot.Left);
			otherTitle.SetOutline(0x1A7FD1FFu);
			
			
			var otherDesc = RgCreator.CreateText(otherTbg.tf, MultiLanguage.inst.Format(mCurShowExItem.mDesc), -140, 10,otherTbg.Depth+1,17,UIWidget.Pivot.TopLeft);
			otherDesc.SetColor(0x4B4B4BFFu);
			otherDesc.SetMaxWidth(280);
			
			
			
			
			var otherTbg2 = RgCreator.CreateSprite(tbg.tf, "internalNGUI/Atlas/Base5/Base5", "exitem_itembot2", 0, -75,tbg.Depth+1);
			otherTbg2.SetStyle(UIBasicSprite.Type.Sliced);
			otherTbg2.SetWH(300,91);
			
			var otherTitle2 = RgCreator.CreateText(otherTbg2.tf, "兑换所需", -135, 30,otherTbg2.Depth+1,18,UIWidget.Pivot.Left);
			otherTitle2.SetOutline(0x1A7FD1FFu);
			
			// Ingredient icons are placed 140 apart, leftward from the first: x = 30 for i = 0 and
			// -110 for i = 1, with their labels 35 to the right.
			for(int i=0;i<mCurShowExItem.mNeedDatas.Count;i++)
			{
				var reward = RgCreator.CreateSprite(otherTbg2.tf, "externalNGUI/Atlas/Item/Item"+mCurShowExItem.mNeedDatas[i].iconteam, mCurShowExItem.mNeedDatas[i].icon, 30-140*i, -12,otherTbg2.Depth+1);
				reward.SetScale(0.5f);
				var listener=reward.GetEventLis();
				// The index is stored on the listener, and the handler reads it back from there
				// instead of capturing the loop variable.
				listener.parameter=i;
				listener.onClick+=(_go=>{
					int ii = (int)RgView.GetListener(_go).parameter;			
					UWinTool.CreatItemInfo(mExCont,mCurShowExItem.mNeedDatas[ii].name,mCurShowExItem.mNeedDatas[ii].drop,true);
				});
				
				var mU = RgCreator.CreateText(otherTbg2.tf, mCurShowExItem.mNetdata.ds[i].anum + "/" + 
				                               mCurShowExItem.mNetdata.ds[i].inum*mExchangeNum, 65-140*i , -20,otherTbg2.Depth+1,20,UIWidget.Pivot.Left);
				if(mCurShowExItem.mNetdata.ds[i].anum<mCurShowExItem.mNetdata.ds[i].inum*mExchangeNum)
				{
					mU.SetColor(Color.red);
				}
				else
				{
					mU.SetColor(0x1A7FD1FFu);
				}
				mU.SetOutline(Color.white);
				mNeedTxts.Add(mU);
			}
		}
		
		/// <summary>
		/// Resets the quantity and clears the ingredient labels only when a popup was open, so the
		/// next ShowEx starts from a count of 1.
		/// </summary>
		public void CloseEx()
		{
			
				
			if(mExCont!=null)
			{
				mExCont=UtilG.Destory(mExCont);
				mExchangeNum=1;
				mNeedTxts.Clear();
				UMain.mr.newBoard.CantInputForUI();
			}
		}
		
		/// <summary>
		/// Returns false as soon as one ingredient's need, inum times mExchangeNum, is greater than
		/// what the player owns (anum). For example, 3 × 2 = 6 &gt; 5 fails.
		/// </summary>
		public bool CheckCanEx()
		{
			//判断兑换道具是否足够
			for(int i=0;i<mCurShowExItem.mNetdata.ds.Count;i++)
			{
				if(mCurShowExItem.mNetdata.ds[i].inum*mExchangeNum>mCurShowExItem.mNetdata.ds[i].anum)
				{
					return false;
				}
			}
			return true;
		}
		
		/// <summary>
		/// 是否还有机会兑换
		/// </summary>
		public bool CheckHaveChance()
		{
			// dcnt is the number of exchanges left for this entry; a count equal to dcnt is still
			// allowed.
			if(this.mExchangeNum>mCurShowExItem.mNetdata.dcnt)
			{
				return false;
			}
			else
			{
				return true;
			}
		}
		
		
		#endregion
		
		/// <summary>
		/// Called after a purchase. It closes the popup, rebuilds every shop row from ShopArray and
		/// restarts the countdown from dIshop.t.
		/// </summary>
		public void UpdateListWhenBuy()
		{			
			CloseBuyLot();//摧毁购买的小界面
			
			//摧毁原物品列表再加载
			for(int i=0;i<mItemMsgs.Count;i++)
			{
				mItemMsgs[i].RemoveSelf();				
			}
			mItemMsgs.Clear();
			
			//重新生成物品列表
			for(int i=0;i<TableMgr.inst.ShopArray.items.Count;i++)
			{
				mItemMsgs.Add(new ItemMsg(i,this));
			}
			
			mTimeCount = Dt.inst.dIshop.t;
			mTimeTxt.Text = UtilUI.TimeShow(mTimeCount);
			
			// The running countdown is stopped before the new one starts, so that only one
			// coroutine updates mTimeTxt.
			if(mTimeTask!=null)
			{
				TaskManager.inst.StopTask(mTimeTask);
				mTimeTask=null;
			}
			
			mTimeTask=TaskManager.inst.RunSimpleTask(TimeCont(),0u);
			mGoldNum.Text=Dt.inst.dCub.s.ToString();
			mGemNum.Text=Dt.inst.dCub.g.ToString();
			UMain.mr.newBoard.CantInputForUI();
		}
		
		
		/// <summary>
		/// Copies each refreshed server entry into the existing row found by did and updates its
		/// remaining-count label. It then opens a follow-up dialog chosen by type.
		/// </summary>
		public void UpdateListWhenExchange(int type)
		{
			CloseEx();
			
			if(Dt.inst.dExchange.ts.Count>0)
			{				
				for(int i=0;i<Dt.inst.dExchange.ts.Count;i++)
				{					
					ExItemMsg exitem=mExItemMsgs[Dt.inst.dExchange.ts[i].did];
					exitem.mNetdata=Dt.inst.dExchange.ts[i];
					
					exitem.mCanExNum.Text="剩余兑换:"+Dt.inst.dExchange.ts[i].dcnt;
					
					// The remaining-count outline is blue while exchanges remain and red once the
					// count reaches 0.
					if(Dt.inst.dExchange.ts[i].dcnt>0)
					{
						exitem.mCanExNum.SetOutline(0x1A7FD1FFu);
					}
					else
					{
						exitem.mCanExNum.SetOutline(Color.red);
					}
				}
			}
			else//如果兑换物品被兑换完了，直接到道具商店界面
			{
				// With no entries left, the exchange tab is removed and the shop page is requested
				// with argument 2, the same call the shop-tab click makes.
				UWinTool.ShowTextPrompt(UMain.mr,"活动已结束");				
				ExTitle = UtilG.Destory(ExTitle);
				
				RgNetwork.SendHttp(mRt, "ishop", string.Empty, 2);
			}
			
			mGoldNum.Text=Dt.inst.dCub.s.ToString();
			mGemNum.Text=Dt.inst.dCub.g.ToString();
			
			//跳转到相应界面
			switch(type)
			{
				// Type 1 offers a jump to the dorm and type 3 to the build shop; both close this
				// window before sending the request. Other types show no dialog.
				case 1:
					UWinTool.ConfirmWinNew(UMain.mr,"兑换魔女","兑换的魔女已回到宿舍，请进入宿舍查看",()=>{
						CloseWin(null);
						
						RgNetwork.SendHttp(mRt, "dorm", string.Empty, 1);

					},false,"前往宿舍");
					break;
				case 3:
					UWinTool.ConfirmWinNew(UMain.mr,"兑换建筑","兑换的建筑已发往仓库，请进入建设仓库查看",()=>{
						CloseWin(null);
						
						RgNetwork.SendHttp(mRt, "bshop", "&a=2");
					},false,"前往建设");
					break;
			}
			
			
			UMain.mr.newBoard.CantInputForUI();
		}
		
		/// <summary>
		/// Stops the countdown before the base class disposes, so the coroutine cannot write to
		/// labels afterwards.
		/// </summary>
		public override void Dispose()
		{
			if(mTimeTask!=null)
			{
				TaskManager.inst.StopTask(mTimeTask);
				mTimeTask=null;
			}
			base.Dispose();		
		}
		
		/// <summary>
		/// Closes the window and releases everything Init started. It stops the timer through
		/// Dispose, stops the shop music, and restarts the weather sound.
		/// </summary>
		public override void CloseWin(GameObject _go = null)
		{			
			Dispose();
			
			base.CloseWin(_go);
			
			if(mSoundTask!=null)
			{
				TaskManager.inst.StopTask(mSoundTask);
				mSoundTask=null;
			}
			
			WeatherEffect.inst.StartSoundTask();
			
			if(mWinkTasks!=null)
			{
				// The blink tasks exist only if ChangeForLesson2 created the NPC, which is why the
				// null check is needed.
				TalkMgr.inst.StopWinkTask(mWinkTasks);
			}			
			if(WaitTask!=null)
			{
				TaskManager.inst.StopTask(WaitTask);	
			}
			
			// The frame is destroyed last, and then the main object is told to drop its reference
			// to this window.
			mWinCont=UtilG.Destory(mWinCont);
			mRt.RemoveWinItemShop();
		}
		
	}
}
