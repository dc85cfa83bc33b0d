/*
 * Runs the dormitory decoration screen in three stages: a scrolling list with one row per entry in
 * Dt.inst.dDormAdorn.ts, then a materials panel for the chosen row, then a result view. The
 * constructor builds the list screen at once, and a coroutine adds one row per frame into
 * mContList. Before each slide-out or slide-in, ScrollValue copies the rows now in view into
 * tNewConList, which SetTween then animates. SetTween's finish callback picks the next step:
 * QuitAdorn, GetInAdornRoom or nothing. ClickAdorn only sends a request; UpdateForRoom,
 * AddAdornEffect and CreatNewRoom play the result and depend on mRoomCont, tNeedNum and
 * mClothesID, which GetInAdornRoom and OnClickAdorn set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Timers;
using UnityEngine;

namespace com.rg.VeldeTor
{
    public class AdornList
    {
        public RgContainer mAdornCont;
        public RgContainer mRoomCont;
        public RgContainer mNewRoomCont;

        public ITask mAddListTask;
        /// <summary>
        /// Passed to every CreatDefaultNpc call and handed to TalkMgr.StopWinkTask in CloseCont;
        /// CloseCont skips the eye cleanup while it is null.
        /// </summary>
        public ITask[] mEyeTask;

        private RgTexture tAdornBg;
        private RgTexture tAdornNewBg;
        private RgSprite tAdornBtnBg;
        private RgLabel tNeedNum;

        /// <summary>
        /// Counts the material slots whose held amount reaches the needed amount; the decorate
        /// button gets its handler only when all three do.
        /// </summary>
        private int mCanIndex;
        public ITask mTask;
        public TimeType m_TimeType;

        /// <summary>
        /// Row index read back from the clicked row's listener; it indexes dDormAdorn.ts, dDorm.ts
        /// and magicGirlList by the same position, so those lists must line up.
        /// </summary>
        public int mAdornListIndex;
        public int mClothesID;

        /// <summary>
        /// Every list row in creation order, so entry i is row i at y = 200 - 140*i; ScrollValue
        /// maps scroll position to these indices.
        /// </summary>
        public List<RgContainer> mContList = new List<RgContainer>();
        /// <summary>
        /// Rows ScrollValue judged visible; SetTween moves only these, so ScrollValue must run
        /// before each SetTween call.
        /// </summary>
        public List<RgContainer> tNewConList = new List<RgContainer>();

        private RgSprite mNameBg;
        public int mActorDefaultID = 10005;
        private RgSprite mBackBtn;

        private RgSprite mNpc;
        private RgSprite tTop;
        private RgSprite tDown;
        /// <summary>
        /// Stays null when there is no decoration data, because the list coroutine is never
        /// started; the back button checks it to pick the direct exit.
        /// </summary>
        UIScrollView scrollView;


        public AdornList()
        {
            AddAdornList();
        }
        /// <summary>
        /// Tears down the list screen: the field takes UtilG.Destory's return value, the
        /// row-building task is stopped so it adds nothing to the destroyed mask, and eye tasks are
        /// released.
        /// </summary>
        public void CloseCont()
        {
            mAdornCont = UtilG.Destory(mAdornCont);
            TaskManager.inst.StopTask(mAddListTask, null);
            if (mEyeTask != null)
            {
                TalkMgr.inst.StopWinkTask(mEyeTask);
                TalkMgr.inst.mWinkEyes.Remove(mActorDefaultID);//从TalkMgr中的六个眨眼过渡状态中移除，当前眨眼过渡状态的出处为主角ID，出处一致才能移除
            }

        }
        public void AddAdornList()
        {
            // The dormitory's type buttons are removed while this screen is open; QuitAdorn
            // rebuilds them only if this field is still null.
            UMain.mr.uWinDormitory.mTypeBtnCont = UtilG.Destory(UMain.mr.uWinDormitory.mTypeBtnCont);

            mAdornCont = UtilG.Destory(mAdornCont);
            mAdornCont = RgCreator.CreateContainer(UMain.mr.uWinDormitory.mMainCont, "mAdornCont", 0, 0, 1, 0);

            mNameBg = RgCreator.CreateSprite(mAdornCont, "internalNGUI/Atlas/Base/Base", "dorm_02", -420, 272, 3, UIWidget.Pivot.Center);
            RgLabel mLabName = RgCreator.CreateText(mNameBg.tf, MultiLanguage.inst.Format("913"), 0, 0, mNameBg.Depth + 1, 30);
            mLabName.SetColor(0x4E4D4BFF);
            mNpc = UWinTool.CreatDefaultNpc(mAdornCont, -800, -18, mActorDefaultID, 0,mEyeTask,true,0.6f);
            mNpc.SetTweenPos(575, 0, 0.8f, UITweener.Style.Once, UITweener.Method.EaseOut);

            mBackBtn = RgCreator.CreateSprite(mAdornCont, "internalNGUI/Atlas/Base/Base", "atk_back", -470, -260, 3);
            // Without a scroll view there are no rows to slide, so the screen closes at once;
            // otherwise the visible rows are collected and slid out, and QuitAdorn runs when that
            // finishes.
            mBackBtn.GetEventLis().onClick += (GameObject go) =>
            {
                if (scrollView == null)
                {
                    QuitAdorn();
                    return;
                }
                ScrollValue();
                SetTween(false, QuitAdorn);
            };

            // With no decoration data the screen keeps only the name plate, actor and back button;
            // no arrows, rows or list task are made.
            if (Dt.inst.dDormAdorn.ts == null)
            {
                Debug.Log("魔女装修列表为空===================================");
                return;
            }
            tTop = RgCreator.CreateSprite(mAdornCont, "internalNGUI/Atlas/Base/Base", "dorm_15", 600, 275, 3);
            tDown = RgCreator.CreateSprite(mAdornCont, "internalNGUI/Atlas/Base/Base", "dorm_15", 600, -296, 3);
            tDown.RZ = 180;

            tTop.SetTweenPos(-340, 0, 0.3f, UITweener.Style.Once, UITweener.Method.EaseOut);
            tDown.SetTweenPos(-340, 0, 0.8f, UITweener.Style.Once, UITweener.Method.EaseOut);
            mAddListTask = TaskManager.inst.RunSimpleTask(AdornListImer(), 0);
        }
        /// <summary>
        /// Coroutine that builds a vertically dragged, clipped area and adds one row per frame. Row
        /// i sits at y = 200 - 140*i (rows 0, 1, 2 at 200, 60, -80), and its slide-in lasts 0.4 +
        /// 0.1*i seconds, so lower rows arrive later.
        /// </summary>
        IEnumerator AdornListImer()
        {
            RgContainer mAdornListMask = UtilUI.CreateMask(mAdornCont, new Vector3(240f, -10f, 0f), new Vector4(0f, 0f, 630f, 540f), 2, UIDrawCall.Clipping.SoftClip);

            scrollView = mAdornListMask.parent.SetDragScrollView(UIScrollView.Movement.Vertical, UIWidget.Pivot.Top, 5f, true, UIScrollView.DragEffect.MomentumAndSpring);//装配scrollview

            #region//透明层可以接收滑动的事件
            RgSprite transparentBg = RgCreator.CreateSprite(mAdornCont, "internalNGUI/Atlas/Base/Base", "bg_white", 240, -10, mAdornListMask.Depth + 1);
            transparentBg.SetStyle(UIBasicSprite.Type.Sliced);
            transparentBg.SetWH(620, 540);
            transparentBg.GetCollider();
            transparentBg.SetAlpha(0.01f);
            transparentBg.SetDrag(scrollView);
            #endregion

            // The count comes from dDormAdorn.ts, but the body also reads dDorm.ts[i] and
            // magicGirlList[i], so both need at least as many entries.
            for (int i = 0; i < Dt.inst.dDormAdorn.ts.Count; i++)
            {
                RgContainer tCont = RgCreator.CreateContainer(mAdornListMask, "tCont", 600, 200 - i * 140, mAdornListMask.Depth + 2);

                RgSprite tBgFriend01 = RgCreator.CreateSprite(tCont, "internalNGUI/Atlas/Base/Base", "bg_29", 0, 0, 3);
                RgSprite tHeadBg = RgCreator.CreateSprite(tBgFriend01.tf, "internalNGUI/Atlas/Base/Base", "dorm_16", -233, 0, tBgFriend01.Depth + 1);

                RgContainer mHeadMask = UtilUI.CreateMask(tCont, new Vector3(-205, 0, 0), new Vector4(0, 0, 160, 100), 3, UIDrawCall.Clipping.SoftClip);
                RgSprite npc = UWinTool.CreatDefaultNpc(mHeadMask, 0, -130, 0, Dt.inst.dDorm.ts[i].z, mEyeTask, false, 0.6f);
                npc.SetScale(0.6f);
                Vector3 vec = UMain.mr.uWinDormitory.SetNpcFacePos(Dt.inst.dDorm.ts[i].z);
                // The portrait is placed at the mask origin minus 0.3 times the vector
                // SetNpcFacePos returns; a vector of (100, 200) puts it 30 left and 60 below the
                // mask origin.
                npc.SetPos(new Vector3(mHeadMask.X - vec.x * 0.3f, mHeadMask.Y - vec.y * 0.3f, 0), false);

                tBgFriend01.SetStyle(UIBasicSprite.Type.Sliced);
                tBgFriend01.SetWH(570, 110);
                RgSprite tLine = RgCreator.CreateSprite(tCont.tf, "internalNGUI/Atlas/Base4/Base4", "dorm_39", 65, 0, tBgFriend01.Depth + 1);
                RgLabel tLevel = RgCreator.CreateText(tBgFriend01.tf, "LV10", -100, 25, tBgFriend01.Depth + 1, 25);
                tLevel.SetColor(0x4E4D4BFF);
                RgSprite tHeartBg = RgCreator.CreateSprite(tBgFriend01.tf, "internalNGUI/Atlas/Base/Base", "dorm_25", 100, 25, tBgFriend01.Depth + 1);
                RgSprite tHeartBg2 = RgCreator.CreateSprite(tHeartBg.tf, "internalNGUI/Atlas/Base/Base", "dorm_26", 0, 0, tHeartBg.Depth + 1);
                tHeartBg2.SetStyle(UIBasicSprite.Type.Filled);
                tHeartBg2.SetFillAmountDir(UIBasicSprite.FillDirection.Horizontal);
                // q is two numbers joined by '/', and the fill is the first divided by the second:
                // "30/100" gives 0.3. A value without '/' throws on str[1].
                string[] str = Dt.inst.dDorm.ts[i].q.Split('/');
                float mPercent = float.Parse(str[0]) / float.Parse(str[1]);
                tHeartBg2.SetFillAmount(mPercent);


                RgLabel tName = RgCreator.CreateText(tBgFriend01.tf, UMain.mr.uWinDormitory.magicGirlList[i].magicGirlName, 30, -25, tBgFriend01.Depth + 1, 25);
                tName.SetColor(0x4E4D4BFF);

                UIEventListener tClickEnter = tCont.GetEventLis();
                // The row index travels on the listener so OnClickAdorn can recover it from the
                // clicked object.
                tClickEnter.parameter = i;
                tClickEnter.onClick += OnClickAdorn;
                tCont.SetDrag(scrollView); ;

                TweenPosition tween = tCont.SetTweenPos(-775, 0, 0.4f + i * 0.1f, UITweener.Style.Once, UITweener.Method.EaseOut);
                mContList.Add(tCont);
                // Yielding after each row spreads creation over frames; stopping mAddListTask
                // early leaves only the rows built so far in mContList.
                yield return null;
            }
        }
        void QuitAdorn()
        {
            CloseCont();
            if (UMain.mr.uWinDormitory.mTypeBtnCont == null)
            {
                UMain.mr.uWinDormitory.AddTypeBtn();
            }
        }
        /// <summary>
        /// With isActive true it restores the list screen: it shows the back button and name plate,
        /// slides the actor, arrows and visible rows in, fades the dormitory background in, and
        /// when tDown finishes it destroys tAdornBg and calls _dele if given. With false it slides
        /// all of these out and calls _dele with no null check, so callers passing false must
        /// supply one; both shown callers do.
        /// </summary>
        public void SetTween(bool isActive, MDele.MCallback _dele = null)
        {
            mBackBtn.active = isActive;
            mNameBg.active = isActive;
            if (isActive == true)
            {
                mNpc.SetTweenPos(575, 0, 0.8f, UITweener.Style.Once, UITweener.Method.EaseOut);
                UMain.mr.uWinDormitory.tDormBg.SetTweenTowardAlpha(1, 0.8f, UITweener.Style.Once);
                tAdornBg.SetTweenTowardAlpha(0.01f, 0.8f, UITweener.Style.Once);
                tTop.SetTweenPos(-630, 0, 0.2f, UITweener.Style.Once, UITweener.Method.EaseOut);
                for (int i = 0; i < tNewConList.Count; i++)
                {
                    tNewConList[i].SetTweenPos(-630, 0, 0.3f + i * 0.1f, UITweener.Style.Once, UITweener.Method.EaseOut);
                }
                // tDown's 0.8 s tween is at least as long as each row tween for up to six rows
                // (0.3 + 0.1*5 = 0.8), so its finish ends the move; the true argument makes the
                // handler fire once.
                TweenPosition mTween = tDown.SetTweenPos(-630, 0, 0.8f, UITweener.Style.Once, UITweener.Method.EaseOut);
                EventDelegate.Add(mTween.onFinished, () =>
                {
                    tAdornBg = UtilG.Destory(tAdornBg);
                    if (_dele != null)
                        _dele();
                }, true);
            }
            else
            {
                mNpc.SetTweenPos(-775, 0, 0.8f, UITweener.Style.Once, UITweener.Method.EaseOut);
                tTop.SetTweenPos(630, 0, 0.1f, UITweener.Style.Once, UITweener.Method.EaseOut);
                for (int i = 0; i < tNewConList.Count; i++)
                {
                    tNewConList[i].SetTweenPos(630, 0, 0.2f + i * 0.1f, UITweener.Style.Once, UITweener.Method.EaseOut);
                }
                TweenPosition mTween = tDown.SetTweenPos(630, 0, 0.8f, UITweener.Style.Once, UITweener.Method.EaseOut);
                EventDelegate.Add(mTween.onFinished, () =>
                {
                    _dele();
                }, true);
            }
        }
        void OnClickAdorn(GameObject go)
        {
            // The parameter holds the row index stored when the row was created.
            mAdornListIndex = (int)RgView.GetListener(go).parameter;
            UMain.mr.uWinDormitory.currentSwitchID = Dt.inst.dDormAdorn.ts[mAdornListIndex].i;
            mClothesID = Dt.inst.dDorm.ts[mAdornListIndex].z;
            Debug.Log("对ID为" + UMain.mr.uWinDormitory.currentSwitchID + "的魔女房间进行装修,服装ID===" + mClothesID);

            // Stops the row coroutine so no new rows appear while the list slides away.
            TaskManager.inst.StopTask(mAddListTask);
            ScrollValue();
            SetTween(false, GetInAdornRoom);
        }
        /// <summary>
        /// Builds the materials panel for mAdornListIndex: three slots with held and needed
        /// amounts, plus signs between them, a decorate button that is live only when every slot is
        /// met, and cancel and close buttons that return to the list.
        /// </summary>
        void GetInAdornRoom()
        {
            mRoomCont = UtilG.Destory(mRoomCont);
            mRoomCont = RgCreator.CreateContainer(UMain.mr.uWinDormitory.mMainCont, "mRoomCont", 0, 0, 1);

            RgTexture tRoomBg = RgCreator.CreateTexture(mRoomCont, "externalNGUI/Textures/bg_03", "bg_03", 0, 270, 2, UIWidget.Pivot.Center, false);
            RgSprite tBlackPage = RgCreator.CreateSprite(tRoomBg.tf, "internalNGUI/Atlas/Base/Base", "dorm_11", -400, 0, tRoomBg.Depth + 1);
            UMain.mr.uWinDormitory.tDormBg.SetTweenTowardAlpha(0.01f, 0.5f, UITweener.Style.Once);
            UtilUI.WinScaleEffect2(mRoomCont, mRoomCont);
            RgSprite tAdornListLogo = RgCreator.CreateSprite(mRoomCont.tf, "internalNGUI/Atlas/Base/Base", "dorm_12", -420, 140, mRoomCont.Depth + 1);

            mCanIndex = 0;
            string[] mNameSpArray = new string[3];
            int[] mNeedNum = new int[3];

            // magicGirlMaterial1 has the form "itemId,count"; only the third slot takes its icon
            // and needed count from it.
            string[] tIconArray = UMain.mr.uWinDormitory.magicGirlList[mAdornListIndex].magicGirlMaterial1.Split(',');
            mNameSpArray[2] = TableMgr.inst.GetItemData(int.Parse(tIconArray[0])).icon;
            mNeedNum[2] = int.Parse(tIconArray[1]);
            // items is split on commas and read at indices 0 to 2, so it needs at least three
            // entries.
            string[] tNeedCurNum = Dt.inst.dDormAdorn.ts[mAdornListIndex].items.Split(',');

            for (int i = 0; i < 3; i++)
            {
                // Slots sit at x = -250, 0 and 250; the plus signs below go at -125 and 125,
                // between them.
                RgSprite tItemBg = RgCreator.CreateSprite(mRoomCont, "internalNGUI/Atlas/Base/Base", "lvup_bbg2", -250 + i * 250, -80, mRoomCont.Depth + 1);
                RgSprite tItemBgColor = RgCreator.CreateSprite(tItemBg.tf, "internalNGUI/Atlas/Base/Base", "kd_02", 0, 0, tItemBg.Depth + 1);
                RgSprite tItemIcon = RgCreator.CreateSprite(tItemBgColor.tf, "internalNGUI/Atlas/Base/Base", mNameSpArray[i], 0, 0, tItemBgColor.Depth + 1);
                tItemIcon.SetScale(0.8f);
                RgLabel tNeed = RgCreator.CreateText(tItemBgColor.tf, tNeedCurNum[i] + "/", 25, -35, tItemBgColor.Depth + 2, 20, UIWidget.Pivot.Right);
                tNeed.SetColor(Color.black);
                if (i < 2)
                    tNeedNum = RgCreator.CreateText(tItemBgColor.tf, mNeedNum[i] + "", 50, -35, tItemBgColor.Depth + 2, 20, UIWidget.Pivot.Right);
                else
                {
                    tNeedNum = RgCreator.CreateText(tItemBgColor.tf, mNeedNum[i] + "", 50, -35, tItemBgColor.Depth + 2, 20, UIWidget.Pivot.Right);
                    tNeed.X = 38;//为了装饰物品毗邻的两个文本看起来居中(mNameSpArray[2]为装饰物品图标原因)
                }
                tNeedNum.SetColor(Color.black);

                // For example, held "5" against needed 3 counts the slot, while held "2" does not.
                if (int.Parse(tNeedCurNum[i]) >= mNeedNum[i])
                {
                    mCanIndex += 1;
                }
            }
            for (int i = 0; i < 2; i++)
            {
                RgSprite tIconPlus = RgCreator.CreateSprite(mRoomCont, "internalNGUI/Atlas/Base/Base", "lvup_plus", -125 + i * 250, -80, mRoomCont.Depth + 1);
            }

            tAdornBtnBg = RgCreator.CreateSprite(mRoomCont, "internalNGUI/Atlas/Base/Base", "blueBtn_bg", -150, -250, 2);
            RgSprite tCancelBtn = RgCreator.CreateSprite(mRoomCont, "internalNGUI/Atlas/Base/Base", "redBtn_bg", 150, -250, 5000);
            RgLabel tAdornBtn = RgCreator.CreateText(tAdornBtnBg.tf, MultiLanguage.inst.Format("931"), 0, 0, tAdornBtnBg.Depth + 1, 25);
            RgLabel tCancelBtn2 = RgCreator.CreateText(tCancelBtn.tf, MultiLanguage.inst.Format("932"), 0, 0, tCancelBtn.Depth + 1, 25);

            Debug.Log("mCanIndex===" + mCanIndex);
            if (mCanIndex == 3)
            {
                tAdornBtnBg.GetEventLis().onClick += ClickAdorn;
                tAdornBtnBg.SetColor(Color.white);
            }
            else
            {
                tAdornBtnBg.GetEventLis(false, false, true).onClick -= ClickAdorn;
                // The button stays visible but grey and has no ClickAdorn handler.
                tAdornBtnBg.SetColor(Color.gray);
            }

            // Cancel and the close icon do the same thing: drop the panel and slide the list back
            // in with no callback.
            tCancelBtn.GetEventLis().onClick += (GameObject go) =>
            {
                Debug.Log("点击取消======================");
                mRoomCont = UtilG.Destory(mRoomCont);
                ScrollValue();
                SetTween(true);
            };

            RgSprite btn_close = RgCreator.CreateSprite(mRoomCont, "internalNGUI/Atlas/Base/Base", "dorm_14", -500, 270, 3);
            btn_close.GetEventLis().onClick += (GameObject go) =>
            {
                mRoomCont = UtilG.Destory(mRoomCont);
                ScrollValue();
                SetTween(true);
            };

        }
        /// <summary>
        /// Sends action key f4 with the selected room's switch ID; no reply is handled here.
        /// </summary>
        void ClickAdorn(GameObject go)
        {
            RgNetwork.SendHttp(UMain.mr, "action", "&key=f4&a=" + UMain.mr.uWinDormitory.currentSwitchID, 1);
        }
        /// <summary>
        /// Slides a backdrop in over the materials panel, 10 depth levels above the last
        /// needed-count label, and starts the effect coroutine when the slide ends. GetInAdornRoom
        /// must have run first, because this uses mRoomCont and tNeedNum.
        /// </summary>
        public void UpdateForRoom()
        {
            tAdornNewBg = RgCreator.CreateTexture(mRoomCont, "externalNGUI/Textures/dorm_adorn3", "bj_02", -1136, 0, tNeedNum.Depth + 10);
            TweenPosition tBgTween = tAdornNewBg.SetTweenPos(1136, 0, 0.8f, UITweener.Style.Once, UITweener.Method.EaseOut);
            EventDelegate.Add(tBgTween.onFinished, () =>
            {
                mTask = TaskManager.inst.RunSimpleTask(AddAdornEffect());
            }, true);
        }
        /// <summary>
        /// Spawns six effects, one per frame, at random x between -1.5 and 1.5 and y between -0.75
        /// and 0.75, each with RemoveEffect(1). It then waits 2 s and slides the backdrop back out.
        /// </summary>
        IEnumerator AddAdornEffect()
        {
            for (int i = 0; i < 6; i++)
            {
                Debug.Log("effect!!!!!!!!!!!!");
                Vector3 pos = new Vector3(UnityEngine.Random.Range(-1.5f, 1.5f), UnityEngine.Random.Range(-0.75f, 0.75f), 0);
                Effect e = EffectMgr.inst.AddEffect(pos, EffectType.SceneEffect, "Deformation");
                e.RemoveEffect(1);
                yield return null;
            }
            yield return new _Wait(2f);
            TweenPosition tweenBack = tAdornNewBg.SetTweenPos(-1136, 0, 0.8f, UITweener.Style.Once, UITweener.Method.EaseOut);
            EventDelegate.Add(tweenBack.onFinished, () =>
            {
                // mRoomCont is destroyed only when the slide-back finishes, while CreatNewRoom
                // below runs right away.
                mRoomCont = UtilG.Destory(mRoomCont);
            }, true);
            CreatNewRoom();
        }

        public void CreatNewRoom()
        {
            // mTask is the task running AddAdornEffect, which calls this method.
            TaskManager.inst.StopTask(mTask);
            mNewRoomCont = RgCreator.CreateContainer(UMain.mr.uWinDormitory.mMainCont, "mNewRoomCont", 0, 0, 1);
            RgSprite tLogo = UWinTool.CreatDefaultNpc(mNewRoomCont, -70, -40, 0, mClothesID,mEyeTask,true,0.6f);
            RgSprite tAdornLogoBg = RgCreator.CreateSprite(tLogo.tf, "internalNGUI/Atlas/Base/Base", "dorm_13", -40, -214, tLogo.Depth + 1);
            // The actor is drawn one level above tAdornBg, and clicking tAdornBg closes this view
            // and slides the list back in.
            tLogo.Depth = tAdornBg.Depth + 1;

            tAdornBg.GetEventLis(false, false, true).onClick += (GameObject go) =>
            {
                mNewRoomCont = UtilG.Destory(mNewRoomCont);
                ScrollValue();
                SetTween(true);
            };
        }
        /// <summary>
        /// Rows are 140 apart, so the negated clip offset plus 15, divided by 140, gives a row
        /// position. The method tries 5 indices when the offset lands exactly on a row boundary and
        /// 6 otherwise, starting one row above. For clipOffset.y = -295: (-295 + 15) * -1 = 280,
        /// 280 / 140 = 2, remainder 0, so indices 1 to 5 are tried. scrollView must be set.
        /// </summary>
        public void ScrollValue()
        {
            List<int> mIndex = new List<int>();
            mIndex.Clear();
            tNewConList.Clear();
            float _floatNum = (scrollView.panel.clipOffset.y + 15) * -1 / 140;
            float _index2 = (scrollView.panel.clipOffset.y + 15) * -1 % 140;
            int _intNum = _index2 == 0 ? 5 : 6;
            for (int i = 0; i < _intNum; i++)
            {
                // Convert.ToInt32 on a float rounds to the nearest integer and does not truncate.
                int tIndex = System.Convert.ToInt32(_floatNum + i - 1);
                mIndex.Add(tIndex);
            }
            for (int i = 0; i < mIndex.Count; i++)
            {
                // Negative indices are skipped, and the loop stops at the first index past the end
                // of mContList.
                if (mIndex[i] >= mContList.Count)
                {
                    break;
                }
                if (mIndex[i] >= 0)
                {
                    RgContainer tCont = mContList[mIndex[i]];
                    tNewConList.Add(tCont);
                }
            }
        }
       
    }
}
