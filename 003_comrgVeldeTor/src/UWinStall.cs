/*
 * Builds and runs the stall (exchange) window. AddStatic creates the background, the two record
 * buttons and a clipped, horizontally scrolling area. AddItem then fills that area with one
 * StallItem per entry in Dt.inst.dStall.ts, plus two locked slots. Clicking a slot stores its
 * index in the shared mCurIndex and, by the slot's state, opens the AddStallInfo popup, sends a
 * bag request, or sends a collect request once. Public methods such as ShowRecord, UpdateStall,
 * GetMoneyStall and UpdateAd rebuild parts of the view when called from outside. One advert
 * countdown in mCurCountDownTime is shared by UpdateCall, FinishedCall and the popup, each slot
 * may run its own countdown, and Dispose stops them all.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using LitJson;


namespace com.rg.VeldeTor
{
	public class UWinStall : UWin
	{

		/// <summary>
		/// Owning main object, used here to close the goods list in UpdateStall, to show prompts,
		/// and to remove this window in CloseWin.
		/// </summary>
		public UMain mRt;

        public RgContainer mStallCont;//摊位主界面
        public RgContainer mRecordCont;//记录界面

        /// <summary>
        /// Clipped region holding the record rows; it is rebuilt on every ShowRecord call.
        /// </summary>
        public RgContainer mRecordMask;
        public UIScrollView recordScrollView;

        /// <summary>
        /// Main background texture; its Depth is the base for the title, the buttons and every
        /// StallItem background (Depth + 2).
        /// </summary>
        public RgTexture mCaseBg;
        /// <summary>
        /// Holds one slot per element of Dt.inst.dStall.ts, in the same order, so a slot's
        /// itemIndex and mCurIndex index both lists alike. AddItem clears and refills it.
        /// </summary>
        public List<StallItem> mStallItemList = new List<StallItem>();
        public RgSprite mCurItem;
        
        /// <summary>
        /// Soft-clipped region that all slots are parented to; its parent carries the horizontal
        /// scroll view.
        /// </summary>
        public RgContainer mItemMask;
        public UIScrollView scrollView;

        /// <summary>
        /// Locked slots placed one column after the grid: mFriItem on the top row and mGemItem on
        /// the bottom row. They are not in mStallItemList and run no countdown.
        /// </summary>
        public StallItem mGemItem;
        public StallItem mFriItem;

        /// <summary>
        /// Chosen from the entry's f field: 1 gives OnLine, 0 gives Free, 2 gives Finish. OnLine is
        /// the first member, so it is also the default value.
        /// </summary>
        public enum StallItemState {OnLine,Free,Finish};

        /// <summary>
        /// Set from the clicked slot's listener parameter just before AddPopWin runs. GetMoneyStall
        /// and AddPopWin read it later, so it must still name the slot being acted on.
        /// </summary>
        public int mCurIndex = 0;//添加窗口当前按钮的下标

        RgContainer mStallInfoCont;//申请摊位界面
        RgLabel mTimeLabel; //倒计时时间
        /// <summary>
        /// Task that drives the shared advert countdown. AddStatic starts it when time remains, and
        /// AddStallInfo restarts it with a label so the popup shows the time ticking.
        /// </summary>
        ITask mCDTimeTask;
        /// <summary>
        /// Seconds left on the shared advert countdown, seeded from Dt.inst.dStall.pt. UpdateCall
        /// lowers it each tick and FinishedCall sets it to exactly 0. AddStallInfo and the
        /// create-advert click both branch on it.
        /// </summary>
        public float mCurCountDownTime = 0;

        /// <summary>
        /// Parts of the AddStallInfo popup kept as fields, so FinishedCall can swap the timer rows
        /// for the message row while the popup is open.
        /// </summary>
        RgTexture tBg2;
        RgSprite tMsgBg;
        RgSprite tAdBg;
        RgSprite tTimeBg;
        RgSprite tMakeAdBtn;

        /// <summary>
        /// FinishedCall stops and clears mCDTimeTask only when this flag is set, and resets the
        /// flag to false when it does.
        /// </summary>
        public bool isMid = false;


        /// <summary>
        /// Stores the main object, builds the whole window, then continues the lesson step with
        /// fixed arguments.
        /// </summary>
        public void Init(UMain _rt)
        {
            base.Init(_rt);
            mRt = _rt;
            AddStatic();

            LessonMgr.inst.LessonContinue(8, 37);
        }

		/// <summary>
		/// Builds the static frame and then the slots. Because mStallCont is destroyed first, a
		/// repeated call replaces the frame instead of stacking a second one.
		/// </summary>
		public void AddStatic()
		{

            //background
            mStallCont = UtilG.Destory(mStallCont);
            mStallCont = RgCreator.CreateContainer(this, "mStallCont", 0, 0);
            mStallCont.SetPanel().depth = 5;

            // Cover layer at 0.5 alpha placed behind the case background.
            UtilUI.CreateCoverLayer(mStallCont, (uint)0xFF, 0.5f);
            mCaseBg = RgCreator.CreateTexture(mStallCont, "externalNGUI/Textures/stall_01", "stall_01", 0, 0, 10, UIWidget.Pivot.Center, false);

            RgLabel label1 = RgCreator.CreateText(mCaseBg.tf, "我的交易所", 20, 234, mCaseBg.Depth + 1, 30, UIWidget.Pivot.Center);
            label1.SetOutline((uint)0x0C302EFF, 1, 1);

            //background-closeBtn
            RgSprite closeBtn = RgCreator.CreateSprite(mCaseBg.tf, "internalNGUI/Atlas/Base4/Base4", "order_10", 435, 240, mCaseBg.Depth + 1, UIWidget.Pivot.Center);
            // Closing goes through CloseWin, which stops every countdown before the window is
            // removed.
            closeBtn.GetEventLis(true, false, true).onClick += CloseWin;


            //lefttopBtn
            RgSprite lBtn = RgCreator.CreateSprite(mCaseBg.tf, "internalNGUI/Atlas/Base/Base", "redBtn_bg", -495, -220, mCaseBg.Depth + 1, UIWidget.Pivot.Center);
            lBtn.SetStyle(UIBasicSprite.Type.Sliced);
            lBtn.SetWH(140, 57);
            RgLabel recordBtnLabel = RgCreator.CreateText(lBtn.tf, "我的记录", 0, 0, lBtn.Depth + 1, 24, UIWidget.Pivot.Center);
            recordBtnLabel.SetOutline((uint)0xAC4451FF, 1, 1);
            // The two record buttons send the same buyrecord request. They differ only in the s
            // value and the last argument (0 here, 1 below).
            lBtn.GetEventLis(true, false, true).onClick += delegate(GameObject _go) 
            {
                RgNetwork.SendHttp(UMain.mr, "buyrecord", "&fid=&s=2", 0);
            };

            //leftbottomBtn
            RgSprite lBtn2 = RgCreator.CreateSprite(mCaseBg.tf, "internalNGUI/Atlas/Base/Base", "btn_05", -495, -290, mCaseBg.Depth + 1, UIWidget.Pivot.Center);
            lBtn2.SetStyle(UIBasicSprite.Type.Sliced);
            lBtn2.SetWH(140, 57);
            RgLabel recordBtnLabel2 = RgCreator.CreateText(lBtn2.tf, "摊位记录", 0, 0, lBtn2.Depth + 1, 24, UIWidget.Pivot.Center);
            recordBtnLabel2.SetOutline((uint)0x1B71ABFF, 1, 1);
            lBtn2.GetEventLis(true, false, true).onClick += delegate(GameObject _go)
            {
                RgNetwork.SendHttp(UMain.mr, "buyrecord", "&fid=&s=1", 1);
            };

            //重叠遮罩
            mItemMask = UtilUI.CreateMask(mStallCont, new Vector3(0, -20, 0), new Vector4(0, 0, 850, 400), 6, UIDrawCall.Clipping.SoftClip);
            // The mask is 850 by 400, centred 20 units below the origin. The transparent sprite
            // below matches that size and position, and the mask's parent gets a horizontal scroll
            // view with momentum and spring.
            scrollView = mItemMask.parent.SetDragScrollView(UIScrollView.Movement.Horizontal, UIWidget.Pivot.Top, 5, true, UIScrollView.DragEffect.MomentumAndSpring);


            //透明背景
            RgSprite bg = RgCreator.CreateSprite(mStallCont, "internalNGUI/Atlas/Base/Base", "white_bg", 0, -20, 15, UIWidget.Pivot.Center);
            // A sprite with almost no alpha covers the whole mask area, and SetDrag forwards drags
            // on it to the scroll view, so the area scrolls even when a drag starts between slots.
            bg.SetWH(850, 400);
            bg.SetAlpha(0.01f);
            bg.SetDrag(scrollView);

            //call back
            mCurCountDownTime = Dt.inst.dStall.pt;
            // Starts the shared countdown with no label; AddStallInfo later rebinds it to its
            // timer label. With 0 or less, no task starts and the popup offers a new advert.
            if (mCurCountDownTime > 0)
            {
                mCDTimeTask = UtilUI.NewCountDown(null, mCurCountDownTime, FinishedCall, UpdateCall);
            }
            // Must run after scrollView and mCaseBg are assigned, because every StallItem
            // constructor reads both through UMain.mr.uWinStall.
            AddItem();
		}

        /// <summary>
        /// Draws the trade-record overlay from Dt.inst.dBuyRecord.ts, giving each record a
        /// bracketed t line and a purchase line below it. isMine picks the wording: false puts
        /// fname first, true places fname inside the purchase text.
        /// </summary>
        public void ShowRecord(bool isMine)
        { 
            //background
            mRecordCont = UtilG.Destory(mRecordCont);
            // Child of mStallCont with panel depth 10: above the stall panel (5) and below the
            // AddStallInfo panel (26). It is destroyed first, so repeated calls replace it.
            mRecordCont = RgCreator.CreateContainer(mStallCont, "mRecordCont", 0, 0,20);
            mRecordCont.SetPanel().depth = 10;

            // Vertical counterpart of the slot mask, 800 by 360 and offset 15 down, so long record
            // lists scroll up and down.
            mRecordMask = UtilUI.CreateMask(mRecordCont, new Vector3(0, 0, 0), new Vector4(0, -15, 800, 360), 12, UIDrawCall.Clipping.SoftClip);
            recordScrollView = mRecordMask.parent.SetDragScrollView(UIScrollView.Movement.Vertical, UIWidget.Pivot.Top, 5, true, UIScrollView.DragEffect.MomentumAndSpring);

            // Clicking the cover outside the record box closes the overlay, just as the close
            // button below does.
            RgSprite maskColor = UtilUI.CreateCoverLayer(mRecordCont, (uint)0xFF, 0.5f);
            maskColor.GetEventLis(false, false, true).onClick += delegate(GameObject _go)
            {
                CloseRecord();
            };

            RgTexture mRecordBg = RgCreator.CreateTexture(mRecordCont, "externalNGUI/Textures/tc5", "tc5", 10, 15, 0, UIWidget.Pivot.Center, false);
            RgLabel mRecordLabel = RgCreator.CreateText(mRecordBg.tf, "交易记录", -12,203,mRecordBg.Depth+1,30, UIWidget.Pivot.Center);
            mRecordLabel.SetColor((uint)0x017AD3FF);
            RgSprite mRecordCloseBtn = RgCreator.CreateSprite(mRecordBg.tf, "internalNGUI/Atlas/Base4/Base4", "maintip_close", 305, 204, mRecordBg.Depth + 1, UIWidget.Pivot.Center);
            mRecordCloseBtn.GetEventLis(true, false, true).onClick += delegate(GameObject _go)
            {
                CloseRecord();
            };

            // Background inside the record area that forwards drags to the vertical scroll view.
            RgTexture gundongBg = RgCreator.CreateTexture(mRecordCont, "externalNGUI/Textures/ggd", "ggd", 0, -15,1, UIWidget.Pivot.Center, false);
            gundongBg.SetDrag(recordScrollView);

            // Rows are 45 units apart starting at y = 150, so record 0 sits at 150 and record 3 at
            // 15.
            for (int i = 0; i < Dt.inst.dBuyRecord.ts.Count; i++)
            {
                RgLabel m = RgCreator.CreateText(mRecordMask, "[" + Dt.inst.dBuyRecord.ts[i].t + "]", -300, 150 - i * 45, 1,19,UIWidget.Pivot.Left,true);
                m.SetColor((uint)0x007AD0FF);
                m.SetOutline(Color.white, 1, 1);

                // The purchase line is a chain in which each label or icon is parented to the
                // previous one and offset by its width. The text, the amount m, the silver icon
                // and secondStr therefore flow left to right whatever their lengths.
                string firstStr = string.Empty;
                string secondStr = string.Empty;
                // Item name comes from the iid table entry, formatted through MultiLanguage.
                obdelin.CONFIG_ITEM _data = TableMgr.inst.GetItemData(Dt.inst.dBuyRecord.ts[i].iid);
                if (!isMine)
                {
                    firstStr = Dt.inst.dBuyRecord.ts[i].fname + "花费了";
                    secondStr = "购买了" + MultiLanguage.inst.Format(_data.name) + "×" + Dt.inst.dBuyRecord.ts[i].inum;
                }
                else
                {
                    firstStr = "花费了";
                    secondStr = "在" + Dt.inst.dBuyRecord.ts[i].fname + "家购买了" + MultiLanguage.inst.Format(_data.name) + "×" + Dt.inst.dBuyRecord.ts[i].inum;
                }
                RgLabel n = RgCreator.CreateText(m.tf, firstStr, 0, -20, m.Depth, 19, UIWidget.Pivot.Left);
                n.SetColor((uint)0xCB3234FF);
                n.SetOutline(Color.white, 1, 1);

                // Offset by n.Width so the amount starts exactly where firstStr ends.
                RgLabel o = RgCreator.CreateText(n.tf, Dt.inst.dBuyRecord.ts[i].m.ToString(), n.Width, 0, n.Depth, 19, UIWidget.Pivot.Left);
                o.SetColor((uint)0xCB3234FF);
                o.SetOutline(Color.white, 1, 1);

                RgSprite cost = RgCreator.CreateSprite(o.tf, "externalNGUI/Atlas/Item/Item", "silver", o.Width, 0, o.Depth, UIWidget.Pivot.Left);
                cost.SetWHScale(0.5f);

                RgLabel p = RgCreator.CreateText(cost.tf, secondStr, cost.Width, 0, cost.Depth, 19, UIWidget.Pivot.Left);
                p.SetColor((uint)0xCB3234FF);
                p.SetOutline(Color.white, 1, 1);

                // A p of 1 appends the hx3 marker and a p of -1 appends hx4 after the text; any
                // other value adds no marker.
                if (Dt.inst.dBuyRecord.ts[i].p == 1)
                {
                    RgSprite q = RgCreator.CreateSprite(p.tf, "internalNGUI/Atlas/Base4/Base4", "hx3", p.Width, 0, p.Depth, UIWidget.Pivot.Left);
                    q.SetWHScale(0.15f);
                }
                if (Dt.inst.dBuyRecord.ts[i].p == -1)
                {
                    RgSprite q = RgCreator.CreateSprite(p.tf, "internalNGUI/Atlas/Base4/Base4", "hx4", p.Width, 0, p.Depth, UIWidget.Pivot.Left);
                    q.SetWHScale(0.15f);
                }
            }

            UMain.mr.newBoard.CantInputForUI();
        }

        /// <summary>
        /// Removes only the record overlay; the stall frame and its slots stay in place.
        /// </summary>
        void CloseRecord()
        {
            mRecordCont = UtilG.Destory(mRecordCont);
            UMain.mr.newBoard.CantInputForUI();
        }

        //添加摊位格子
        void AddItem()
        {
            // Rebuilds every slot from Dt.inst.dStall.ts. Old slot countdown tasks are stopped
            // before their containers are destroyed, because DestoryItem itself does not stop
            // them.
            foreach (StallItem i in mStallItemList)
            {
                if (i.itemTimeTask != null)
                {
                    TaskManager.inst.StopTask(i.itemTimeTask);
                    i.itemTimeTask = null;
                }
                i.DestoryItem();
            }
            mStallItemList.Clear();


            // lineNum is the column count: the entry count divided by 2, rounded up. Slots fill
            // the top row first and never need more than two rows. With 5 entries lineNum = 3, so
            // slot 4 sits at x = -324 + 1 * 162 = -162 and y = 85 - 1 * 205 = -120.
            int lineNum;
            if (Dt.inst.dStall.ts.Count % 2 == 0)
            {
                lineNum = Dt.inst.dStall.ts.Count / 2;
            }
            else 
            {
                lineNum = Dt.inst.dStall.ts.Count / 2 + 1;
            }

            for (int i = 0; i < Dt.inst.dStall.ts.Count; i++)
            {
                StallItem mStallItem = new StallItem(mItemMask.tf, i, -324 + (i % lineNum) * 162, 85 - (i / lineNum) * 205);
                mStallItemList.Add(mStallItem);
            }

            if (mFriItem != null)
            {
                mFriItem.DestoryItem();
                mFriItem = null;
            }
            if (mGemItem != null)
            {
                mGemItem.DestoryItem();
                mGemItem = null;
            }

            // The friend slot goes one column (162) right of the last top-row slot, and the gem
            // slot one column right of the last slot. With 5 entries, slot 2 is at x 0, so
            // mFriItem lands at (162, 85); slot 4 is at -162, so mGemItem lands at (0, -120). This
            // relies on ts having at least one entry.
            mFriItem = new StallItem(false, mItemMask.tf, mStallItemList[lineNum - 1].itemCont.X + 162, 85);
            mGemItem = new StallItem(true, mItemMask.tf, mStallItemList[mStallItemList.Count - 1].itemCont.X + 162, -120);
        }

        /// <summary>
        /// Stops every slot countdown and the shared countdown after base.Dispose. The slot objects
        /// live under mStallCont, which CloseWin destroys right after.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            foreach (StallItem i in mStallItemList)
            {
                if (i.itemTimeTask != null)
                {
                    TaskManager.inst.StopTask(i.itemTimeTask);
                    i.itemTimeTask = null;
                }
            }
            mStallItemList.Clear();

            if (mCDTimeTask != null)
            {
                TaskManager.inst.StopTask(mCDTimeTask);
                mCDTimeTask = null;
            }
        }

		/// <summary>
		/// Stops tasks first, then closes the window, destroys the frame with all slots under it,
		/// and tells the main object to drop this window. The friend-locked slot calls this before
		/// it requests the friend list.
		/// </summary>
		public override void CloseWin(GameObject _go = null)
		{
            Dispose();
			base.CloseWin(_go);
            mStallCont = UtilG.Destory(mStallCont);
            mRt.RemoveWinStall();
		}

        /// <summary>
        /// Closes the goods list window if one is open, then rebuilds the slots from the current
        /// stall data.
        /// </summary>
        public void UpdateStall()
        {
            if (mRt.uWinListGoods != null)
            {
                mRt.uWinListGoods.CloseWin();
            }
            AddItem();
        }


        /// <summary>
        /// Animates collecting the sold slot at mCurIndex over 1.5 s. The price label and icon move
        /// to (0, 190), while the buyer head spins 720 degrees and shrinks to 0.1. Reparenting them
        /// to mCaseBg first makes that target relative to the case background rather than to the
        /// slot.
        /// </summary>
        public void GetMoneyStall()
        {
            mStallItemList[mCurIndex].costNum.go.transform.parent = mCaseBg.tf;
            mStallItemList[mCurIndex].costIcon.go.transform.parent = mCaseBg.tf;

            mStallItemList[mCurIndex].costNum.SetTweenTowardPos(0, 190, 1.5f, UITweener.Style.Once, UITweener.Method.EaseOut);
            TweenPosition tweenPosition = mStallItemList[mCurIndex].costIcon.SetTweenTowardPos(0, 190, 1.5f, UITweener.Style.Once, UITweener.Method.EaseOut);
            mStallItemList[mCurIndex].itemHeadBg.SetTweenTowardRot(0, 0, 720, 1.5f, UITweener.Style.Once);
            mStallItemList[mCurIndex].itemHeadBg.SetTweenTowardScale(0.1f, 1.5f, UITweener.Style.Once, UITweener.Method.EaseOut);

            // Only the icon tween's finish is hooked, since all four tweens last 1.5 s. The
            // handler runs once: it destroys the moved objects, re-enables collecting and rebuilds
            // every slot, reading mCurIndex at the moment it fires.
            EventDelegate.Add(tweenPosition.onFinished, delegate()
            {
                mStallItemList[mCurIndex].costNum = UtilG.Destory(mStallItemList[mCurIndex].costNum);
                mStallItemList[mCurIndex].costIcon = UtilG.Destory(mStallItemList[mCurIndex].costIcon);
                // Lifts the block that AddPopWin set before sending the collect request.
                mStallItemList[mCurIndex].mCanGetClick = true;
                AddItem();
            }, true);
        }

        //摊位广告
        public void UpdateAd()
        {
            // Closes the AddStallInfo popup if it is open, then rebuilds the slots.
            if (mStallInfoCont != null)
            {
                mStallInfoCont = UtilG.Destory(mStallInfoCont);
            }
            UMain.mr.newBoard.CantInputForUI();

            AddItem();
        }

        /// <summary>
        /// Builds the popup for on-sale slot idx at panel depth 26. It copies the icon, count and
        /// price from the slot, then shows either the running advert timer with a speed-up button
        /// or the ready message, followed by create-advert, delist and close buttons. The button
        /// closures capture idx, so their requests use the itemBid of the slot that opened the
        /// popup.
        /// </summary>
        void AddStallInfo(int idx)
        {
            //background
            mStallInfoCont = UtilG.Destory(mStallInfoCont);
            mStallInfoCont = RgCreator.CreateContainer(this, "mStallInfoCont", 0, 0);
            mStallInfoCont.SetPanel().depth = 26;
            UtilUI.CreateCoverLayer(mStallInfoCont, (uint)0xFF, 0.5f);

            RgTexture mAdBg = RgCreator.CreateTexture(mStallInfoCont, "externalNGUI/Textures/jxl_girlbg", "jxl_girlbg", 0, 0, 10, UIWidget.Pivot.Center, false);
            mAdBg.SetWH(680,404);
            RgSprite rsZi = RgCreator.CreateSprite(mAdBg.tf, "internalNGUI/Atlas/Base4/Base4", "binfo_12", 0, 165, mAdBg.Depth + 1, UIWidget.Pivot.Center);
            RgLabel ggzi = RgCreator.CreateText(rsZi.tf, "修改在售商品", 0, 0,rsZi.Depth+1,28, UIWidget.Pivot.Center);
            ggzi.SetColor((uint)0x15718AFF);

            tBg2 = RgCreator.CreateTexture(mAdBg.tf, "externalNGUI/Textures/stall_02", "stall_02", -10, 2, mAdBg.Depth + 1, UIWidget.Pivot.Center, false);

            // The atlas path is the Item atlas name with the item's iconteam appended; the sprite
            // name is its icon.
            RgSprite itemIcon = RgCreator.CreateSprite(tBg2.tf, "externalNGUI/Atlas/Item/Item" + mStallItemList[idx].itemData.iconteam, mStallItemList[idx].itemData.icon, -200, 20, tBg2.Depth + 1, UIWidget.Pivot.Center);
            RgLabel sellNum = RgCreator.CreateText(tBg2.tf, mStallItemList[idx].itemNumInt + "x",-270, 55, tBg2.Depth + 2, 22, UIWidget.Pivot.Center);
            sellNum.SetColor((uint)0x7A3613FF);

            RgSprite itemCostBg = RgCreator.CreateSprite(tBg2.tf, "internalNGUI/Atlas/Base4/Base4", "order_09", -207, -74, tBg2.Depth + 1, UIWidget.Pivot.Center);
            itemCostBg.SetStyle(UIBasicSprite.Type.Sliced);
            itemCostBg.SetWH(140, 30);
            RgSprite itemCost = RgCreator.CreateSprite(itemCostBg.tf, "internalNGUI/Atlas/Base/Base", "gold", 40, 0, itemCostBg.Depth + 1, UIWidget.Pivot.Center);
            itemCost.SetScale(0.7f);
            // Price text is copied from the slot's costNum label, so it matches what the grid
            // shows.
            RgLabel itemCostNum = RgCreator.CreateText(itemCostBg.tf, mStallItemList[idx].costNum.Text,-20, -1,itemCostBg.Depth+1,25, UIWidget.Pivot.Center);

            // Timer branch, used while the shared countdown still runs.
            if (mCurCountDownTime > 0)
            {
                tAdBg = RgCreator.CreateSprite(tBg2.tf, "internalNGUI/Atlas/Base3/Base3", "order_14", 80, 50, tBg2.Depth + 1, UIWidget.Pivot.Center);
                tAdBg.SetStyle(UIBasicSprite.Type.Sliced);
                tAdBg.SetWH(300, 45);
                RgSprite mSp3bg = RgCreator.CreateSprite(tAdBg.tf, "internalNGUI/Atlas/Base3/Base3", "order_15", 130, 0, tAdBg.Depth + 1, UIWidget.Pivot.Center);
                RgSprite mSp3bg2 = RgCreator.CreateSprite(mSp3bg.tf, "internalNGUI/Atlas/Base3/Base3", "order_17", 0, 0, mSp3bg.Depth + 1, UIWidget.Pivot.Center);
                RgLabel mAdPromoteBtnLabel = RgCreator.CreateText(tAdBg.tf, "免费广告", -128, 0, tAdBg.Depth + 1, 24, UIWidget.Pivot.Left);

                tTimeBg = RgCreator.CreateSprite(tBg2.tf, "internalNGUI/Atlas/Base3/Base3", "order_14", 80, -50, tBg2.Depth + 1, UIWidget.Pivot.Center);
                tTimeBg.SetStyle(UIBasicSprite.Type.Sliced);
                tTimeBg.SetWH(300, 45);
                RgSprite mSp3bgReNew = RgCreator.CreateSprite(tTimeBg.tf, "internalNGUI/Atlas/Base3/Base3", "order_15", 130, 0, tTimeBg.Depth + 1, UIWidget.Pivot.Center);
                mSp3bgReNew.GetEventLis(true, false, true).onClick += delegate(GameObject a)
                {
                    // Speed-up needs at least 1 in Dt.inst.dCub.g. Even then, the g2 request goes
                    // out only after the confirm dialog, which is parented to mStallCont.
                    if (Dt.inst.dCub.g >= 1)
                    {
                        UWinTool.ConfirmWinNew(UMain.mr.uWinStall.mStallCont, "加速", "是否花费1水晶加速一个免费的广告", delegate
                        {
                            RgNetwork.SendHttp(UMain.mr, "action", "&key=g2", 2);
                        }, false, "确定", null, "0", "取消", 5);
                    }
                    else
                    {
                        UWinTool.ShowTextPrompt(mRt, "水晶不足");
                    }
                };

                // The initial text shows the remaining seconds truncated to an int.
                mTimeLabel = RgCreator.CreateText(tTimeBg.tf, UtilUI.TimeShow((int)mCurCountDownTime), -128, 0, tTimeBg.Depth + 1, 24, UIWidget.Pivot.Left);

                RgLabel mSp3bgReNewLab = RgCreator.CreateText(mSp3bgReNew.tf, "1", -20, 0, mSp3bgReNew.Depth + 1, 25, UIWidget.Pivot.Center);
                mSp3bgReNewLab.SetOutline((uint)0x4D4D4DFF, 1, 1);
                RgSprite mSp3btnLabelIcon = RgCreator.CreateSprite(mSp3bgReNew.tf, "internalNGUI/Atlas/Base/Base", "icon_gem", 18, 0, mSp3bgReNew.Depth + 1, UIWidget.Pivot.Center);
                mSp3btnLabelIcon.SetScale(0.7f);

                // Stops the label-less task started by AddStatic before starting one bound to
                // mTimeLabel, so a single task drives UpdateCall and FinishedCall.
                TaskManager.inst.StopTask(mCDTimeTask);
                mCDTimeTask = null;

                mCDTimeTask = UtilUI.NewCountDown(mTimeLabel, mCurCountDownTime, FinishedCall, UpdateCall);
            }
            else
            {
                // With no time left, the popup shows the three-hour advert message instead.
                // FinishedCall builds the same row when the timer ends while the popup is open.
                tMsgBg = RgCreator.CreateSprite(tBg2.tf, "internalNGUI/Atlas/Base3/Base3", "order_14", 110, 0, tBg2.Depth + 1, UIWidget.Pivot.Center);
                tMsgBg.SetStyle(UIBasicSprite.Type.Sliced);
                tMsgBg.SetWH(300, 45);
                RgLabel mAdPromoteBtnLabel = RgCreator.CreateText(tMsgBg.tf, "发布三小时广告", 0, 0,tMsgBg.Depth+1, 25, UIWidget.Pivot.Center);
                mAdPromoteBtnLabel.SetColor((uint)0x7A3613FF);
            }

            tMakeAdBtn = RgCreator.CreateSprite(mAdBg.tf, "internalNGUI/Atlas/Base/Base", "redBtn_bg", -120, -152, mAdBg.Depth + 1, UIWidget.Pivot.Center);
            tMakeAdBtn.SetStyle(UIBasicSprite.Type.Sliced);
            tMakeAdBtn.SetWH(160,58);
            RgLabel createAdLabel = RgCreator.CreateText(tMakeAdBtn.tf, "创建广告", 0, 0, tMakeAdBtn.Depth + 1, 25, UIWidget.Pivot.Center);

            // Greyed while the countdown runs; FinishedCall turns it white again.
            if (mCurCountDownTime > 0)
            {
                tMakeAdBtn.SetColor(Color.grey);
            }

            tMakeAdBtn.GetEventLis(true, false, true).onClick += delegate(GameObject a)
            {
                UnityEngine.Debug.Log("创建广告!!!");
                // Sends only when mCurCountDownTime is exactly 0, the value FinishedCall sets. The
                // grey colour by itself does not block clicks.
                if (mCurCountDownTime == 0)
                {
                    RgNetwork.SendHttp(UMain.mr, "action", "&key=g5&a=" + mStallItemList[idx].itemBid);
                }
            };

            RgSprite sellConfirmBtn = RgCreator.CreateSprite(mAdBg.tf, "internalNGUI/Atlas/Base/Base", "blueBtn_bg", 120, -152, mAdBg.Depth + 1, UIWidget.Pivot.Center);
            sellConfirmBtn.SetStyle(UIBasicSprite.Type.Sliced);
            sellConfirmBtn.SetWH(160,58);
            RgSprite sellCostIcon = RgCreator.CreateSprite(sellConfirmBtn.tf, "internalNGUI/Atlas/Base3/Base3", "order_16",-40, 0, sellConfirmBtn.Depth + 1, UIWidget.Pivot.Center);
            RgLabel sellCostNum = RgCreator.CreateText(sellConfirmBtn.tf, "1", 5, 0,sellConfirmBtn.Depth+1,25, UIWidget.Pivot.Center);
            sellCostNum.SetOutline((uint)0x4D4D4DFF, 1, 1);
            RgSprite sellCostIcon2 = RgCreator.CreateSprite(sellConfirmBtn.tf, "internalNGUI/Atlas/Base/Base", "icon_gem", 50, 0,sellConfirmBtn.Depth+1, UIWidget.Pivot.Center);
            sellCostIcon2.SetScale(0.7f);
            // Asks the user to confirm the 1-crystal charge before sending g4 with the slot's
            // itemBid.
            sellConfirmBtn.GetEventLis(true, false, true).onClick += delegate(GameObject a)
            {
                UnityEngine.Debug.Log("下架!!!");
                UWinTool.ConfirmWinNew(UMain.mr.uWinStall.mStallCont, "下架", "是否花费1水晶下架一个商品？", delegate
                {
                    RgNetwork.SendHttp(UMain.mr, "action", "&key=g4&a=" + mStallItemList[idx].itemBid);
                },false, "确定", null, "0", "取消", 5);  
            };

            RgSprite colseBtn = RgCreator.CreateSprite(mAdBg.tf, "internalNGUI/Atlas/Base4/Base4", "maintip_close",302, 163, mAdBg.Depth + 1, UIWidget.Pivot.Center);
            // Closing only removes the popup; the shared countdown keeps running.
            colseBtn.GetEventLis(true, false, true).onClick += delegate(GameObject a)
            {
                mStallInfoCont = UtilG.Destory(mStallInfoCont);
                UMain.mr.newBoard.CantInputForUI();
            };
        }

        /// <summary>
        /// Per-tick callback for the shared countdown. It subtracts the frame time while the value
        /// is positive, so the value can dip slightly below zero (0.01 - 0.02 = -0.01) until
        /// FinishedCall sets it to 0.
        /// </summary>
        public void UpdateCall()
        {
            if (mCurCountDownTime > 0)
            {
                mCurCountDownTime -= Time.deltaTime;
            }
        }

        /// <summary>
        /// Ends the advert countdown. It zeroes the time, whitens the create-advert button, removes
        /// the timer rows and, if the popup is still open, adds the ready-message row.
        /// </summary>
        public void FinishedCall()
        {
            if (isMid)
            {
                if (mCDTimeTask != null)
                {
                    TaskManager.inst.StopTask(mCDTimeTask);
                    mCDTimeTask = null;
                    isMid = false;
                }
            }
            mCurCountDownTime = 0;
            if (tMakeAdBtn != null)
            {
                tMakeAdBtn.SetColor(Color.white);
            }

            if (tAdBg != null)
            {
                tAdBg = UtilG.Destory(tAdBg);
            }
            if (tTimeBg != null)
            {
                tTimeBg = UtilG.Destory(tTimeBg);
            }

            // tBg2 keeps its reference after the popup is destroyed. The tf check fails for a
            // destroyed object, so the row is added only while the popup exists.
            if (tBg2 != null && tBg2.tf!=null)
            {
                tMsgBg = RgCreator.CreateSprite(tBg2.tf, "internalNGUI/Atlas/Base3/Base3", "order_14", 110, 0, tBg2.Depth + 1, UIWidget.Pivot.Center);
                tMsgBg.SetStyle(UIBasicSprite.Type.Sliced);
                tMsgBg.SetWH(300, 45);
                RgLabel mAdPromoteBtnLabel = RgCreator.CreateText(tMsgBg.tf, "发布三小时广告", 0, 0, tMsgBg.Depth + 1, 25, UIWidget.Pivot.Center);
                mAdPromoteBtnLabel.SetColor((uint)0x7A3613FF);
            }
        }

        /// <summary>
        /// One slot in the stall grid. The first constructor builds a locked slot (friend or
        /// crystal unlock); the second builds a slot from Dt.inst.dStall.ts[idx] and picks its
        /// state and content from f. Both constructors register drags with the window's scroll
        /// view.
        /// </summary>
        public class StallItem
        {
            public RgContainer itemCont;
            public int itemIndex;

            /// <summary>
            /// Entry id, set only for non-free slots; the advert, delist and collect requests send
            /// it.
            /// </summary>
            public int itemBid;
            public int itemB;

            public RgSprite itemBg;
            public RgSprite itemIcon;
            public RgLabel itemNum;
            public int itemNumInt = 0;
            public RgLabel costNum;
            public RgSprite costIcon;
            public RgSprite itemPaper;
            /// <summary>
            /// Table entry found from field 0 of itemStr; it supplies the icon atlas suffix and the
            /// sprite name.
            /// </summary>
            public obdelin.CONFIG_ITEM itemData;

            /// <summary>
            /// Comma-separated entry text. Field 0 is the item id looked up in the table, field 1
            /// is the count shown with an x, and field 2 is the price text.
            /// </summary>
            public string itemStr;
            /// <summary>
            /// Comma-separated; field 1 is used as the sprite name of the buyer's round head.
            /// </summary>
            public string friStr;

            /// <summary>
            /// Seconds on this slot's own advert countdown, taken from the entry's g.
            /// </summary>
            public float itemAdTime = 0;
            public RgLabel freeLabel;

            public UIEventListener itemClick;
            public RgSprite itemHeadBg;

            public ITask itemTimeTask;
            public StallItemState itemState;
            /// <summary>
            /// Cleared by AddPopWin before a collect request, so repeat taps send nothing. It is
            /// set again when GetMoneyStall's animation ends, and every slot rebuilt by AddItem
            /// starts with it set.
            /// </summary>
            public bool mCanGetClick = true;

            /// <summary>
            /// x and y come from AddItem. isGem chooses between the friend text, which shows how
            /// many friends (fm) are still needed, and the fixed 5-crystal text.
            /// </summary>
            public StallItem(bool isGem, Transform mTf, float x, float y)
            {
                itemCont = RgCreator.CreateContainer(mTf, "itemCont", x, y, 5);
                itemBg = RgCreator.CreateSprite(itemCont, "internalNGUI/Atlas/Base4/Base4", "stall_03", 0, 0, UMain.mr.uWinStall.mCaseBg.Depth + 2, UIWidget.Pivot.Center);
                RgSprite mStallItem_bom = RgCreator.CreateSprite(itemBg.tf, "internalNGUI/Atlas/Base4/Base4", "maintip_btn", 0, -45, itemBg.Depth + 1, UIWidget.Pivot.Center);
                mStallItem_bom.SetScale(0.9f);

                if (!isGem)
                {
                    RgSprite mStallItem_TJ = RgCreator.CreateSprite(mStallItem_bom.tf, "internalNGUI/Atlas/Base4/Base4", "stall_05", 0, 0, mStallItem_bom.Depth + 1, UIWidget.Pivot.Center);
                    RgLabel mStallItem_tjLab = RgCreator.CreateText(itemBg.tf, "再添加" + Dt.inst.dStall.fm + "名好友可以解锁", 0, 30, itemBg.Depth + 1, 20, UIWidget.Pivot.Center);
                    mStallItem_tjLab.SetOutline((uint)0x4D4D4DFF, 1, 1);
                    mStallItem_tjLab.SetMaxWidth(120);
                    mStallItem_tjLab.SpacingY = 5;
                }
                else
                {
                    RgSprite mStallItem_icon = RgCreator.CreateSprite(mStallItem_bom.tf, "internalNGUI/Atlas/Base/Base", "icon_gem", 25, 0, mStallItem_bom.Depth + 1, UIWidget.Pivot.Center);
                    RgLabel mStallItem_gemNum = RgCreator.CreateText(mStallItem_bom.tf, "5", -30, 0,mStallItem_bom.Depth+1,28, UIWidget.Pivot.Center);
                    mStallItem_gemNum.SetOutline((uint)0x4D4D4DFF, 1, 1);

                    RgLabel mStallItem_shLab = RgCreator.CreateText(itemBg.tf, "还需要5个水晶解锁", 0, 30, itemBg.Depth + 1, 20, UIWidget.Pivot.Center);
                    mStallItem_shLab.SetOutline((uint)0x4D4D4DFF, 1, 1);
                    mStallItem_shLab.SetMaxWidth(120);
                    mStallItem_shLab.SpacingY = 5;
                }

                mStallItem_bom.GetEventLis(true, false, true).onClick += delegate(GameObject a)
                {
                    // The friend slot closes the whole stall window before requesting the friend
                    // list. The crystal slot offers the confirm dialog only while
                    // Dt.inst.dStall.gn is above 5; at 5 or below it shows the limit prompt.
                    if (!isGem)
                    {
                        UnityEngine.Debug.Log("添加好友解锁");
                        UMain.mr.uWinStall.CloseWin();
                        RgNetwork.SendHttp(UMain.mr, "friendlist");
                    }
                    else
                    {
                        UnityEngine.Debug.Log("水晶解锁");
                        if (Dt.inst.dStall.gn > 5)
                        {
                            UWinTool.ConfirmWinNew(UMain.mr.uWinStall.mStallCont, "解锁", "是否花费5水晶解锁一个栏位？", delegate
                            {
                                RgNetwork.SendHttp(UMain.mr, "action", "&key=g1");
                            }, false, "确定", null, "0", "取消", 5);
                        }
                        else
                        {
                            UWinTool.ShowTextPrompt(UMain.mr, "水晶解锁栏位已达上限");
                        }
                    }
                };

                itemBg.SetDrag(UMain.mr.uWinStall.scrollView);

            }

            /// <summary>
            /// idx indexes both Dt.inst.dStall.ts and the window's slot list, and it becomes the
            /// click parameter below.
            /// </summary>
            public StallItem(Transform mTf, int idx, float x, float y)
            {
                itemIndex = idx;
                itemCont = RgCreator.CreateContainer(mTf, "itemCont", x, y, 5);
                itemBg = RgCreator.CreateSprite(itemCont, "internalNGUI/Atlas/Base4/Base4", "stall_01", 0, 0, UMain.mr.uWinStall.mCaseBg.Depth + 2, UIWidget.Pivot.Center);

                if (Dt.inst.dStall.ts[idx].f != 0)
                {
                    itemBid = Dt.inst.dStall.ts[idx].id;
                }
                itemB = Dt.inst.dStall.ts[idx].b;

                // f selects the state: 0 free, 1 on sale, 2 sold. Any other value draws nothing
                // and leaves itemState at OnLine.
                if (Dt.inst.dStall.ts[idx].f == 0)
                {
                    itemState = StallItemState.Free;
                    #region 没有购买
                    freeLabel = RgCreator.CreateText(itemBg.tf, "空闲", 0, 0,itemBg.Depth+1,30, UIWidget.Pivot.Center);
                    freeLabel.SpacingX = 10;
                    freeLabel.SetColor((uint)0x7A3613FF);
                    #endregion
                }
                else if (Dt.inst.dStall.ts[idx].f == 1)
                {
                    itemState = StallItemState.OnLine;
                    #region 正在出售
                    itemStr = Dt.inst.dStall.ts[idx].item;
                    itemData = TableMgr.inst.GetItemData(int.Parse(itemStr.Split(',')[0]));
                    itemIcon = RgCreator.CreateSprite(itemBg.tf, "externalNGUI/Atlas/Item/Item" + itemData.iconteam, itemData.icon, 0, 10,itemBg.Depth+1, UIWidget.Pivot.Center);

                    // Field 1 is parsed as the count; like the id parse above, int.Parse throws if
                    // the field is not a number.
                    itemNumInt = int.Parse(Dt.inst.dStall.ts[idx].item.Split(',')[1]);
                    itemNum = RgCreator.CreateText(itemBg.tf, "x" + itemNumInt, 58, 70,itemBg.Depth+1,20, UIWidget.Pivot.TopRight);
                    itemNum.SetColor((uint)0x7A3613FF);

                    costNum = RgCreator.CreateText(itemBg.tf, itemStr.Split(',')[2], 0, -65,itemBg.Depth+1,20, UIWidget.Pivot.Center);
                    costNum.SetOutline((uint)0x4D4D4DFF, 1, 1);

                    costIcon = RgCreator.CreateSprite(itemBg.tf, "internalNGUI/Atlas/Base/Base", "gold", 50, -65,itemBg.Depth+1, UIWidget.Pivot.Center);
                    costIcon.SetScale(0.6f);

                    itemAdTime = Dt.inst.dStall.ts[idx].g;

                    // With advert time left, a paper icon appears and the price shifts left as it
                    // widens. A width of 85 gives X -5; a width of 95 first gets -5 and then -10.
                    // Without advert time, the price sits at -15.
                    if (itemAdTime > 0)
                    {
                        if (costNum.Width > 80)
                        {
                            costNum.X = -5;
                        }

                        if (costNum.Width > 90)
                        {
                            costNum.X = -10;
                        }

                        itemPaper = RgCreator.CreateSprite(itemBg.tf, "internalNGUI/Atlas/Base3/Base3", "order_17", -50, -60,itemBg.Depth+1, UIWidget.Pivot.Center);
                        itemPaper.SetScale(0.5f);
                        // Per-slot countdown with no label; when it ends, ItemFinishedCall
                        // restyles the price.
                        itemTimeTask = UtilUI.NewCountDown(null, itemAdTime, ItemFinishedCall, ItemUpdateCall);
                    }
                    else
                    {
                        costNum.X = -15;
                        if (itemPaper != null)
                        {
                            itemPaper = UtilG.Destory(itemPaper);
                        }
                    }
                    #endregion 
                }
                else if (Dt.inst.dStall.ts[idx].f == 2)
                {
                    itemState = StallItemState.Finish;
                    #region 出售成功
                    itemStr = Dt.inst.dStall.ts[idx].item;
                    itemData = TableMgr.inst.GetItemData(int.Parse(itemStr.Split(',')[0]));

                    // Sold slot: shows the buyer head. itemHeadBg is what GetMoneyStall later
                    // spins and shrinks.
                    friStr = Dt.inst.dStall.ts[idx].fri;
                    itemHeadBg = RgCreator.CreateSprite(itemBg.tf, "internalNGUI/Atlas/Base4/Base4", "head_02", 0, 10,itemBg.Depth+1, UIWidget.Pivot.Center);
                    RgSprite itemHead = RgCreator.CreateSprite(itemHeadBg.tf, "externalNGUI/Atlas/RoundHead/RoundHead", friStr.Split(',')[1], 0, 0,itemHeadBg.Depth+1, UIWidget.Pivot.Center);

                    costNum = RgCreator.CreateText(itemBg.tf, itemStr.Split(',')[2], -15, -65,itemBg.Depth+1,20, UIWidget.Pivot.Center);
                    costNum.SetOutline((uint)0x4D4D4DFF, 1, 1);

                    costIcon = RgCreator.CreateSprite(itemBg.tf, "internalNGUI/Atlas/Base/Base", "gold", 50, -65,itemBg.Depth+1, UIWidget.Pivot.Center);
                    costIcon.SetScale(0.6f);
                    #endregion 
                }


                // The slot index travels as the listener's parameter. On click it is read back
                // into mCurIndex, which AddPopWin and AddStallInfo then use.
                itemClick = itemBg.GetEventLis(true, false, true);

                itemClick.parameter = itemIndex;
                itemClick.onClick += itemGo =>
                {
                    UMain.mr.uWinStall.mCurIndex = (int)RgView.GetListener(itemGo).parameter;
                    AddPopWin();
                };

                itemBg.SetDrag(UMain.mr.uWinStall.scrollView);

            }

            // 倒计时的更新方法
            public void ItemUpdateCall()
            {
                // Per-tick callback for this slot's countdown; subtracts the frame time while the
                // value is positive.
                if (itemAdTime > 0)
                {
                    itemAdTime -= Time.deltaTime;
                }
            }

            // 倒计时的结束方法
            public void ItemFinishedCall()
            {
                // Stops and clears the task and resets the advert time, but only when a task
                // exists. The price then returns to size 24 at X 0 and the paper icon is removed.
                if (itemTimeTask != null)
                {
                    TaskManager.inst.StopTask(itemTimeTask);
                    itemTimeTask = null;
                    itemAdTime = 0;
                }
                if (costNum != null)
                {
                    costNum.FontSize = 24;
                    costNum.X = 0;
                }
                if (itemPaper != null)
                {
                    itemPaper = UtilG.Destory(itemPaper);
                }
            }

            /// <summary>
            /// Destroys the slot's container with all its children. The caller must stop
            /// itemTimeTask first, as AddItem does.
            /// </summary>
            public void DestoryItem()
            {
                itemCont = UtilG.Destory(itemCont);
                UMain.mr.newBoard.CantInputForUI();
            }

            /// <summary>
            /// Acts on the slot at mCurIndex according to its state. On sale opens the popup, free
            /// sends the bag request, and sold sends the g7 collect request once.
            /// </summary>
            public void AddPopWin()
            {
                switch (itemState)
                {
                    case StallItemState.OnLine:
                        {
                            UMain.mr.uWinStall.AddStallInfo(UMain.mr.uWinStall.mCurIndex);
                        }
                        break;
                    case StallItemState.Free:
                        {
                            RgNetwork.SendHttp(UMain.mr, "bag", "&a=105", 5);
                        }
                        break;
                    case StallItemState.Finish:
                        {
                            // Guard against duplicate collect requests; GetMoneyStall or the next
                            // AddItem restores it.
                            if (UMain.mr.uWinStall.mStallItemList[UMain.mr.uWinStall.mCurIndex].mCanGetClick)
                            {
                                UMain.mr.uWinStall.mStallItemList[UMain.mr.uWinStall.mCurIndex].mCanGetClick = false;
                                RgNetwork.SendHttp(UMain.mr, "action", "&key=g7&a=" + UMain.mr.uWinStall.mStallItemList[UMain.mr.uWinStall.mCurIndex].itemBid);
                            }
                        }
                        break;
                }
            }
        }
        
	}

}
