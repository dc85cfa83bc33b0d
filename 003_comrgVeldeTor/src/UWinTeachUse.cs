/*
 * Drives a building's item-production window. Init reads the building's saved state (slot counts,
 * queued items, the "current/max" time string), then AddStatic builds the craftable-item row
 * (CanMakeItem) and the slot row (NowMakeItem), and RefreshTimeUI starts a countdown coroutine
 * with a paid speed-up button. Dragging a craftable icon into the slot area checks materials from
 * the tooltip built on press and either sends a production request or opens a shortfall purchase
 * panel. Slot unlocks, speed-ups and production all go out through RgNetwork.SendHttp, and
 * RefreshData rebuilds the slots and timer from the updated data. The mCantOut flag restricts
 * input during a lesson.
 */
using obdelin;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


namespace com.rg.VeldeTor
{
    public class UWinTeachUse : UWin
    {
        /// <summary>
        /// Main controller passed to Init; used as the receiver for the speed-up and timer-finished
        /// requests.
        /// </summary>
        UMain mRt;

        public RgContainer mWinCont;

        /// <summary>
        /// Parent of the craftable-item row, placed below the slot row (y -115 versus 90) on
        /// tBaseBg.
        /// </summary>
        public RgContainer mCanMakeCont;
        public RgContainer mNowMakeCont;

        /// <summary>
        /// One entry per ';'-separated goods entry, in order; the entry's index is its tid and sets
        /// its x position.
        /// </summary>
        public List<CanMakeItem> mCanMakeList = new List<CanMakeItem>();
        /// <summary>
        /// One entry per costlock entry; rebuilt wholesale by RefreshCurMake.
        /// </summary>
        public List<NowMakeItem> mNowMakeList = new List<NowMakeItem>();
        /// <summary>
        /// 未解锁的栏位
        /// </summary>
        public List<RgSprite> mLockSprites = new List<RgSprite>();
        /// <summary>
        /// 锁定的洗浴场女郎
        /// </summary>
        public List<RgContainer> mGirlsLockCont = new List<RgContainer>();

        public RgContainer mDescCont;

        public RgContainer mBuyCont;
        public RgContainer mLessonCont;
        public RgSprite tTime;
        public RgLabel mTime;
        public RgContainer mCostCont;

        /// <summary>
        /// Config of the building being used, looked up by mBid in the board's built-building
        /// dictionary.
        /// </summary>
        public CONFIG_BUILD mBuildData;
        public int mBid;

        /// <summary>
        /// maxMake is the number of unlocked slots (pn) and curMake the number of queued items
        /// (ps.Count); slots with index &gt;= maxMake are drawn locked.
        /// </summary>
        public int maxMake;
        public int curMake;

        public RgSprite tUpSpeedBtn;


        public RgTexture tBaseBg;
        public RgSprite tTimeBg;
        /// <summary>
        /// Handle of the running TimeRun coroutine; stopped before a new one starts and on Dispose
        /// so only one countdown runs.
        /// </summary>
        public ITask mTimeTask;
        public RgLabel tState;
        public RgSprite tSpdGold;
        public RgLabel tUpTxt;
        public RgContainer tipCont;

        /// <summary>
        /// Elapsed and total production time parsed from pt; mMaxTime 0 means nothing is in
        /// production, which hides the timer and speed-up button.
        /// </summary>
        public float mCurTime;
        public float mMaxTime;

        public CanMakeItem mCurMovingItem;

        /// <summary>
        /// Lesson mode flag set by CantOut: while true only the first craftable item can be dragged
        /// and slot unlocking is refused.
        /// </summary>
        public bool mCantOut;

        public RgLabel tUpCost;
        /// <summary>
        /// Crystal cost of speeding up, shown on the button and recomputed each TimeRun step from
        /// the remaining time.
        /// </summary>
        public int speedUpCost;

        /// <summary>
        /// Must run after uWinBuildFunction has its container and background, since AddStatic
        /// borrows both; mBuildData is set before AddStatic because the item and slot rows are
        /// parsed from it.
        /// </summary>
        public override void Init(UMain _uMain)
        {
            base.Init(_uMain);
            mRt = _uMain;

            maxMake = Dt.inst.dBdata.pn;
            curMake = Dt.inst.dBdata.ps.Count;

            mBid = Dt.inst.dBdata.bid;
            mBuildData = _uMain.newBoard.mDicHadBuild[mBid].mData;

            //当前生产时间
            if (!string.IsNullOrEmpty(Dt.inst.dBdata.pt))
            {
                // pt holds "current/max", e.g. "30/120" gives mCurTime 30 and mMaxTime 120; an
                // empty pt leaves both at their defaults.
                mCurTime = UtilG.ConvertToInt32(Dt.inst.dBdata.pt.Split('/')[0]);
                mMaxTime = UtilG.ConvertToInt32(Dt.inst.dBdata.pt.Split('/')[1]);
            }

            // Builds the timer, the item row and the slot row; the lesson calls below come after
            // so the UI they point at already exists.
            AddStatic();

            //教学0
            if (mBuildData.id == 300002)
            {
                LessonMgr.inst.LessonContinue(0, 7);
            }
            //教学1
            if (mBuildData.id == 300004)
            {
                LessonMgr.inst.LessonContinue(1, 17);
            }
        }

        /// <summary>
        /// 刷新道具制作
        /// </summary>
        public void RefreshData(int type)
        {
            maxMake = Dt.inst.dBdata.pn;
            curMake = Dt.inst.dBdata.ps.Count;
            mCurTime = 0;
            mMaxTime = 0;
            if (!string.IsNullOrEmpty(Dt.inst.dBdata.pt))
            {
                mCurTime = UtilG.ConvertToInt32(Dt.inst.dBdata.pt.Split('/')[0]);
                mMaxTime = UtilG.ConvertToInt32(Dt.inst.dBdata.pt.Split('/')[1]);
            }
            if(type==14)
            {
                mLockSprites[0].mUISprite.spriteName = "buildfunc_09";
                mLockSprites.RemoveAt(0);
            }
            // Slots are rebuilt before the timer so the new queue is on screen when the countdown
            // restarts.
            RefreshCurMake();
            if (type==18 && mBuyCont!=null)
            {
                mBuyCont = UtilG.Destory(mBuyCont);
                UMain.mr.newBoard.CantInputForUI();
            }
            RefreshTimeUI();
            UMain.mr.newBoard.CantInputForUI();

        }

        /// <summary>
        /// Destroys every NowMakeItem and recreates them with the same rules as AddStatic, but
        /// leaves the slot background sprites alone. Per slot i: i &lt; curMake shows queued item
        /// ps[i], curMake &lt;= i &lt; maxMake is an empty slot, i &gt;= maxMake is locked with
        /// cost costLockList[i]. Example: 5 costlock entries, pn 3, one queued item gives slot 0
        /// queued, slots 1-2 empty, slots 3-4 locked.
        /// </summary>
        public void RefreshCurMake()
        {
            for (int i = 0; i < mNowMakeList.Count; i++)
            {
                mNowMakeList[i].DestorySelf();
            }
            mNowMakeList.Clear();

            string[] costLockList = mBuildData.costlock.Split(',');
            for (int i = 0; i < costLockList.Length; i++)
            {
                if (i<curMake)
                {
                    mNowMakeList.Add(new NowMakeItem(i, Dt.inst.dBdata.ps[i].pi, Dt.inst.dBdata.ps[i].pn, this));
                }
                else if(i<maxMake)
                {
                    mNowMakeList.Add(new NowMakeItem(i, this));
                }
                if (i >= maxMake)
                {
                    // Plain if rather than else-if, but since curMake does not exceed maxMake in
                    // the cases above it only hits slots beyond the unlocked count.
                    mNowMakeList.Add(new NowMakeItem(i, this, UtilG.ConvertToInt32(costLockList[i])));
                }

            }

        }

        /// <summary>
        /// Recreates the speed-up button only while something is producing. The cost label, gold
        /// icon and text are chained left to right by each widget's width, and TimeRun later
        /// updates them in place.
        /// </summary>
        public void RefreshSpeedUp()
        {
            tUpSpeedBtn = UtilG.Destory(tUpSpeedBtn);
            if (mMaxTime != 0)
            {
                tUpSpeedBtn = RgCreator.CreateSprite(tBaseBg.tf, "internalNGUI/Atlas/Base4/Base4", "maintip_btn", 270, -30, tBaseBg.Depth + 3, UIWidget.Pivot.Center);
                tUpSpeedBtn.SetWH(150, 55);
                // Initial cost is one crystal per 300 time units of the total, at least 1:
                // mMaxTime 1200 gives 4, mMaxTime 200 gives 0 which is raised to 1.
                speedUpCost = (int)(mMaxTime / 300);
                if (speedUpCost < 1)
                {
                    speedUpCost = 1;
                }
                mCostCont = UtilG.Destory(mCostCont);
                mCostCont = RgCreator.CreateContainer(tUpSpeedBtn.tf,"costCont",0,0,tUpSpeedBtn.Depth+1);

                tUpCost = RgCreator.CreateText(mCostCont, speedUpCost.ToString(), -38, -2, 1, 25, UIWidget.Pivot.Left, true);
                tUpCost.SetOutline(0x4D4D4Dff, 1, 1);
                tSpdGold = RgCreator.CreateSprite(tUpCost.tf, "externalNGUI/Atlas/Item/Item", "gold", tUpCost.Width+2, 2, tUpSpeedBtn.Depth + 1, UIWidget.Pivot.Left);
                tSpdGold.SetWHScale(0.6f);
                tUpTxt = RgCreator.CreateText(tSpdGold.tf, "加速", tSpdGold.Width+2, -1, tSpdGold.Depth + 1, 22, UIWidget.Pivot.Left);
                tUpTxt.SetOutline(0x4D4D4Dff, 1, 1);

                // Handler is attached to a freshly created sprite each refresh, so it does not
                // stack.
                tUpSpeedBtn.GetEventLis().onClick += (go) => { SpeedUp(); };

            }

        }

        /// <summary>
        /// Shows a confirm dialog with the current speedUpCost; on confirm the c19 action is sent
        /// for this building with tag 19.
        /// </summary>
        public void SpeedUp()
        {
           
            tipCont=UWinTool.ConfirmWithIcon(mWinCont, "加速生产", "是否加速生产？", () =>
            {

                // The button may have been destroyed by a refresh while the dialog was open; the
                // request is sent only if it still exists.
                if (tUpSpeedBtn != null)
                {
                    RgNetwork.SendHttp(mRt, "action", "&key=c19&a=" + Dt.inst.dBdata.bid, 19);
                }
            }, false, "确定","externalNGUI/Atlas/Item/Item", "gold","取消","需要花费："+speedUpCost);
        }

        /// <summary>
        /// Enters lesson mode and shows the drag hint; OnPress and UnlockConfrim read mCantOut to
        /// limit input.
        /// </summary>
        public void CantOut()
        {
            mCantOut = true;
           
            ShowLesson();
        }

        /// <summary>
        /// Borrows the container and background of uWinBuildFunction instead of creating its own
        /// window, then lays out the timer and both rows on that background.
        /// </summary>
        public void AddStatic()
        {
            mWinCont = UtilG.Destory(mWinCont);
            mWinCont = UMain.mr.uWinBuildFunction.mCont;

            tBaseBg = UMain.mr.uWinBuildFunction.mCurBg;

            // Needs tBaseBg set above, since the timer and speed-up button are parented to it.
            RefreshTimeUI();

            mCanMakeCont = RgCreator.CreateContainer( tBaseBg.tf, "CanMakeCont", 0, -115, tBaseBg.Depth + 3);
            mNowMakeCont = RgCreator.CreateContainer( tBaseBg.tf, "NowMakeCont", 0, 90, tBaseBg.Depth + 3);


            // goods entries are "itemID,count"; times and itemlocks are matched to goods by index,
            // so all three lists must have the same number of ';' entries.
            string[] dataList = mBuildData.goods.Split(';');
            string[] timeList = mBuildData.times.Split(';');
            string[] lockList = mBuildData.itemlocks.Split(';');
            for (int i = 0; i < dataList.Length; i++)
            {
                // Each CanMakeItem gets its index, item id, time, count from the second goods
                // field, and required player level.
                mCanMakeList.Add(new CanMakeItem(i, UtilG.ConvertToInt32(dataList[i].Split(',')[0]), UtilG.ConvertToInt32(timeList[i]), UtilG.ConvertToInt32(dataList[i].Split(',')[1]), UtilG.ConvertToInt32(lockList[i]),this));
            }

            string[] costLockList = mBuildData.costlock.Split(',');
            // Slot backgrounds are spaced 145 apart from -290, so five slots sit at -290, -145, 0,
            // 145, 290; NowMakeItem uses the same formula to overlay them.
            for (int i = 0; i < costLockList.Length; i++)
            {

                if (i < curMake)
                {
                    RgSprite sprite = RgCreator.CreateSprite(mNowMakeCont, "internalNGUI/Atlas/Base5/Base5", "buildfunc_09", -290 + i * 145, 0, 0, UIWidget.Pivot.Center);
                    mNowMakeList.Add(new NowMakeItem(i, Dt.inst.dBdata.ps[i].pi, Dt.inst.dBdata.ps[i].pn, this));
                }
                else if (i < maxMake)
                {
                    RgSprite sprite = RgCreator.CreateSprite(mNowMakeCont, "internalNGUI/Atlas/Base5/Base5", "buildfunc_09", -290 + i * 145, 0, 0, UIWidget.Pivot.Center);
                    mNowMakeList.Add(new NowMakeItem(i, this));
                }
                if (i >= maxMake)
                {
                    RgSprite sprite = RgCreator.CreateSprite(mNowMakeCont, "internalNGUI/Atlas/Base5/Base5", "buildfunc_10", -290 + i * 145, 0, 0, UIWidget.Pivot.Center);                    
                    mNowMakeList.Add(new NowMakeItem(i, this, UtilG.ConvertToInt32(costLockList[i])));
                    // Only locked backgrounds are kept, in slot order, so RefreshData can flip
                    // them open one at a time.
                    mLockSprites.Add(sprite);
                }

            }

        }

        /// <summary>
        /// Replaces any earlier hint with a high-depth container holding a looping finger tween and
        /// a light effect parented under it.
        /// </summary>
        public void ShowLesson()
        {
            mLessonCont = UtilG.Destory(mLessonCont);
            mLessonCont = RgCreator.CreateContainer(mWinCont, "lessonCont", 0, 0, 3000, 0);
            RgSprite finger = RgCreator.CreateSprite(mLessonCont, "internalNGUI/Atlas/Base2/Base2", "lesson_finger", -250, -190, 1, UIWidget.Pivot.Center);
            finger.SetTweenTowardPos(-250, 5, 2, UITweener.Style.Loop, UITweener.Method.Linear);

            Effect mUiEffect = EffectMgr.inst.AddEffect(Vector3.zero, EffectType.SceneEffect, "Self_light_blend", 0);
            mUiEffect.Go.transform.parent = mLessonCont.tf;
            mUiEffect.Go.transform.localPosition = new Vector3(-290, -160);
        }

        /// <summary>
        /// Called when the player starts dragging, so the hint disappears during the drag.
        /// </summary>
        public void CloseLesson()
        {
            mLessonCont = UtilG.Destory(mLessonCont);
        }

        /// <summary>
        /// Advances mCurTime by one per step, waiting _Wait(1) between steps, and when it reaches
        /// mMaxTime sends a "bdata" request for this building with tag 10. It reads tUpCost, tUpTxt
        /// and tSpdGold built by RefreshSpeedUp, which RefreshTimeUI calls right after starting
        /// this task.
        /// </summary>
        IEnumerator TimeRun()
        {
            while (mCurTime < mMaxTime)
            {
                // With 60 or fewer units left and an active lesson step that has its root
                // container, the step's click handler is fired to move the lesson forward.
                if ((mMaxTime- mCurTime)<=60 && LessonMgr.inst.mCurLesson!=null && LessonMgr.inst.mCurLesson.mCurStep!=null && LessonMgr.inst.mCurLesson.mCurStep.mRootCont!=null)
                {
                    LessonMgr.inst.mCurLesson.mCurStep.ClickDele(null);
                }
                // Remaining-time cost: 650 remaining gives 650/300 + 1 = 3 (int truncation), so
                // the cost only drops at 300-unit boundaries.
                speedUpCost = (int)((mMaxTime - mCurTime) / 300 + 1);
                if (speedUpCost < 1)
                {
                    speedUpCost = 1;
                }
                tUpCost.Text = speedUpCost.ToString();
                tSpdGold.SetPos(tUpCost.Width + 2, 2, 0);
                // Re-centres the label, icon and text as one group after the cost's digit count
                // changes width.
                tUpCost.SetPos(-(tUpCost.Width+tUpTxt.Width+tSpdGold.Width+3)/2,0, 0);
                mCurTime++;
                mTime.Text = "[-][f9fa7b]" + UtilUI.TimeShow((int)mCurTime) + "[-]/" + UtilUI.TimeShow(UtilG.ConvertToInt32(mMaxTime));
                if (mMaxTime != 0)
                {
                    // The fill bar spans 435 units: 30 of 120 elapsed tweens the width to 108.
                    tTime.SetTweenTowardWidth((int)(435 * (mCurTime / mMaxTime)), 1, UITweener.Style.Once);
                }
                yield return new _Wait(1);
            }
            RgNetwork.SendHttp(mRt, "bdata", "&a=" + mBid, 10);
        }

        /// <summary>
        /// Stops any running countdown, destroys the old timer widgets and, only when production is
        /// active, builds a sliced 450x37 track with a fill bar and label and starts TimeRun; the
        /// speed-up button is refreshed in either case.
        /// </summary>
        public void RefreshTimeUI()
        {
            if (mTimeTask != null)
            {
                TaskManager.inst.StopTask(mTimeTask);
                mTimeTask = null;
            }
            
            tTimeBg = UtilG.Destory(tTimeBg);
            if (mMaxTime != 0)
            {

                tTimeBg = RgCreator.CreateSprite(tBaseBg.tf, "internalNGUI/Atlas/Base5/Base5", "buildfunc_12", -135, -30, tBaseBg.Depth + 3, UIWidget.Pivot.Center);
                tTimeBg.SetStyle(UIBasicSprite.Type.Sliced);
                tTimeBg.SetWH(450, 37);

                tTime = RgCreator.CreateSprite(tTimeBg.tf, "internalNGUI/Atlas/Base2/Base2", "jxl_jdt", -218, 0, tTimeBg.Depth + 1, UIWidget.Pivot.Left);
                tTime.SetStyle(UIBasicSprite.Type.Sliced);
                mTime = RgCreator.CreateText(tTimeBg.tf, "", 0, 0, tTimeBg.Depth + 2, 20, UIWidget.Pivot.Center);
                mTime.Text = "[-][f9fa7b]" + UtilUI.TimeShow((int)mCurTime) + "[-]/" + UtilUI.TimeShow(UtilG.ConvertToInt32(mMaxTime));
                if (mMaxTime != 0)
                {
                    // Sets the starting fill width directly so the bar matches elapsed time before
                    // the first tween.
                    tTime.SetWH(435 * (mCurTime / mMaxTime), 22);
                }

                mTimeTask = TaskManager.inst.RunSimpleTask(TimeRun());
            }

            RefreshSpeedUp();
        }

        /// <summary>
        /// Stops the countdown first so it cannot update destroyed labels or send the finished
        /// request after the window is gone.
        /// </summary>
        public override void Dispose()
        {
            if (mTimeTask != null)
            {
                TaskManager.inst.StopTask(mTimeTask);
                mTimeTask = null;
            }

            base.Dispose();
        }

        /// <summary>
        /// Dispose runs before the base close, and the window then asks UMain to drop its
        /// uWinTeachUse reference.
        /// </summary>
        public override void CloseWin(GameObject _go = null)
        {
            Dispose();

            base.CloseWin(_go);
            UMain.mr.RemoveWinTeachUse();
        }

        /// <summary>
        /// A craftable item in the bottom row. It holds its recipe (materials from the item table
        /// plus a silver cost), draws a lock if the player's level is too low, and otherwise makes
        /// the icon draggable. Press and release drive the drag, the material check in ShowDesc and
        /// the produce or buy decision.
        /// </summary>
        public class CanMakeItem
        {
            public int tid;

            public int mid;
            public int mnum;
            public int mNeedTime;

            /// <summary>
            /// Silver cost from mdata.need; compared against Dt.inst.dCub.s in ShowDesc.
            /// </summary>
            public int mNeedGold;

            public RgSprite mBg;
            public RgSprite mIcon;
            public RgContainer mLock;

            public RgContainer mDescCont;

            public CONFIG_ITEM mdata;
            /// <summary>
            /// Parallel lists: mIdatas[i] is a required material and mNeed[i] its required amount.
            /// </summary>
            public List<CONFIG_ITEM> mIdatas = new List<CONFIG_ITEM>();
            public List<int> mNeed = new List<int>();

            /// <summary>
            /// Set by ShowDesc on each press; false when any silver or material is short.
            /// </summary>
            public bool canMake = true;

            /// <summary>
            /// Shortfall lists filled by ShowDesc and shown by ShowBuy: mLessIdatas[i] is a missing
            /// material and mLess[i] how many more are needed.
            /// </summary>
            public List<CONFIG_ITEM> mLessIdatas = new List<CONFIG_ITEM>();
            public List<int> mLess = new List<int>();

            public RgLabel mNum;

            ITask mTask;

            /// <summary>
            /// Silver short of mNeedGold, 0 when enough; ShowBuy converts it to crystals.
            /// </summary>
            public long lessGold;

            UWinTeachUse mWinTeachUse;

            public CanMakeItem(int id, int itemID, int needTime, int itemNum, int unlockLv, UWinTeachUse uWinTeachUse)
            {
                tid = id;
                mWinTeachUse = uWinTeachUse;
                mid = itemID;
                mnum = itemNum;
                mNeedTime = needTime;
                GetItemDataByID();
                // mdata.item is ';'-separated entries whose first ','-field is a material id and
                // third its amount; entries with no matching table id are skipped, so both lists
                // stay aligned.
                string[] costList = mdata.item.Split(';');
                for (int i = 0; i < costList.Length; i++)
                {
                    foreach (var item in TableMgr.inst.ItemArray.items)
                    {
                        if (item.id.ToString() == costList[i].Split(',')[0])
                        {
                            mIdatas.Add(item);
                            mNeed.Add(UtilG.ConvertToInt32(costList[i].Split(',')[2]));
                            break;
                        }
                    }
                }
                mNeedGold = UtilG.ConvertToInt32(mdata.need);
                // Items are placed 130 apart from -280, so tid 0 sits at -280 and tid 2 at -20.
                mBg = RgCreator.CreateSprite(mWinTeachUse.mCanMakeCont, "internalNGUI/Atlas/Base5/Base5", "mg_j3", -280 + id * 130, 0, 1, UIWidget.Pivot.Center);
                // A locked item gets only the lock badge and level text, no icon and no listener,
                // so it cannot be pressed and ShowDesc never runs for it.
                if (Dt.inst.dCub.l < unlockLv)
                {
                    mLock = RgCreator.CreateContainer(mBg.tf, "lockCont", 0, 0,mBg.Depth+1);
                    RgSprite lockSprite = RgCreator.CreateSprite(mLock, "internalNGUI/Atlas/Base/Base", "sign_lock", 0, 10, 1, UIWidget.Pivot.Center);
                    RgLabel lockLabel = RgCreator.CreateText(mLock, unlockLv + "级解锁", 0, -30, 2, 15, UIWidget.Pivot.Center,true);
                    lockLabel.SetColor(Color.black);
                    
                }
                else
                {
                    mIcon = RgCreator.CreateSprite(mBg.tf, "externalNGUI/Atlas/Item/Item" + mdata.iconteam, mdata.icon, 0, 0, mBg.Depth + 10, UIWidget.Pivot.Center);
                    mIcon.SetScale(0.6f);

                    mNum = RgCreator.CreateText(mBg.tf, mnum.ToString(), 39, -30, mBg.Depth + 2, 20, UIWidget.Pivot.Right);
                    mNum.SetOutline(0x4C5B66ff, 1, 1);

                    var mListener = mIcon.GetEventLis();
                    // The icon is stored as the listener parameter so OnPress can move and reset
                    // the dragged icon.
                    mListener.parameter = mIcon;

                    mListener.onPress += OnPress;
                }
            }

            /// <summary>
            /// Press starts dragging and shows the recipe; release stops the drag. A release inside
            /// the drop rectangle snaps the icon back and either requests production (c18 with e=0)
            /// when materials are enough, or opens the purchase panel; a release elsewhere tweens
            /// the icon home.
            /// </summary>
            public void OnPress(GameObject _go, bool isPress)
            {
                // In lesson mode every item other than the first is blocked; the prompt is shown
                // only on press so one tap gives one message.
                if(tid!=0 && UMain.mr.uWinTeachUse.mCantOut)
                {
                    if (isPress)
                    {
                        UWinTool.ShowTextPrompt(UMain.mr, "先生产下第一个道具吧", 10);
                    }
                    return;         
                }
                if (mWinTeachUse.mLessonCont != null)
                {
                    mWinTeachUse.CloseLesson();
                }

                // This is the icon sprite stored in the constructor, not the background.
                RgSprite mbg = (RgSprite)RgView.GetListener(_go).parameter;
                if (isPress)
                {
                    mTask = TaskManager.inst.RunSimpleTask(Move(_go));
                    ShowDesc();
                    mWinTeachUse.mCurMovingItem = this;
                }
                else
                {

                    if (mTask != null)
                    {
                        TaskManager.inst.StopTask(mTask);
                        mTask = null;
                    }
                    CloseDesc();
                    mTask = null;
                    // Drop area in screen pixels scaled from a 1136x640 layout: x between 200 and
                    // 900, y between 250 and 450 of that layout. On a 2272-wide screen x must lie
                    // between 400 and 1800.
                    if( Input.mousePosition.x> 200f* Screen.width / 1136)
                    {
                        if (Input.mousePosition.x < 900f * Screen.width / 1136)
                        {
                            if (Input.mousePosition.y > 250f * Screen.height / 640)
                            {
                                if (Input.mousePosition.y < 450f * Screen.height / 640)
                                {
                                    mbg.SetPos(Vector3.zero);

                                    // With every unlocked slot already busy the drop is ignored
                                    // after the icon is reset.
                                    if (mWinTeachUse.curMake >= mWinTeachUse.maxMake)
                                    {
                                        return;
                                    }
                                    if (canMake)
                                    {
                                        // Slots are sent as tid + 1, so the first item is 1; e=0
                                        // marks production with owned materials.
                                        RgNetwork.SendHttp(UMain.mr, "action", "&key=c18&a=" +mWinTeachUse.mBid+ "&c=" + (tid + 1) + "&e=0", 18);
                                    }
                                    else
                                    {
                                        ShowBuy();
                                    }
                                    return;
                                }
                            }
                        }
                    }
                    mbg.SetTweenTowardPos(0, 0, 0.2f, UITweener.Style.Once, UITweener.Method.EaseOut);
                    // If the lesson is running and its hint was closed by this drag, the hint
                    // returns after a failed drop.
                    if (mWinTeachUse.mCantOut && mWinTeachUse.mLessonCont==null)
                    {
                        mWinTeachUse.ShowLesson();
                    }

                }
            }


            /// <summary>
            /// Builds a modal panel listing the shortfall from the last ShowDesc and a crystal
            /// total, with a confirm button that sends c18 with e=1 when the player has enough
            /// crystals. A second button appears only if a building with mId 300011 is on the
            /// board.
            /// </summary>
            public void ShowBuy()
            {
                mWinTeachUse.mBuyCont = UtilG.Destory(mWinTeachUse.mBuyCont);
                mWinTeachUse.mBuyCont = RgCreator.CreateContainer(mWinTeachUse.tBaseBg.tf, "AllGirlCont", 0, 140, 5000);
                UtilUI.WinScaleEffect2(null, mWinTeachUse.mBuyCont);
                UtilUI.CreateCoverLayer(mWinTeachUse.mBuyCont, 0x000000ff, 0.01f, -1);
                RgTexture buyBg = RgCreator.CreateTexture(mWinTeachUse.mBuyCont, "externalNGUI/Textures/jxl_girlbg", "jxl_girlbg", 12, 0, 1, UIWidget.Pivot.Center, false);
                RgTexture buyFrame = RgCreator.CreateTexture(buyBg.tf, "externalNGUI/Textures/confirm_bg04", "confirm_bg04", -12, 4, buyBg.Depth + 1, UIWidget.Pivot.Center, false);
                buyFrame.SetWH(710,220);
                RgSprite closeBtn = RgCreator.CreateSprite(buyBg.tf, "internalNGUI/Atlas/Base4/Base4", "maintip_close", 365, 162, buyBg.Depth + 1, UIWidget.Pivot.Center);
                closeBtn.GetEventLis().onClick += (go) => { mWinTeachUse.mBuyCont = UtilG.Destory(mWinTeachUse.mBuyCont); UMain.mr.newBoard.CantInputForUI(); };


                RgSprite buyTittleBg = RgCreator.CreateSprite(buyBg.tf, "internalNGUI/Atlas/Base4/Base4", "maintip_top", -12, 170, buyBg.Depth + 1, UIWidget.Pivot.Center);
                RgLabel buyTittle = RgCreator.CreateText(buyTittleBg.tf, "缺少材料", 0, 0, buyTittleBg.Depth + 1, 25, UIWidget.Pivot.Center);
                buyTittle.SetColor(0x1a78c0ff);

                RgLabel buyDesc = RgCreator.CreateText(mWinTeachUse.mBuyCont, "使用水晶补足所有物品", 0, 60, buyBg.Depth + 1, 30, UIWidget.Pivot.Center, true);
                buyDesc.SetColor(0xb0842bff);
                buyDesc.SetOutline(0xffffffff, 2, 2);


                // Layout counts one extra slot when silver is short, and item slots start from
                // index 1 in that case.
                int allLength = mLessIdatas.Count;
                int index = 0;
                float needGem = 0;
                if (lessGold != 0)
                {
             
                    CONFIG_RESOURCE resData = TableMgr.inst.GetResDataById(1001);
                    allLength +=1;
                    
                    index=1;
                    // Silver shortfall is priced with the gold rate of resource 1001: 100 short at
                    // rate 0.05 gives 5 crystals, rounded up.
                    needGem += Mathf.CeilToInt(UtilG.ConvertToFloat(resData.gold) * lessGold);
                    RgLabel mCost = RgCreator.CreateText(buyFrame.tf, "补足花费：" + needGem.ToString(), -20, -90, buyFrame.Depth + 2, 24, UIWidget.Pivot.Center);
                    mCost.SetColor(0xb17d18ff);
                    RgSprite costMark = RgCreator.CreateSprite(mCost.tf, "externalNGUI/Atlas/Item/Item", "gold", mCost.Width / 2 + 30, 0, mCost.Depth + 1, UIWidget.Pivot.Center);
                    costMark.SetWH(35, 35);
                }
                for (int i = 0; i < mLessIdatas.Count; i++)
                {
                    var itemData = mLessIdatas[i];
                    // Slots are 160 apart and centred on allLength: three slots (silver plus two
                    // items) put the items at 0 and 160.
                    RgSprite mBg = RgCreator.CreateSprite(mWinTeachUse.mBuyCont, "internalNGUI/Atlas/Base2/Base2", "jxl_d", (allLength - 1) * -80 + index * 160, -10, buyBg.Depth + 2, UIWidget.Pivot.Center);
                    RgSprite mIcon = RgCreator.CreateSprite(mBg.tf, "externalNGUI/Atlas/Item/Item" + mLessIdatas[i].iconteam, mLessIdatas[i].icon, 0, 0, mBg.Depth + 1, UIWidget.Pivot.Center);
                    mIcon.SetScale(0.6f);

                    RgLabel mNum = RgCreator.CreateText(mBg.tf, mLess[i].ToString(), 36, -30, mBg.Depth + 2, 20, UIWidget.Pivot.Right);
                    mNum.SetOutline(0x1b71abff, 1, 1);

                    // Each missing item adds its gold value times the shortfall; e.g. 3 missing at
                    // 2 each adds 6, so with the 5 above the total is 11.
                    needGem += mLessIdatas[i].gold * mLess[i];
                    index++;

                    mBg.GetEventLis().onClick += (go) =>
                    {
                        // itemData is copied into a local per iteration so each click shows its
                        // own item's source info.
                        UWinTool.CreatItemInfo(mWinTeachUse.mBuyCont, itemData.name, itemData.drop, true, -250f);
                    };
                }

                if (mLessIdatas.Count > 0)
                {
                    RgLabel desc = RgCreator.CreateText(mWinTeachUse.mBuyCont, "(点击物品显示来源信息)", 0, -80, buyBg.Depth + 2, 20, UIWidget.Pivot.Center,true);
                    desc.SetColor(0xb0842bff);
                    desc.SetOutline(0xffffffff, 2, 2);
                }



                // Rounds up again because item gold values may be fractional.
                needGem = Mathf.CeilToInt(needGem);

                bool hasWallBuilding = false;
                foreach (var item in UMain.mr.newBoard.mDicHadBuild)
                {
                    if(item.Value.mId == 300011)
                    {
                        hasWallBuilding = true;
                    }
                }

                RgSprite buyConfirmbutton;
                if(hasWallBuilding)
                {
                    buyConfirmbutton = RgCreator.CreateSprite(mWinTeachUse.mBuyCont, "internalNGUI/Atlas/Base/Base", "blueBtn_bg", 170, -150, buyBg.Depth + 1, UIWidget.Pivot.Center);
                }
                else
                {
                    buyConfirmbutton = RgCreator.CreateSprite(mWinTeachUse.mBuyCont, "internalNGUI/Atlas/Base/Base", "blueBtn_bg", 0, -150, buyBg.Depth + 1, UIWidget.Pivot.Center);
                }

                buyConfirmbutton.SetStyle(UIBasicSprite.Type.Sliced);
                buyConfirmbutton.SetWH(180, 57);
                RgSprite btnIcon = RgCreator.CreateSprite(buyConfirmbutton.tf, "externalNGUI/Atlas/Item/Item", "gold", -70, 0, buyConfirmbutton.Depth + 1, UIWidget.Pivot.Left);
                btnIcon.SetWH(40,40);
                RgLabel btnNum = RgCreator.CreateText(btnIcon.tf, "×" + needGem.ToString()+"确定",btnIcon.Width, 0, buyConfirmbutton.Depth + 1, 25, UIWidget.Pivot.Left);
                btnNum.SetOutline(0x1b71abff, 1, 1);
                // Long totals such as "×12345确定" push the label past 100 wide, so the font shrinks
                // to 20.
                if (btnNum.Width >100)
                {
                    btnNum.FontSize = 20;
                }
                
                buyConfirmbutton.GetEventLis().onClick += (go) =>
                {
                    // The crystal check is repeated at click time against the current balance;
                    // needGem is fixed when the panel was built.
                    if (Dt.inst.dCub.g >= needGem)
                    {
                        RgNetwork.SendHttp(UMain.mr, "action", "&key=c18&a=" + mWinTeachUse.mBid + "&c=" + (tid + 1) + "&e=1", 18);
                    }
                    else
                    {
                        UWinTool.ShowTextPrompt(UMain.mr, "钻石不足", 10);
                    }
                };
                if (hasWallBuilding)
                {
                    RgSprite buyCancel = RgCreator.CreateSprite(mWinTeachUse.mBuyCont, "internalNGUI/Atlas/Base/Base", "redBtn_bg", -170, -150, buyBg.Depth + 1, UIWidget.Pivot.Center);
                    buyCancel.SetStyle(UIBasicSprite.Type.Sliced);
                    buyCancel.SetWH(180, 57);
                    RgLabel buyCan = RgCreator.CreateText(buyCancel.tf, "逛逛市场", 0, 0, buyCancel.Depth + 1, 25, UIWidget.Pivot.Center);
                    buyCan.SetOutline(0xac4451ff, 1, 1);
                    buyCancel.GetEventLis().onClick += (go) =>
                    {
                        // Closes the whole build window before sending the "poster" request with
                        // tag 0.
                        UMain.mr.uWinBuildFunction.CloseWin();
                        RgNetwork.SendHttp(UMain.mr, "poster", "", 0);
                    };
                }



            }


            /// <summary>
            /// Resets the shortfall state, then rebuilds the tooltip: name, time, an optional
            /// silver cost and each material as owned/needed. Owned counts come from dBdata.ts, 0
            /// if the material is absent. Any short amount clears canMake and records the gap, e.g.
            /// 2 owned of 5 shows red "2/5" and adds 3 to mLess.
            /// </summary>
            public void ShowDesc()
            {
                lessGold = 0;
                canMake = true;
                mLessIdatas = new List<CONFIG_ITEM>();
                mLess = new List<int>();
                mDescCont = UtilG.Destory(mDescCont);
                // Parented to mIcon, so this needs the unlocked branch of the constructor to have
                // created it.
                mDescCont = RgCreator.CreateContainer(mIcon.tf, "DescCont", -200, 140, mIcon.Depth + 1);
                RgSprite DescBg = RgCreator.CreateSprite(mDescCont, "internalNGUI/Atlas/Base2/Base2", "jxl_bg2", 0, 0, 1, UIWidget.Pivot.Center);
                DescBg.SetStyle(UIBasicSprite.Type.Sliced);
                DescBg.SetWH(230, 180);
                RgLabel mName = RgCreator.CreateText(DescBg.tf, MultiLanguage.inst.Format(mdata.name), 0, 70, DescBg.Depth + 1, 22, UIWidget.Pivot.Center);
                mName.SetColor(0x0c6f99ff);

                RgLabel mTime = RgCreator.CreateText(DescBg.tf, UtilUI.TimeShow(mNeedTime), 0, -70, DescBg.Depth + 1, 22, UIWidget.Pivot.Center);
                mTime.SetColor(0x0c6f99ff);

                int index = 0;
                if (mNeedGold != 0)
                {
                    var goldCont = RgCreator.CreateContainer(mDescCont, "goldCont", -105, 25, 1, 0);
                    RgSprite goldIcon = RgCreator.CreateSprite(goldCont , "externalNGUI/Atlas/Item/Item","silver", 24, 0, 1, UIWidget.Pivot.Center);
                    goldIcon.SetWH(35, 35);
                    RgLabel goldNum = RgCreator.CreateText(goldCont, mNeedGold.ToString(), 50, -5, 1, 20, UIWidget.Pivot.Left,true);
                    goldNum.SetColor( 0x6ffe43ff);
                    goldNum.SetOutline(0x296190ff, 1, 1);
                    if (mNeedGold > Dt.inst.dCub.s)
                    {
                        canMake = false;
                        lessGold = mNeedGold - Dt.inst.dCub.s;
                    }
                    index++;
                }

                for (int i = 0; i < mIdatas.Count; i++)
                {
                    // Costs fill a two-column grid: index 0 at (-105, 25), 1 at (0, 25), 2 at
                    // (-105, -25). Silver takes index 0 when present, pushing materials along.
                    var costCont = RgCreator.CreateContainer(mDescCont, "itemCont", -105 + (index % 2) * 105, 25 - index / 2 * 50, 1, 0);
                    RgSprite costIcon = RgCreator.CreateSprite(costCont, "externalNGUI/Atlas/Item/Item" + mIdatas[i].iconteam, mIdatas[i].icon, 24, 0, 1, UIWidget.Pivot.Center);
                    costIcon.SetWH(35, 35);

                    int curCost = 0;
                    foreach (var item in Dt.inst.dBdata.ts)
                    {
                        if (item.ti == mIdatas[i].id)
                        {
                            curCost = item.tn;
                            break;
                        }
                    }
                    RgLabel costNum;
                    if (curCost >= mNeed[i])
                    {
                        costNum = RgCreator.CreateText(costCont, "[6ffe43]" + curCost + "[-]/"+ mNeed[i], 50, -5, 1, 20, UIWidget.Pivot.Left,true);
                    }
                    else
                    {
                        costNum = RgCreator.CreateText(costCont, "[ff2f2f]" + curCost+ "[-]/" + mNeed[i], 50, -5, 1, 20, UIWidget.Pivot.Left,true);
                    }
                    
                    costNum.SetOutline(0x296190ff, 1, 1);
                    if (curCost < mNeed[i])
                    {
                        canMake = false;
                        mLessIdatas.Add(mIdatas[i]);
                        mLess.Add(mNeed[i]-curCost);
                    }
                    index++;
                }
                mDescCont.SetScale(1.5f);
            }

            public void CloseDesc()
            {
                mDescCont = UtilG.Destory(mDescCont);
            }

            /// <summary>
            /// Moves the pressed icon to the pointer through the UI camera every frame; it never
            /// ends on its own and is stopped by OnPress on release.
            /// </summary>
            public IEnumerator Move(GameObject _go)
            {
                while (true)
                {

                    _go.transform.position = Cam.instance.cameraUI.ScreenToWorldPoint( Input.mousePosition);
                    yield return null;
                }
            }


            /// <summary>
            /// Linear search of the item table; mdata stays null if mid is not found.
            /// </summary>
            public void GetItemDataByID()
            {
                foreach (var item in TableMgr.inst.ItemArray.items)
                {
                    if (item.id == mid)
                    {
                        mdata = item;
                        return;
                    }
                }
            }



        }

        /// <summary>
        /// One production slot. The constructor used picks the state: a queued item with icon,
        /// count and a status label, a locked slot with an unlock cost button, or an empty
        /// container. All states use the same x formula as the slot backgrounds in AddStatic.
        /// </summary>
        public class NowMakeItem
        {

            public int mid;
            public RgContainer mCont;
            public RgSprite mIcon;
            public UWinTeachUse mWinTeachUse;

            public CONFIG_ITEM mdata;
            public int mNum;

            public NowMakeItem(int id, int itemID, int itemNum,UWinTeachUse uWinTeachUse)
            {
                mCont = UtilG.Destory(mCont);
                mWinTeachUse = uWinTeachUse;
                mid = itemID;
                mNum = itemNum;
                GetItemDataByID();
                mCont = RgCreator.CreateContainer(uWinTeachUse.mNowMakeCont, "mCont", -290 + id * 145, 0,1,0);
                mIcon = RgCreator.CreateSprite(mCont, "externalNGUI/Atlas/Item/Item" + mdata.iconteam, mdata.icon, 0, 0, 1, UIWidget.Pivot.Center);
                mIcon.SetScale(0.7f);
                RgLabel numLabel = RgCreator.CreateText(mCont, mNum.ToString(), 50, -40, 2, 25, UIWidget.Pivot.Right,true);
                numLabel.SetOutline(0x4C5B66ff, 1, 1);
                RgSprite producingBg = RgCreator.CreateSprite(mCont, "internalNGUI/Atlas/Base5/Base5", "dmuse_d12", 0, 76, 2, UIWidget.Pivot.Center);
                RgLabel producing = RgCreator.CreateText(producingBg.tf, "生产中", 0, 0,producingBg.Depth+1, 20, UIWidget.Pivot.Center);
                producing.SetColor(0xd5ff68ff);
                producing.SetOutline(0x774917ff, 1, 1);
                // Only slot 0 keeps the highlighted in-production text; later queued slots are
                // shown in white as waiting.
                if (id != 0)
                {
                    producing.SetColor(Color.white);
                    producing.Text = "等待中";
                }
            }

            /// <summary>
            /// Locked slot: the cost label and crystal icon are centred as a pair. With a 40-wide
            /// label and a 50-wide icon scaled by 0.6, the label starts at -(40 + 30 + 5)/2 =
            /// -37.5.
            /// </summary>
            public NowMakeItem(int id, UWinTeachUse uWinTeachUse,int UnlockUse)
            {
                mCont = UtilG.Destory(mCont);
                mWinTeachUse = uWinTeachUse;
                mCont = RgCreator.CreateContainer(uWinTeachUse.mNowMakeCont, "mCont", -290 + id * 145, 0, 1, 0);
                RgSprite lockSprite = RgCreator.CreateSprite(mCont, "internalNGUI/Atlas/Base/Base", "sign_lock", 0, 15, 1, UIWidget.Pivot.Center);

                RgSprite UnlockBtn = RgCreator.CreateSprite(mCont, "internalNGUI/Atlas/Base5/Base5", "buildfunc_12", 0, -45, 1, UIWidget.Pivot.Center);
                RgLabel Unlockconsume = RgCreator.CreateText(UnlockBtn.tf, UnlockUse.ToString(),0,0, UnlockBtn.Depth + 1, 25, UIWidget.Pivot.Left);
                RgSprite UnlockBtnSprite = RgCreator.CreateSprite(Unlockconsume.tf, "externalNGUI/Atlas/Item/Item", "gold", Unlockconsume.Width+5, 0, Unlockconsume.Depth + 1,UIWidget.Pivot.Left);
                UnlockBtnSprite.SetScale(0.6f);
                Unlockconsume.SetPos(new Vector3(- (Unlockconsume.Width  + UnlockBtnSprite.Width*0.6f+5) /2,0));


                RgSprite producingBg = RgCreator.CreateSprite(mCont, "internalNGUI/Atlas/Base5/Base5", "dmuse_d12", 0, 76, 2, UIWidget.Pivot.Center);
                RgLabel producing = RgCreator.CreateText(producingBg.tf, "未解锁", 0, 0, producingBg.Depth + 1, 20, UIWidget.Pivot.Center);
                producing.SetColor(0xE5E1E2ff);
                producing.SetOutline(0x774917ff, 1, 1);

                var lockSpriteListener = lockSprite.GetEventLis();
                // Both the lock icon and the cost button open the same confirm.
                lockSpriteListener.onClick += UnlockConfrim;
                UnlockBtn.GetEventLis().onClick += UnlockConfrim;
            }

            public NowMakeItem(int id, UWinTeachUse uWinTeachUse)
            {
                mCont = UtilG.Destory(mCont);
                mWinTeachUse = uWinTeachUse;
                mCont = RgCreator.CreateContainer(uWinTeachUse.mNowMakeCont, "mCont", -290 + id * 145, 0, 1, 0);
            }

            /// <summary>
            /// Whatever locked slot is clicked, the cost is read at index maxMake and the request
            /// asks for slot maxMake + 1, so slots always unlock in order. The crystal check
            /// happens inside the confirm callback, using the balance at that moment.
            /// </summary>
            public void UnlockConfrim(GameObject _go)
            {

                if (mWinTeachUse.mCantOut)
                {
                    UWinTool.ShowTextPrompt(UMain.mr, "尝试生产一下吧", 10);
                    return;
                }
                string sCost = mWinTeachUse.mBuildData.costlock.Split(',')[mWinTeachUse.maxMake];
                UWinTool.ConfirmWithIcon(mWinTeachUse.mWinCont, "生产栏位", MultiLanguage.inst.Format("15886"), () => {
                    if (Dt.inst.dCub.g >= UtilG.ConvertToInt32(sCost))
                    {
                        RgNetwork.SendHttp(UMain.mr, "action", "&key=c14&a=" + mWinTeachUse.mBid + "&c=" + (mWinTeachUse.maxMake + 1) , 14);
                    }
                    else
                    {
                        UWinTool.ShowTextPrompt(UMain.mr, "水晶不足", 10);
                    }
                }, false, "确定", "externalNGUI/Atlas/Item/Item", "gold", "取消", "解锁花费："+ sCost);
            }


            /// <summary>
            /// Destroys only this slot's container; the background sprite from AddStatic stays.
            /// </summary>
            public void DestorySelf()
            {
                mCont = UtilG.Destory(mCont);
            }

            public void GetItemDataByID()
            {
                foreach (var item in TableMgr.inst.ItemArray.items)
                {
                    if (item.id == mid)
                    {
                        mdata = item;
                        return;
                    }
                }
            }

        }
    }
}
