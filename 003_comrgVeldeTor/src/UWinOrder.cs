/*
 * Builds and runs a modal order window: a grid of order cards drawn from Dt.inst.dOrder.ts, the
 * goods list of the selected card, and buttons that cancel, send or refresh orders through
 * RgNetwork.SendHttp. UWinOrder owns the window and the shared state (mOrderIndex, mOrderItemList,
 * mOrderInfoList, isFinishSend). Each OrderItem builds one card and, when selected, fills the
 * window's goods list through AddOrderInfo. SendOrder tweens the goods toward the send button.
 * ItemsGo then flies them off one by one with FlyDown and finally rebuilds every card with
 * AddItem.
 */
using System.Collections.Generic;
using System.Collections;
using obdelin;
using UnityEngine;

namespace com.rg.VeldeTor {
	public class UWinOrder : UWin {
		public UMain mRt;
		public RgContainer mOrderCont;
		public RgTexture mCaseBg;	//底图
		/// <summary>
		/// Index into mOrderItemList of the selected card. AddItem lists that card's goods, and
		/// Send and cancel use its order ID. A card's refresh confirm sets it before sending its
		/// request.
		/// </summary>
		public int mOrderIndex = 0;
		public List<OrderItem> mOrderItemList = new List<OrderItem>();
		public List<OrderItem.OrderInfo> mOrderInfoList = new List<OrderItem.OrderInfo>();
		private RgSprite tSend;
		/// <summary>
		/// Checked by ItemsGo before each FlyDown and set to true once every good has flown.
		/// </summary>
		private bool isFinishFly = true;
		/// <summary>
		/// False from the start of SendOrder until ItemsGo has rebuilt the cards. The close,
		/// cancel, send, refresh and card-select handlers all return early while it is false.
		/// </summary>
		public bool isFinishSend = true;
		/// <summary>
		/// Index of the good being flown out, shared by ItemsGo and FlyDown. FlyDown reads it, so
		/// it must stay fixed until the awaited FlyDown task ends.
		/// </summary>
		private int num;
		private ITask mDownTask;
		private ITask mItemGoTask;
		public TalkGroup mLessonTalk;

		public void Init(UMain _rt) {
			base.Init(_rt);
			mRt = _rt;
			AddStatic();
			LessonMgr.inst.LessonContinue(6, 35);
		}

		public void AddStatic() {
			MazeMgr.inst.mIsGetOver = false;
			Debug.Log("订单！！！");
			// Destroying any previous mOrderCont first keeps a repeated AddStatic from stacking
			// two copies of the window.
			mOrderCont = UtilG.Destory(mOrderCont);
			mOrderCont = RgCreator.CreateContainer(this, "mOrderCont", 0, 0);
			mOrderCont.SetPanel().depth = 25;
			UtilUI.CreateCoverLayer(mOrderCont, 0xff, 0.5f, -1);

			mCaseBg = RgCreator.CreateTexture(mOrderCont, "externalNGUI/Textures/order01", "order01", 0, 0, 15);

			//标题
			RgLabel t14 = RgCreator.CreateText(mCaseBg.tf, "订单", 0f, 290f, mCaseBg.Depth + 1, 35);
			t14.SetOutline(0x835420ff, 2, 2);
			t14.SpacingX = 10;
			//关闭按钮
			RgSprite closeBg = RgCreator.CreateSprite(mCaseBg.tf, "internalNGUI/Atlas/Base4/Base4", "order_10", 442f, 275f, mCaseBg.Depth + 20);
			closeBg.GetEventLis (true, false, true).onClick += (GameObject a) => {
				if(!isFinishSend)
					return;
				OnCloseClick ();
			};

			//订单详情
			RgSprite xqBg = RgCreator.CreateSprite(mCaseBg.tf, "internalNGUI/Atlas/Base4/Base4", "order_13", 0, -60f, mCaseBg.Depth + 20);
			RgLabel t15 = RgCreator.CreateText(xqBg.tf, "订单详情", 0, 0, xqBg.Depth + 1, 25);
			t15.SetColor(0x513e2eff);

			//取消订单
			RgSprite qxBg = RgCreator.CreateSprite(mCaseBg.tf, "internalNGUI/Atlas/Base4/Base4", "order_12", -432f, -180f, mCaseBg.Depth + 1);
			RgLabel t16 = RgCreator.CreateText(qxBg.tf, "取消订单", 0, 0, qxBg.Depth + 1, 30);
			t16.SetOutline(0xa25625ff, 1, 1);
			t16.SetColor(0xfffeffff);
			qxBg.GetEventLis (true, false, true).onClick += (GameObject a) => {
				if(!isFinishSend)
					return;
				// Nothing to cancel when there are no cards or the selected card lists no goods; a
				// card in state 3 adds none in AddOrderInfo, so it is skipped here.
				if(mOrderItemList.Count == 0 || mOrderInfoList.Count == 0)
					return;
				UWinTool.ConfirmWinNew(UMain.mr, "取消订单", "是否确认取消此订单？", () => {
					// The dialog shows first, and only its confirm callback sends the d2 request
					// with the selected card's order ID.
					RgNetwork.SendHttp(UMain.mr, "action", "&key=d2&a=" + mOrderItemList[mOrderIndex].mOrderID, 1);
				});
			};

			//发送按钮  
			tSend = RgCreator.CreateSprite(mCaseBg.tf, "internalNGUI/Atlas/Base4/Base4", "order_04", 410f, -114f, mCaseBg.Depth + 20);
			RgLabel t1 = RgCreator.CreateText(tSend.tf, "发送", -9, -50f, tSend.Depth + 1, 32);
			t1.SpacingX = 10;
			t1.SetOutline(0xa25625ff, 1, 1);
			t1.SetColor(0xfffeffff);
			//发送
			tSend.GetEventLis (true, false, true).onClick += (GameObject a) => {
				if(!isFinishSend)
					return;
				if(mOrderItemList.Count == 0 || mOrderInfoList.Count == 0)
					return;
				UWinTool.ConfirmWinNew(UMain.mr, "订单发送", "是否确认将所需货物发送出去？", () => {
					Send();
				});
				Debug.Log("发送...");
			};
			// Cards and goods are parented to mCaseBg, so this has to follow the background
			// creation.
			AddItem (false);
		}

		public void Send() {
			// Same guard as the send button, repeated because Send is public and can be reached
			// without that button.
			if(mOrderItemList.Count == 0 || mOrderInfoList.Count == 0)
				return;
			int flag = 0;
			// flag is 1 only when AddOrderInfo counted every good of the selected card as fully
			// held, else 0; it is sent as parameter b.
			if(mOrderItemList[mOrderIndex].mIsCanLaunch) 
				flag = 1;		  
			RgNetwork.SendHttp(UMain.mr, "action", "&key=d1&a=" + mOrderItemList[mOrderIndex].mOrderID + "&b=" + flag, 2);
		}

		public void SendOrder() {
			// Does nothing when no order data is loaded or no goods are listed.
			if(Dt.inst.dOrder != null && mOrderInfoList.Count > 0) {
				isFinishSend = false;
				List<TweenPosition> t = new List<TweenPosition> ();
				// Goods are walked from last to first, and each earlier one gets 0.5 s more than
				// the one after it. With three goods, indices 2, 1 and 0 take 0.3, 0.8 and 1.3 s.
				for (int i = mOrderInfoList.Count - 1; i >= 0; i--) { 
					mOrderInfoList[i].itemBg.active = false;
					TweenPosition tempTw = mOrderInfoList[i].cont.SetTweenTowardPos(270, -206f, 0.3f + (mOrderInfoList.Count - 1 - i) * 0.5f, UITweener.Style.Once, UITweener.Method.EaseOut); 
					t.Add(tempTw);
					// Only t[0] gets the finish callback. It belongs to the last good and is the
					// shortest tween, so ItemsGo starts after 0.3 s while the others still move.
					// Any running ItemsGo is stopped first so two never share num.
					if (i == mOrderInfoList.Count - 1)
						EventDelegate.Add(t[0].onFinished, new EventDelegate.Callback(() => {
							if(mItemGoTask != null) {
								TaskManager.inst.StopTask(mItemGoTask);
							}
							mItemGoTask = TaskManager.inst.RunSimpleTask(ItemsGo()); 
						}), true);
				}
			}
		}

		/// <summary>
		/// Animates mOrderInfoList[num]: a 0.3 s move to (315, -80) while rotating to -120 degrees
		/// and shrinking to 0.3 over 0.6 s, then, after the 0.3 s wait, a second 0.3 s move to
		/// (420, -98).
		/// </summary>
		private IEnumerator FlyDown() {
			TweenPosition tween = mOrderInfoList[num].cont.SetTweenTowardPos(315, -80f, 0.3f, UITweener.Style.Once, UITweener.Method.EaseOut);
			mOrderInfoList[num].cont.SetTweenTowardRot(0, 0, -120f, 0.6f, UITweener.Style.Once); 
			mOrderInfoList[num].cont.SetTweenTowardScale(0.3f, 0.6f, UITweener.Style.Once, UITweener.Method.EaseOut); 
			yield return new _Wait(0.3f);
			mOrderInfoList[num].cont.SetTweenTowardPos(420f, -98f, 0.3f, UITweener.Style.Once, UITweener.Method.EaseOut); 
			yield return null;
		}

		/// <summary>
		/// Flies the goods from the last index down to 0, one FlyDown at a time, and destroys each
		/// container once its task ends. A small effect is added on the send button for every good
		/// except index 0.
		/// </summary>
		private IEnumerator ItemsGo() {
			num = mOrderInfoList.Count - 1;
			while (num >= 0) { 
				if(isFinishFly) { 
					mDownTask = TaskManager.inst.RunSimpleTask(FlyDown());
					yield return new _WaitTask(mDownTask);
					mOrderInfoList[num].cont = UtilG.Destory(mOrderInfoList[num].cont);
					TaskManager.inst.StopTask(mDownTask);
					if(num > 0) {
						Effect e = EffectMgr.inst.AddEffect(new Vector3(0, 0, 0), EffectType.SceneEffect, "yanhua_little");
						e.Go.transform.parent = tSend.tf;
						e.Go.transform.localPosition = new Vector3(0, 10, 0);
						e.RemoveEffect(1.5f);
					}
					num--;
				}
				// Reached with num at -1 once index 0 has flown. The large effect plays, the cards
				// are rebuilt, and input reopens through isFinishSend.
				if(num < 0) {
					isFinishFly = true;
					Effect eBig = EffectMgr.inst.AddEffect(new Vector3(0, 0, 0), EffectType.SceneEffect, "yanhua_big");
					eBig.Go.transform.parent = tSend.tf;
					eBig.Go.transform.localPosition = new Vector3(0, 10, 0);
					eBig.RemoveEffect(1.5f);
					AddItem(false);
					isFinishSend = true;
					break;
				}
			}
		}

		/// <summary>
		/// Rebuilds every card after destroying the old cards and goods. Cards sit four per row,
		/// 210 apart horizontally and 150 vertically; card 5 is in column 1, row 1, at (-102, 35).
		/// </summary>
		public void AddItem(bool isChangeOrder = false) {
			if(mOrderItemList.Count > 0) {
				foreach (OrderItem o in mOrderItemList) {
					o.DestroyObj();
				}
				mOrderItemList.Clear();
			}			
			ClearOrderInfo();

			for (int i = 0; i < Dt.inst.dOrder.ts.Count; i++) { 
				OrderItem tOrderItem = new OrderItem(i, mCaseBg.tf, -312 + i % 4  * 210, 185 - i / 4 * 150, mCaseBg.Depth + 1);
				mOrderItemList.Add(tOrderItem); 
			}
			// With isChangeOrder false, the goods of the card at mOrderIndex are listed. The order
			// talk starts only while Dt.inst.dShowOrderTalk is set, and that flag is then cleared.
			if(!isChangeOrder) {
				mOrderItemList [mOrderIndex].AddOrderInfo (mOrderIndex);
				if(Dt.inst.dShowOrderTalk) {
					mLessonTalk = TalkMgr.inst.AddTalkGroups(1813, -1, false);
					TaskManager.inst.RunSimpleTask(CheckTalk());
					Dt.inst.dShowOrderTalk = false;
				}
			}
		} 

		/// <summary>
		/// Polls every frame until the talk group finishes, then calls CantInputForUI on the board.
		/// </summary>
		private IEnumerator CheckTalk() {
			while (!mLessonTalk.isFinish) {
				yield return null;
			}
			UMain.mr.newBoard.CantInputForUI();
		}

		/// <summary>
		/// Destroys the window content before asking UMain to remove the window.
		/// </summary>
		private void OnCloseClick() {
			mOrderCont = UtilG.Destory(mOrderCont);
			mRt.RemoveWinOrder();
		}

		/// <summary>
		/// Destroys every good's widgets and empties the list; an empty list stays empty.
		/// </summary>
		public void ClearOrderInfo() {
			if(mOrderInfoList.Count > 0) {
				foreach (OrderItem.OrderInfo info in mOrderInfoList) {
					info.DestroyItem();
				}
			}
			mOrderInfoList.Clear();
		}
	}

	/// <summary>
	/// One order card built from Dt.inst.dOrder.ts[idx]. It reaches the window through
	/// UMain.mr.uWinOrder rather than a stored reference.
	/// </summary>
	public class OrderItem {
		public int itemIndex;		
		public RgContainer itemCont;//容器
		public RgSprite itemBg;//底框 
		public RgLabel itemName;
		public RgSprite itemSign;	//订单标记		
		public RgSprite circlePoint1;//圆点
		public RgSprite circlePoint2;
		public UIEventListener itemClick;
		/// <summary>
		/// Field f of the order record. Any value but 1 swaps both dots to order_11, and 2 swaps
		/// the background to order_02. 3 draws the waiting layout with countdown and refresh
		/// instead of rewards.
		/// </summary>
		public int mState;
		public int mOrderID;
		public int mCanLaunch;
		public bool mIsCanLaunch = false;
		public RgSprite timeBg;
		public RgLabel timeLable;
		/// <summary>
		/// Seconds left, reduced by UpdateCall each frame while positive.
		/// </summary>
		public float mCurCountDownTime = 0;
		public ITask mCDTimeTask;

		public OrderItem(int idx, Transform cont, float x, float y, int depth) {
			itemIndex = idx;
			mState = Dt.inst.dOrder.ts[itemIndex].f;
			mOrderID = Dt.inst.dOrder.ts[itemIndex].i;
			itemCont = RgCreator.CreateContainer(cont, "itemCont", x, y, 10);
			itemBg = RgCreator.CreateSprite(itemCont, "internalNGUI/Atlas/Base4/Base4", "order_01", 0f, 0f, depth);
			circlePoint1 = RgCreator.CreateSprite(itemBg.tf, "internalNGUI/Atlas/Base4/Base4", "order_07", -50, 70, itemBg.Depth + 1);
			circlePoint2 = RgCreator.CreateSprite(itemBg.tf, "internalNGUI/Atlas/Base4/Base4", "order_07", 50, 70, itemBg.Depth + 1);
			if(mState != 1) {
				circlePoint1.mUISprite.spriteName = "order_11";
				circlePoint2.mUISprite.spriteName = "order_11";
			}
			itemName = RgCreator.CreateText(itemBg.tf, Dt.inst.dOrder.ts[itemIndex].n, 0, 38, itemBg.Depth + 1, 18);
			itemName.SetColor(Color.black);
			if(mState != 3) {
				RgSprite itemCoin = RgCreator.CreateSprite(itemBg.tf, "internalNGUI/Atlas/Base2/Base2", "shop07", -50f, 5f, itemBg.Depth + 1);
				itemCoin.SetScale(0.6f);
				RgLabel itemCoinLable = RgCreator.CreateText(itemCoin.tf, Dt.inst.dOrder.ts[itemIndex].s + "", 40f, 0f, itemCoin.Depth + 1, 38, UIWidget.Pivot.Left);
				itemCoinLable.SetColor(0xa5683bff);
				// An a value of 1 adds a green X3 label just right of the coin amount, offset by
				// that label's width.
				if(Dt.inst.dOrder.ts[itemIndex].a == 1) {
					RgLabel itemInstallLable = RgCreator.CreateText(itemCoinLable.tf, "X3", itemCoinLable.Width + 40, 0, itemCoinLable.Depth + 1, 38);
					itemInstallLable.SpacingX = 5;
					itemInstallLable.SetColor(0x39fe2aff);
					itemInstallLable.SetOutline(0x092306ff, 1, 1);
				}
				RgSprite itemExp = RgCreator.CreateSprite(itemBg.tf, "externalNGUI/Atlas/Item/Item", "exp", -50, -25, itemBg.Depth + 1);
				itemExp.SetScale(0.6f);
				RgLabel itemExpLable = RgCreator.CreateText(itemExp.tf, Dt.inst.dOrder.ts[itemIndex].e + "", 40f, 0, itemExp.Depth + 1, 38, UIWidget.Pivot.Left);
				itemExpLable.SetColor(0xa5683bff);
				if(mState == 2)
					itemBg.mUISprite.spriteName = "order_02";
			} else {
				itemBg.mUISprite.spriteName = "order_03";
				itemName.Text = "等待订单";
				timeBg = RgCreator.CreateSprite(itemBg.tf, "internalNGUI/Atlas/Base/Base", "Msg_Bg", -2f, -20f, itemBg.Depth + 1);
				timeBg.SetStyle(UIBasicSprite.Type.Sliced);
				timeBg.SetWH(140, 40);
				RgSprite t7 = RgCreator.CreateSprite(timeBg.tf, "internalNGUI/Atlas/Base4/Base4", "order_05", -40, 0, timeBg.Depth + 1);
				RgSprite t8 = RgCreator.CreateSprite(timeBg.tf, "internalNGUI/Atlas/Base2/Base2", "choose_gem", 45, 0, timeBg.Depth + 1);
				t8.SetScale(0.8f);
				RgLabel t17 = RgCreator.CreateText(t8.tf, "3", -30, -2, t8.Depth + 1, 30, UIWidget.Pivot.Right);
				t17.SetColor(0xfffeffff);
				t17.SetOutline(0x092306ff, 1, 1);
				// The countdown exists only when the record has time left; when it ends,
				// FinishedCall rebuilds all cards.
				if(Dt.inst.dOrder.ts[itemIndex].t > 0) {
					timeLable = RgCreator.CreateText(itemBg.tf, "0", 0, 13, itemBg.Depth + 1, 20);
					timeLable.SetColor(0xfffeffff);
					timeLable.SetOutline(0x092306ff, 1, 1);
					mCurCountDownTime = Dt.inst.dOrder.ts[itemIndex].t;
					mCDTimeTask = UtilUI.NewCountDown (timeLable, mCurCountDownTime, new MDele.MCallback (FinishedCall), new
					MDele.MCallback (UpdateCall), string.Empty);
				}
				timeBg.GetEventLis (false, false, true).onClick += (GameObject a) => {
					if(!UMain.mr.uWinOrder.isFinishSend)
						return;
					UWinTool.ConfirmWinNew(UMain.mr.uWinOrder.mOrderCont, "提示", "是否花费" + 3 + "钻石刷新订单", () => {
						// A refresh costs 3 gems. With at least 3 in Dt.inst.dCub.g, the card
						// becomes the selected one and the d3 request is sent; otherwise only a
						// prompt appears.
						if(Dt.inst.dCub.g >= 3) {
							UMain.mr.uWinOrder.mOrderIndex = itemIndex;
							RgNetwork.SendHttp(UMain.mr, "action", "&key=d3&a=" + mOrderID, 0);
						} else 
							UWinTool.ShowTextPrompt(UMain.mr, "钻石不足", 10, 0f);						
					});
				};
			}							
			// The card's index is stored as the listener parameter, and its click selects the
			// card.
			itemClick = itemBg.GetEventLis(true, false, true);
			itemClick.parameter = itemIndex;
			itemClick.onClick += OnClickItem;
		}

		public void DestroyObj() {
			if(itemCont != null) {
				itemCont = UtilG.Destory(itemCont);
			}
			UMain.mr.newBoard.CantInputForUI();
		}

		public void UpdateCall() {
			if(mCurCountDownTime > 0)
				mCurCountDownTime -= Time.deltaTime;
		}
		
		/// <summary>
		/// AddItem(false) destroys this card's widgets along with all others and builds new cards.
		/// </summary>
		public void FinishedCall() {
			mCDTimeTask = null;
			UMain.mr.uWinOrder.AddItem (false);
		}

		private void OnClickItem(GameObject go) {
			if(!UMain.mr.uWinOrder.isFinishSend)
				return;
			Debug.Log("第" + itemIndex + "个订单..");
			ChangeOrder ();
		}

		/// <summary>
		/// Selecting the already selected card does nothing; otherwise the goods list is replaced
		/// with this card's goods.
		/// </summary>
		public void ChangeOrder() {
			if(UMain.mr.uWinOrder.mOrderIndex == itemIndex)
				return;
			UMain.mr.uWinOrder.mOrderIndex = itemIndex;
			UMain.mr.uWinOrder.ClearOrderInfo();
			AddOrderInfo(itemIndex);
		}

		/// <summary>
		/// Callers pass the card's own index, so idx and itemIndex name the same record. Both
		/// launch values are reset first, so a card in state 3 or with no goods ends with
		/// mIsCanLaunch false.
		/// </summary>
		public void AddOrderInfo(int idx) {
			mCanLaunch = 0;
			mIsCanLaunch = false;
			if(UMain.mr.uWinOrder.mOrderItemList[itemIndex].mState == 3) 
				return;
			if(Dt.inst.dOrder.ts[idx].fs.Count == 0)
				return;
			for (int i = 0; i < Dt.inst.dOrder.ts[idx].fs.Count; i++) {
				OrderInfo orderInfo = new OrderInfo();
				// Each entry joins the window list before its widgets exist; ClearOrderInfo,
				// SendOrder and ItemsGo work through this list.
				UMain.mr.uWinOrder.mOrderInfoList.Add(orderInfo);
				orderInfo.index = i;	
				orderInfo.itemID = Dt.inst.dOrder.ts[itemIndex].fs[i].iid;
				orderInfo.itemData = TableMgr.inst.GetItemData(orderInfo.itemID);
				// Goods are placed 115 apart from x = -310, so the third good (i = 2) sits at -80.
				orderInfo.cont = RgCreator.CreateContainer(UMain.mr.uWinOrder.mCaseBg.tf, "cont", (-310 + i * 115), -206f, 3);		
				orderInfo.itemIcon = RgCreator.CreateSprite(orderInfo.cont, "externalNGUI/Atlas/Item/Item" + orderInfo.itemData.iconteam, orderInfo.itemData.icon, 0f, 50f, UMain.mr.uWinOrder.mCaseBg.Depth + 20);
				orderInfo.itemBg = RgCreator.CreateSprite(orderInfo.itemIcon.tf, "internalNGUI/Atlas/Base4/Base4", "order_06",  0, -50, orderInfo.itemIcon.Depth-1);			
				orderInfo.numBg = RgCreator.CreateSprite(orderInfo.itemBg.tf, "internalNGUI/Atlas/Base4/Base4", "order_09",  0, -36, orderInfo.itemBg.Depth + 1);
				orderInfo.hasNum = Dt.inst.dOrder.ts[itemIndex].fs[i].inum;
 				orderInfo.maxNum = Dt.inst.dOrder.ts[itemIndex].fs[i].anum;
				RgLabel orderNum = RgCreator.CreateText(orderInfo.numBg.tf, orderInfo.hasNum + "/" + orderInfo.maxNum, 0f, -2f, orderInfo.numBg.Depth + 1, 24);
				orderNum.SetOutline(0x4d4d4dff, 1, 1);					
				// mCanLaunch counts goods whose held amount reaches the amount required. The order
				// can launch only when every good is counted. The counter is reset at the start of
				// each call.
				if (orderInfo.hasNum >= orderInfo.maxNum) 
					mCanLaunch++;
				orderInfo.itemIcon.GetEventLis(true, false, true).onClick += (GameObject a) => {
					UWinTool.CreatItemInfo(UMain.mr.uWinOrder.mOrderCont, orderInfo.itemData.name, orderInfo.itemData.drop, true);					
				};
			}
			if(mCanLaunch == (Dt.inst.dOrder.ts[idx].fs.Count)) 
				mIsCanLaunch = true;		  		
		}

		/// <summary>
		/// One good in the selected order's list. cont holds its icon and count and is what
		/// SendOrder tweens and ItemsGo destroys.
		/// </summary>
		public class OrderInfo {
			public RgContainer cont; 
			public RgSprite itemIcon;
			public int itemID;
			public RgSprite itemBg;
			public RgSprite numBg;
			public CONFIG_ITEM itemData;
			public int hasNum;
			public int maxNum;
			public int index;

			public void DestroyItem() {
				if(cont != null) {
					cont = UtilG.Destory(cont);
				}
				UMain.mr.newBoard.CantInputForUI();
			}					
		}
	}	
}
