/*
 * Shows the mine list window. AddStatic builds a scrolling list and creates one MainTips row per
 * entry of Dt.inst.dMainTip.ts, stored in mTips under a key formed from fields i and m. Each row
 * created outside state 1 runs a one-second TimeUp task that advances its timer and progress bar
 * and requests fresh "maintip" data at each multiple of timemin. RefreshTipNums pushes new data
 * into the rows by the same key. CloseWin stops every row task through Dispose before the window
 * is removed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace com.rg.VeldeTor
{
    public class UWinMainTip : UWin
    {
        UMain mRt;
        //==主容器=
        public RgContainer mWinCont;
        //===滑动==
        public RgContainer mListCont;
        public RgContainer mListMask;
        public UIScrollView mListScroll;
        //===背景===
        public RgTexture tListBg;

        /// <summary>
        /// Keyed by field i followed by field m as text; for example, 3 and 12 give "312". Keys
        /// must be unique because Dictionary.Add throws on a repeat.
        /// </summary>
        public Dictionary<string, MainTips> mTips = new Dictionary<string, MainTips>();

        public UWinMainTip()
        {

        }

        public override void Init(UMain _uMain)
        {
            base.Init(_uMain);
            mRt = _uMain;
            AddStatic();

        }
        //添加静态信息
        public void AddStatic()
        {
            mWinCont = mWinCont.Destory<RgContainer>();
            mWinCont = RgCreator.CreateContainer(this, "mMainTipCont", 0, 0, 0);
            UtilUI.CreateCoverLayer(mWinCont, 255, 0.5f, -1);
            Debug.Log("矿山一览");
            //====主背景====
            RgTexture winBg = RgCreator.CreateTexture(mWinCont, "externalNGUI/Textures/maintip_bg", "maintip_bg", 12, 0, 1, UIWidget.Pivot.Center);
            //====关闭按钮===
            RgSprite btnClose = RgCreator.CreateSprite(winBg.tf, "internalNGUI/Atlas/Base4/Base4", "maintip_close", 365, 262, winBg.Depth + 1, UIWidget.Pivot.Center);
            btnClose.GetEventLis(true, false, true).onClick += CloseWin;
            //===标题====
            RgSprite  winTitleBg=RgCreator.CreateSprite(winBg.tf, "internalNGUI/Atlas/Base4/Base4", "maintip_top", -12, 271, winBg.Depth + 1, UIWidget.Pivot.Center);
            RgLabel winTitleTxt = RgCreator.CreateText(winTitleBg.tf, "矿产", 0, 0, winTitleBg.Depth + 1,40,UIWidget.Pivot.Center);
            winTitleTxt.SetColor(0x1A78C0FF);
            winTitleTxt.SpacingX = 20;
            //===列表背景
            tListBg = RgCreator.CreateTexture(winBg.tf, "externalNGUI/Textures/maintip_listbot", "maintip_listbot",  -12, -30, winBg.Depth + 1, UIWidget.Pivot.Center);
            mListCont = RgCreator.CreateContainer(mWinCont, "mListCont", 0, -30, 2);
            // The mask is 730 by 480. The list background also forwards drags, so dragging its
            // empty area still scrolls the list.
            mListMask = UtilUI.CreateMask(mListCont, Vector3.zero,new Vector4(0,0,730,480), 10);
            mListScroll = mListMask.parent.SetDragScrollView(UIScrollView.Movement.Vertical, UIWidget.Pivot.Top, 5, true);
            tListBg.SetDrag(mListScroll);
            for (int i = 0; i < Dt.inst.dMainTip.ts.Count; i++)
            {
                // Each row's position comes from its loop index, so the data order sets the screen
                // order.
                mTips.Add(Dt.inst.dMainTip.ts[i].i + Dt.inst.dMainTip.ts[i].m.ToString(), new MainTips(i, this, Dt.inst.dMainTip.ts[i]));
            }
        }
        //===刷新倒计时==
        public void RefreshTipNums()
        {
            for (int i = 0; i < Dt.inst.dMainTip.ts.Count; i++)
            {
                // Rows in state 1 are skipped. The fresh data must hold the same i and m pairs as
                // when the window was built, or the dictionary indexer throws.
                if (Dt.inst.dMainTip.ts[i].f != 1)
                    mTips[Dt.inst.dMainTip.ts[i].i + Dt.inst.dMainTip.ts[i].m.ToString()].RefreshSelf(Dt.inst.dMainTip.ts[i]);
            }
        }
        //===关闭面板==
        public override void CloseWin(GameObject _go = null)
        {
            // Dispose stops every row's timer before the window is removed, so no TimeUp task
            // keeps writing to the labels.
            base.CloseWin(_go);
            Dispose();
            UMain.mr.RemoveWinMainTip();
        }

        public override void Dispose()
        {
            base.Dispose();
            foreach (KeyValuePair<string, MainTips> kvp in mTips)
            {
                kvp.Value.StopTimeTask();
            }
        }
    }
    /// <summary>
    /// One row of the mine list. It keeps the server entry, the mine config matched by its i, and
    /// the ore item named by the mine's mineral1, and it owns the timer task that counts time up to
    /// timemax.
    /// </summary>
    public class MainTips
    {
        public  RgContainer mCont;  //挂件容器
        public ITask mTimeTask;//倒计时协成
        public  RDMainTip.Ts mNetData;//数据信息
        public obdelin.CONFIG_MAPMINE mMineData;  //矿类型配置信息
        public obdelin.CONFIG_ITEM mMainData;  //矿石类型配置信息
        //===倒计时文本===
        public RgLabel mTime;
        //====状态按钮==
        public  RgSprite  mState;
        public  RgLabel mStatTxt;
        //=====倒计时进度===
        public  RgSprite  mTimeJd;
        //=====数量进度===
        public  RgLabel mNum;
        public int time;
        public MainTips(int id, UWinMainTip uWinMainTip,RDMainTip.Ts netData)
        {
            mNetData = netData;
            // time starts from t. TimeUp increments it and RefreshSelf overwrites it.
            time = mNetData.t;
            // GetMinedata must run first because GetMainData reads mMineData.mineral1.
            GetMinedata();
            GetMainData();
            // Rows sit 140 units apart from y 170, so index 0, 1 and 2 give 170, 30 and -110.
            mCont = RgCreator.CreateContainer(uWinMainTip.mListMask, "mCont", 0, 170 - id * 140, 1);

            if (mNetData != null)
            {
                //========背景
                RgTexture winBg = RgCreator.CreateTexture(mCont, "externalNGUI/Textures/maintip_bot", "maintip_bot", 0, 0, 0, UIWidget.Pivot.Center);

                RgSprite timeBg = RgCreator.CreateSprite(winBg.tf, "internalNGUI/Atlas/Base2/Base2", "maintip_timebot", -30, -30, winBg.Depth + 1, UIWidget.Pivot.Center);
                timeBg.SetStyle(UIBasicSprite.Type.Sliced); timeBg.SetWH( 400,28);
                //=====状态按钮
                string state = string.Empty; string StateText = string.Empty;
                // States 1 and 2 draw the gray button and state 3 the active one; any other value
                // leaves both the sprite name and the text empty.
                switch (mNetData.f)
                {
                    case 1:
                        state = "maintip_gray";
                        StateText = "未开采";
                        break;
                    case 2:
                        state = "maintip_gray";
                        StateText = "开采中";
                        break;
                    case 3:
                        state = "maintip_btn";
                        StateText = "收取";
                        break;
                    default:
                        break;
                }

                mState = RgCreator.CreateSprite(winBg.tf, "internalNGUI/Atlas/Base4/Base4", state,  260, 0, winBg.Depth + 1, UIWidget.Pivot.Center);
                mState.GetEventLis(true,false,true).onClick += delegate {
                   //已经开采的矿井 未开采的矿井强制点击
                    if (mNetData.f==1||mNetData.f==2)
                    {
                        return;
                    }
                    RgNetwork.SendHttp(UMain.mr, "action", "&key=k12&b=" + mNetData.c + "&a=" + mNetData.m, 1); 
                };

                mStatTxt = RgCreator.CreateText(mState.tf, StateText, 0, 0, mState.Depth + 1, 30, UIWidget.Pivot.Center);
                if (mNetData.f == 3)
                {
                    mStatTxt.SetOutline(0x5D9937FF,2,2);
                }
                else
                {
                    mStatTxt.SetOutline(0x8C9093FF, 2, 2);
                }
                mStatTxt.SpacingX = 5;
                //==矿石状态
                RgSprite mHdIcon0 = RgCreator.CreateSprite(winBg.tf, "internalNGUI/Atlas/Base2/Base2", "maintip_hdbg", -290, 0, winBg.Depth + 1, UIWidget.Pivot.Center);

                RgSprite mHdIcon = RgCreator.CreateSprite(mHdIcon0.tf, "externalNGUI/Atlas/Item/Item" + mMainData.iconteam, mMainData.icon, 0, 0, mHdIcon0.Depth + 1, UIWidget.Pivot.Center);
                mHdIcon.SetScale(0.7f);
                // One star per point of the ore's star value, stepping 17 units left from x 39:
                // 39, 22, 5.
                for (int i = 0; i < UtilG.ConvertToInt32(mMainData.star); i++)
                {
                    RgSprite mStar = RgCreator.CreateSprite(mHdIcon0.tf, "internalNGUI/Atlas/Base2/Base2", "store_03",  39 - i * 17, 40, mHdIcon0.Depth + 1, UIWidget.Pivot.Center);
                    mStar.SetScale(0.9f);
                }
                RgLabel mHdTxt = RgCreator.CreateText(winBg.tf, MultiLanguage.inst.Format (mMainData.name), -228, 25, winBg.Depth + 1, 25, UIWidget.Pivot.Left);
                RgLabel mMineTxt = RgCreator.CreateText(winBg.tf, mMineData.name,  170, 25, winBg.Depth + 1, 25, UIWidget.Pivot.Right);
                mHdTxt.SetColor(0xA7581FFF);
                mMineTxt.SetColor(0xA7581FFF);
                // In state 1 only a fixed hint is shown. mNum, mTimeJd and mTime stay null and no
                // timer starts, which RefreshSelf checks for.
                if (mNetData.f == 1)
                {
                    RgLabel labelState1 = RgCreator.CreateText(timeBg.tf, "开采矿物需要花费资源雇佣工人", 0, 0, timeBg.Depth + 2, 22, UIWidget.Pivot.Center);
                }
                else
                {
                    mNum = RgCreator.CreateText(mHdIcon0.tf, mNetData.a.ToString(),  37, -38, mHdIcon0.Depth + 1, 20, UIWidget.Pivot.Right);
                    mNum.SetOutline(0x316499FF, 1, 1);
                    mTimeJd = RgCreator.CreateSprite(timeBg.tf, "internalNGUI/Atlas/Base2/Base2", "maintip_jd",  -195, 0, timeBg.Depth + 1, UIWidget.Pivot.Left);
                    mTimeJd.SetStyle(UIBasicSprite.Type.Sliced);
                    // Bar width is time divided by timemax, times 390; for example, time 1800 with
                    // timemax 3600 gives 195.
                    mTimeJd.SetWH((UtilG.ConvertToFloat(time) / UtilG.ConvertToFloat(mMineData.timemax)) * 390f,20);
                    mTime = RgCreator.CreateText(timeBg.tf, "[-][f9fa7b]" + UtilUI.TimeShow(time) + "[-]/" + UtilUI.TimeShow(UtilG.ConvertToInt32(mMineData.timemax)), 0, 0, timeBg.Depth + 2, 22, UIWidget.Pivot.Center);
                    mTimeTask = TaskManager.inst.RunSimpleTask(TimeUp(), 0);
                }

            }
            else//====啥也没有
            {
                RgTexture winBg = RgCreator.CreateTexture(mCont, "externalNGUI/Textures/maintip_bot2", "maintip_bot2", 0, 0, 0, UIWidget.Pivot.Center);
            }
        }
        //===刷新挂件属性
        public void RefreshSelf(RDMainTip.Ts netData)
        {
            // Updates the count and state labels in place. For rows that have a timer, the task is
            // restarted if it has ended, because TimeUp stops at timemax but the new t can be
            // lower.
            mNetData = netData;
            time = netData.t;
            if (mNum != null)
            {
                mNum.Text =(mNetData.a.ToString());
            }
            if (mNetData.f == 1)
            {
                mState.mUISprite.spriteName = "maintip_gray";
                mStatTxt.Text =("未开采");
                mStatTxt.SetOutline(0x8C9093FF, 2, 2);
            }
            else if (mNetData.f == 2)
            {
                mState.mUISprite.spriteName = "maintip_btn";
                mStatTxt.Text =("开采中");
                mStatTxt.SetOutline(0x5D9937FF, 2, 2);
            }
            else if (mNetData.f == 3)
            {
                mState.mUISprite.spriteName = "maintip_btn";
                mStatTxt.Text =("收取");
                mStatTxt.SetOutline(0x5D9937FF, 2, 2);
            }
            // Rows created in state 1 have no timer widgets and stop here.
            if (mTime == null) return;
            if (mTimeTask == null || mTimeTask.IsFinished)
            {
                mTimeTask = TaskManager.inst.RunSimpleTask(TimeUp(), 0);
            }
            mTime.Text= ("[-][f9fa7b]" + UtilUI.TimeShow(time) + "[-]/" + UtilUI.TimeShow(UtilG.ConvertToInt32(mMineData.timemax))) ;
            mTimeJd.SetTweenTowardWidth((int)((UtilG.ConvertToFloat(time) / UtilG.ConvertToFloat(mMineData.timemax)) * 390));
       }

        public IEnumerator TimeUp()
        {
            // Ticks once a second until time reaches timemax or UMain.mr.uWinMainTip becomes null.
            while (time < UtilG.ConvertToInt32(mMineData.timemax) && UMain.mr.uWinMainTip != null)
            {
                time++;
                // A refresh request goes out at every multiple of timemin from timemin onward;
                // with timemin 600, that is at 600, 1200, 1800 and so on.
                if (time >= UtilG.ConvertToInt32(mMineData.timemin) && time % UtilG.ConvertToInt32(mMineData.timemin) == 0)
                {
                    RgNetwork.SendHttp(UMain.mr, "maintip", string.Empty, 1);
                }
                mTime.Text =("[-][f9fa7b]" + UtilUI.TimeShow(time) + "[-]/" + UtilUI.TimeShow(UtilG.ConvertToInt32(mMineData.timemax)));
                mTimeJd.SetTweenTowardWidth((int)((UtilG.ConvertToFloat(time) / UtilG.ConvertToFloat(mMineData.timemax)) * 390));
                yield return new _Wait(1);
            }
        }
        //=查询矿井配置信息
        public void GetMinedata()
        {
            // Takes the first mine config whose ID equals i; mMineData stays null if none matches.
            foreach (obdelin.CONFIG_MAPMINE t in TableMgr.inst.MapMineArray.items)
            {
                if (t.ID == mNetData.i)
                {
                    mMineData = t;
                    break;
                }
            }
        }
        //==查询矿石类型
        public void GetMainData()
        {
            // Takes the first item whose id, as text, equals the mine's mineral1.
            foreach (obdelin.CONFIG_ITEM t in  TableMgr.inst.ItemArray.items)
            {
                if (t.id.ToString() == mMineData.mineral1)
                {
                    mMainData = t;
                    break;
                }
            }
        }
        public void StopTimeTask()
        {
            if (mTimeTask != null)
            {
                // Clearing the reference after stopping the task lets a later RefreshSelf start a
                // new one.
                TaskManager.inst.StopTask(mTimeTask, null);
                mTimeTask = null;
            }
        }
    }
}
