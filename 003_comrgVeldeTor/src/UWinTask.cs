/*
 * Builds the task window: a fixed backdrop with a reward strip and close button, three category
 * tabs on the left, and a scrollable list of task rows built from Dt.inst.dTask.ts. Init runs
 * AddStatic, AddTypeBtn and AddTask in that order, because the later two position against mBgCase
 * and parent into mWinCont, which AddStatic creates. Clicking a tab sends a "task" request, and
 * clicking a row redraws the reward strip through UpDateGetItem. Clicking a row's claim button
 * sends an "action" request and stores the row in mTaskIndex, so UpTaskList can remove that row
 * and slide the rows below it upward. When the list is empty, an NPC with a short message takes
 * the place of the rows.
 */
using System.Collections.Generic;
using UnityEngine;

namespace com.rg.VeldeTor
{


    public class UWinTask : UWin
    {
        /// <summary>
        /// Owning main object; it is the context for network requests and is told to drop this
        /// window on close.
        /// </summary>
        UMain mRt;

        public RgContainer mWinCont;
        /// <summary>
        /// 左侧按钮容器
        /// </summary>
        RgContainer mLabelBtnCont;
        /// <summary>
        /// Selected tab, from 0 to 2. A click on the tab already selected is ignored, and the tab's
        /// request parameter is this value plus one.
        /// </summary>
        public int mLabelBtnIndex = 0;

        /// <summary>
        /// Highlight sprite, moved to the selected tab's y, which is 140 - index * 90.
        /// </summary>
        public RgSprite mSelectedBtn;

        /// <summary>
        /// Reminder icons keyed by tab index. UpdateSign shows an icon when that tab's count in
        /// dTask.f is positive.
        /// </summary>
        Dictionary<int, RgSprite> mSignDic = new Dictionary<int, RgSprite>();

        RgContainer mTaskCont;

        RgContainer mItemMask;

        /// <summary>
        /// One entry per task row, in the same order as Dt.inst.dTask.ts. UpTaskList keeps the two
        /// aligned by removing the claimed row's entry.
        /// </summary>
        List<TaskItem> mTaskItemList = new List<TaskItem>();

        RgContainer mAwardTip;

        /// <summary>
        /// Handles filled when the empty-list NPC is created. They are stopped before the list is
        /// rebuilt and when the window closes.
        /// </summary>
        ITask[] mWinkTasks;

        RgSprite mNPC;
        RgTexture mBgCase;
        RgLabel mGetNumLabel;

        RgSprite mGetBg;

        RgContainer mGetItemCont;


        /// <summary>
        /// Row index of the last claim button clicked, read later by UpTaskList.
        /// </summary>
        int mTaskIndex;

        string[] mBtnNameArr = new string[] { MultiLanguage.inst.Format("717"), MultiLanguage.inst.Format("718"), MultiLanguage.inst.Format("720") };

        public override void Init(UMain _uMain)
        {
            base.Init(_uMain);

            mRt = _uMain;


            AddStatic();

            AddTypeBtn();

            AddTask();
        }


        //固定显示
        public void AddStatic()
        {
            mWinCont = RgCreator.CreateContainer(this, "mWinCont", 0, 0, 0);
            // Panel depth 1 here and depth 5 on the close container below keep the close button
            // drawn over the window content.
            mWinCont.SetPanel().depth = 1;


            UtilUI.CreateCoverLayer(mWinCont, 0x000000FF, 0.5f, -1);

            Debug.Log("任务！！！");


            mBgCase = RgCreator.CreateTexture(mWinCont, "externalNGUI/Textures/task_01", "task_01", 0, 20, 3, UIWidget.Pivot.Center, false);

            RgSprite mTaskLabelName = RgCreator.CreateSprite(mBgCase.tf, "internalNGUI/Atlas/Text/Text", "shijian", -400, 230, mBgCase.Depth + 1, UIWidget.Pivot.Center);


            mGetBg = RgCreator.CreateSprite(mBgCase.tf, "internalNGUI/Atlas/Base3/Base3", "mail_itembot", 0, -240, mBgCase.Depth + 1, UIWidget.Pivot.Center);
            RgSprite mGetTxt = RgCreator.CreateSprite(mGetBg.tf, "internalNGUI/Atlas/Text/Text", "kehuode", -400, 0, mGetBg.Depth + 1, UIWidget.Pivot.Center);

            // When there are tasks, the reward strip shows the first task's rewards. mGetBg must
            // exist first, because UpDateGetItem parents into it.
            if (Dt.inst.dTask.ts.Count != 0)
            {
                UpDateGetItem(0);
            }

            //关闭按钮
            RgContainer mCloseCont = RgCreator.CreateContainer(mWinCont, "mWinCont", 0, 0, 0);
            mCloseCont.SetPanel().depth = 5;


            RgSprite mClosebtn = RgCreator.CreateSprite(mCloseCont.tf, "internalNGUI/Atlas/Base2/Base2", "shop05", 520, 240, mBgCase.Depth + 1, UIWidget.Pivot.Center);

            UIEventListener mCloseLis = mClosebtn.GetEventLis(true, true, true);
            mCloseLis.onClick += CloseWin;


        }



        //添加左侧按钮
        public void AddTypeBtn()
        {


            // Destroying the previous container first lets this method run again without stacking
            // duplicate tab highlights and reminder icons.
            mLabelBtnCont = UtilG.Destory(mLabelBtnCont);
            mLabelBtnCont = RgCreator.CreateContainer(mWinCont, "mLabelBtnCont", 0, 0, 0);



            // Drawn 10 depth levels over the tab backgrounds so the highlight sits on top. Tab i
            // sits at y = 140 - i*90, so the tabs are at 140, 50 and -40.
            mSelectedBtn = RgCreator.CreateSprite(mLabelBtnCont, "internalNGUI/Atlas/Base3/Base3", "task_05", -416, 140 - mLabelBtnIndex * 90, mBgCase.Depth + 10, UIWidget.Pivot.Center);


            for (int i = 0; i < 3; i++)
            {
                RgContainer mLabelCont = RgCreator.CreateContainer(mWinCont, "mLabelBtnCont", -416, 140 - i * 90, 0);
                RgSprite mLabelBtnBg = RgCreator.CreateSprite(mLabelCont, "internalNGUI/Atlas/Base3/Base3", "task_04", 0, 0, mBgCase.Depth + 1, UIWidget.Pivot.Center);

                RgSprite mTypeLabelBtnBg = RgCreator.CreateSprite(mLabelBtnBg.tf, "internalNGUI/Atlas/Base3/Base3", "task_06", 0, 0, mLabelBtnBg.Depth + 1, UIWidget.Pivot.Center);
                UIEventListener mTypeLabelBtnBglis = mTypeLabelBtnBg.GetEventLis(false, false, true);
                // The tab index travels on the listener so ClickLableBtn can read which tab was
                // hit.
                mTypeLabelBtnBglis.parameter = i;

                mTypeLabelBtnBglis.onClick += ClickLableBtn;


                RgLabel mTypeLabelLabel = RgCreator.CreateText(mLabelCont, mBtnNameArr[i], 0, 0, mTypeLabelBtnBg.Depth + 1, 24, UIWidget.Pivot.Center);

                mTypeLabelLabel.SetOutline(0x1B71ABFF, 1.6f, 1.6f);
            }

            for (int i = 0; i < 3; i++)
            {
                // Each icon sits 35 units above its tab (175 - i*90 against 140 - i*90) and 20
                // depth levels above the background.
                RgSprite mSignIcon = RgCreator.CreateSprite(mLabelBtnCont, "internalNGUI/Atlas/Base/Base", "sign_remind", -360, 175 - i * 90, mBgCase.Depth + 20, UIWidget.Pivot.Center);
                //信封提示图标默认不可见
                mSignIcon.active = false;

                // Only the first icon created for an index is stored, and UpdateSign toggles the
                // stored one.
                if (!mSignDic.ContainsKey(i))
                {
                    mSignDic.Add(i, mSignIcon);
                }

            }

            UpdateSign();

        }

        public void UpdateSign()
        {
            // dTask.f is read as comma-separated integer counts, one per tab. Entries past the
            // third tab have no key and are skipped, and each entry must parse as an integer.
            string[] mFClassify = Dt.inst.dTask.f.Split(',');
            for (int i = 0; i < mFClassify.Length; i++)
            {
                if (mSignDic.ContainsKey(i))
                {
                    if (int.Parse(mFClassify[i]) > 0)
                    {
                        mSignDic[i].active = true;
                    }
                    else
                    {
                        mSignDic[i].active = false;
                    }
                }
            }
        }


        void ClickLableBtn(GameObject _go)
        {
            int _index = (int)RgView.GetListener(_go).parameter;

            Debug.Log("点击了第=======" + _index + "========个按钮");
            // Re-clicking the current tab sends nothing.
            if (mLabelBtnIndex == _index)
            {
                return;
            }

            mLabelBtnIndex = _index;

            mSelectedBtn.Y = 140 - mLabelBtnIndex * 90;

            // Tab 0 sends a=1, tab 1 sends a=2 and tab 2 sends a=3. The list itself is not rebuilt
            // in this method.
            RgNetwork.SendHttp(mRt, "task", "&a=" + (mLabelBtnIndex + 1), 1);
        }


        public void AddTask()
        {

            // The NPC talk from an earlier empty state is stopped and that NPC removed first, so
            // switching to a tab with tasks leaves no stray actor.
            if (mWinkTasks != null)
            {
                TalkMgr.inst.StopWinkTask(mWinkTasks);
            }

            if (mNPC != null)
            {
                mNPC = UtilG.Destory(mNPC);
            }

            mTaskCont = UtilG.Destory(mTaskCont);
            mTaskCont = RgCreator.CreateContainer(mWinCont, "mTaskCont", 0, 0, 0);
            // Row entries are rebuilt from scratch, so their indexes again match dTask.ts.
            mTaskItemList.Clear();
            if (Dt.inst.dTask.ts.Count != 0)
            {
                UpDateGetItem(0);
                // Rows are clipped to a soft-clipped area 900 by 382 and scroll vertically. Each
                // row background is registered with the scroll view, so dragging on a row scrolls
                // the list.
                mItemMask = UtilUI.CreateMask(mTaskCont, new Vector3(92, 47), new Vector4(0, 0, 900, 382), 2, UIDrawCall.Clipping.SoftClip);
                UIScrollView mScrollView = mItemMask.parent.SetDragScrollView(UIScrollView.Movement.Vertical, UIWidget.Pivot.Top, 5, true);

                for (int i = 0; i < Dt.inst.dTask.ts.Count; i++)
                {
                    TaskItem mTaskItem = new TaskItem();
                    // Rows step down 135 units from y=115, giving 115, -20, -155 and so on.
                    // UpTaskList relies on this 135 step when sliding rows up.
                    mTaskItem.itemCont = RgCreator.CreateContainer(mItemMask, "itemCont", 0, 115 - i * 135, 0);

                    mTaskItem.itemBg = RgCreator.CreateSprite(mTaskItem.itemCont, "internalNGUI/Atlas/Base3/Base3", "task_02", 0, 0, mBgCase.Depth + 1, UIWidget.Pivot.Center);

                    //设置Bg可拖动
                    mTaskItem.itemBg.SetDrag(mScrollView);

                    // The first row starts with the highlighted background, matching the strip
                    // that UpDateGetItem(0) filled above.
                    if (i == 0)
                    {
                        mTaskItem.itemBg.mUISprite.spriteName = "task_07";
                    }


                    // The last decimal digit of the task's i picks the icon. For example, 23 gives
                    // "tasknpc3", while 19 and 20 end in 9 and 0 and fall back to "tasknpc8".
                    string mItemIconStr = (Dt.inst.dTask.ts[i].i % 10).ToString();

                    if (mItemIconStr != "9" && mItemIconStr != "0")
                    {
                        RgSprite mItemIcon = RgCreator.CreateSprite(mTaskItem.itemBg.tf, "internalNGUI/Atlas/Base3/Base3", "tasknpc" + mItemIconStr, -330, 2, mTaskItem.itemBg.Depth + 1, UIWidget.Pivot.Center);
                    }
                    else
                    {
                        RgSprite mItemIcon = RgCreator.CreateSprite(mTaskItem.itemBg.tf, "internalNGUI/Atlas/Base3/Base3", "tasknpc8", -330, 2, mTaskItem.itemBg.Depth + 1, UIWidget.Pivot.Center);
                    }


                    //任务信息框
                    RgSprite mItemNameBg = RgCreator.CreateSprite(mTaskItem.itemBg.tf, "internalNGUI/Atlas/Base3/Base3", "task_03", -20, 0, mTaskItem.itemBg.Depth + 1, UIWidget.Pivot.Center);
                    mTaskItem.itemBgClick = mTaskItem.itemBg.GetEventLis(false, false, true);
                    // The row index is carried on the listener for OnClickItem.
                    mTaskItem.itemBgClick.parameter = i;
                    mTaskItem.itemBgClick.onClick += OnClickItem;


                    //任务名称
                    RgLabel mItemNameLabel = RgCreator.CreateText(mItemNameBg.tf, Dt.inst.dTask.ts[i].n, 0, 30, mItemNameBg.Depth + 1, 24, UIWidget.Pivot.Center);

                    mItemNameLabel.SetColor(0x4D4D4DFF);

                    //任务具体描述
                    RgLabel mItemIntroductLabel = RgCreator.CreateText(mItemNameBg.tf, Dt.inst.dTask.ts[i].d, 0, -5, mItemNameBg.Depth + 1, 20, UIWidget.Pivot.Center);
                    mItemIntroductLabel.SetColor(0x978F8FFF);
                    mItemIntroductLabel.SetMaxWidth(440);
                    char[] items = mItemIntroductLabel.Text.ToCharArray();
                    // A description longer than 20 characters is left-aligned and moved down to
                    // y=-18, so the wrapped text, at most 440 wide, has room.
                    if (items.Length > 20)
                    {
                        mItemIntroductLabel.SetAlign(UIWidget.Pivot.Left);
                        mItemIntroductLabel.Y = -18;
                    }


                    //任务时间
                    RgLabel mItemTimeLabel = RgCreator.CreateText(mItemNameBg.tf, Dt.inst.dTask.ts[i].b, 230, 30, mItemNameBg.Depth + 1, 20, UIWidget.Pivot.Right);
                    mItemTimeLabel.SetColor(0x4D4D4DFF);




                    //任务完成按钮
                    mTaskItem.itemBtnBg = RgCreator.CreateSprite(mTaskItem.itemBg.tf, "internalNGUI/Atlas/Base/Base", "btn_05", 325, 0, mTaskItem.itemBg.Depth + 1, UIWidget.Pivot.Center);
                    RgLabel itemBtturnLabel = RgCreator.CreateText(mTaskItem.itemBtnBg.tf, "未完成", 0, 0, mTaskItem.itemBtnBg.Depth + 1, 25, UIWidget.Pivot.Center);




                    // Every button starts gray with the unfinished caption and no click listener.
                    // Only f == 1 turns it into a red, clickable claim button.
                    mTaskItem.itemBtnBg.SetColor(Color.gray);

                    mTaskItem.itemBtnBg.SetStyle(UIBasicSprite.Type.Sliced);
                    mTaskItem.itemBtnBg.SetWH(146, 57);

                    // The claim flag from the task data is copied onto the row.
                    mTaskItem.itemf = Dt.inst.dTask.ts[i].f;

                    if (Dt.inst.dTask.ts[i].f == 1)
                    {
                        mTaskItem.itemBtnBg.mUISprite.spriteName = "redBtn_bg";
                        mTaskItem.itemBtnBg.SetColor(Color.white);
                        itemBtturnLabel.Text = "完成";

                        mTaskItem.itemFinishClick = mTaskItem.itemBtnBg.GetEventLis(true, false, true);
                        mTaskItem.itemFinishClick.parameter = i;
                        mTaskItem.itemFinishClick.onClick += ClickOverBtn;
                    }

                    mTaskItemList.Add(mTaskItem);
                }




            }
            else
            {
                mGetItemCont = UtilG.Destory(mGetItemCont);

                string mtalkStr = string.Empty;
                if (Dt.inst.dTask.t == 3)
                {
                    mtalkStr = "没有成就哦";
                }
                else
                {
                    mtalkStr = "没有任务哦";
                }

                mNPC = UtilUI.CreateStaticActor(mBgCase.tf, 350, -140, mBgCase.Depth + 10, mtalkStr, ref mWinkTasks, 90001, 1);
                // The actor is mirrored with an x scale of -1 when its config entry has flip "0".
                if (GetActorDataByID(90001).flip == "0")
                {
                    mNPC.SetScale(new Vector3(-1, 1, 1));
                }
            }
        }


        /// <summary>
        /// Linear search of the talk actor table by ID. It returns the first match, or null when no
        /// entry matches.
        /// </summary>
        public obdelin.CONFIG_ACTER GetActorDataByID(int id)
        {
            foreach (obdelin.CONFIG_ACTER o in TableMgr.inst.TalkActorArray.items)
            {
                if (o.ID == id)
                {
                    return o;
                }
            }
            return null;
        }

        void ClickOverBtn(GameObject _go)
        {
            // Stored so that UpTaskList, run later, knows which row to remove.
            mTaskIndex = (int)RgView.GetListener(_go).parameter;

            int mtaskId = Dt.inst.dTask.ts[mTaskIndex].t;
            Debug.Log("完成任务ID为==========" + mtaskId + "=========任务");
            // The server receives the task's t field, not the row index.
            RgNetwork.SendHttp(mRt, "action", "&key=t1&a=" + mtaskId, 2);



        }


        public void UpDateGetItem(int idx)
        {
            // The strip is rebuilt in a fresh container each time, so only the chosen task's
            // rewards show.
            mGetItemCont = UtilG.Destory(mGetItemCont);
            mGetItemCont = RgCreator.CreateContainer(mGetBg.tf, "itemCont", 0, 0, 0);

            // With no tasks, control passes to AddTask, whose empty branch shows the NPC. AddTask
            // calls back here only when tasks exist, so the two cannot loop.
            if (Dt.inst.dTask.ts == null || Dt.inst.dTask.ts.Count == 0)
            {
                AddTask();
                return;
            }
            List<RgSprite> mItemGetList = new List<RgSprite>();
            List<RgLabel> mItemValueLabelList = new List<RgLabel>();

            mItemGetList.Clear();
            mItemValueLabelList.Clear();

            // Number of res entries; the its entries below use it to continue on the same line
            // after them.
            int itmeResCont = 0;
            if (Dt.inst.dTask.ts[idx].res != null)
            {
                if (Dt.inst.dTask.ts[idx].res.Count != 0)
                {
                    itmeResCont = Dt.inst.dTask.ts[idx].res.Count;
                    for (int j = 0; j < Dt.inst.dTask.ts[idx].res.Count; j++)
                    {


                        // Icons are left-pivoted, starting at x=-270. The j*220 spacing is only a
                        // starting value, replaced below for every entry after the first.
                        RgSprite mItemIcon = RgCreator.CreateSprite(mGetItemCont, "externalNGUI/Atlas/Item/Item", TableMgr.inst.GetResDataById(Dt.inst.dTask.ts[idx].res[j].i).classify, -270 + j * 220, 0, mGetBg.Depth + 1, UIWidget.Pivot.Left);
                        RgLabel mItemNameLabel = RgCreator.CreateText(mItemIcon.tf, MultiLanguage.inst.Format(TableMgr.inst.GetResDataById(Dt.inst.dTask.ts[idx].res[j].i).name) + "x" + Dt.inst.dTask.ts[idx].res[j].n, mItemIcon.Width + 5, 0, mGetBg.Depth + 1, 25, UIWidget.Pivot.Left);
                        mItemNameLabel.SetOutline(0x1B71ABFF, 2, 2);
                        mItemGetList.Add(mItemIcon);
                        mItemValueLabelList.Add(mItemNameLabel);

                        if (j > 0)
                        {
                            // Each later entry starts 50 units past the end of the previous icon
                            // and its label. For example, with the previous icon at -270, 60 wide,
                            // and a label 100 wide, the next starts at -60.
                            mItemIcon.SetPos(new Vector2(mItemGetList[j - 1].X + mItemGetList[j - 1].Width + mItemValueLabelList[j - 1].Width + 50, 0), false);
                        }
                    }
                }
            }

            if (Dt.inst.dTask.ts[idx].its != null)
            {
                if (Dt.inst.dTask.ts[idx].its.Count != 0)
                {
                    for (int j = 0; j < Dt.inst.dTask.ts[idx].its.Count; j++)
                    {
                        obdelin.CONFIG_ITEM data = TableMgr.inst.GetItemData(Dt.inst.dTask.ts[idx].its[j].i);
                        // The atlas path is the item atlas with the item's iconteam appended, and
                        // the x slot continues after the res entries.
                        RgSprite mItemIcon = RgCreator.CreateSprite(mGetItemCont, "externalNGUI/Atlas/Item/Item" + data.iconteam, data.icon + "", -270 + (itmeResCont + j) * 220, 0, mGetBg.Depth + 1, UIWidget.Pivot.Left);
                        mItemIcon.SetScale(0.8f);
                        RgLabel mItemNameLabel = RgCreator.CreateText(mItemIcon.tf, MultiLanguage.inst.Format(TableMgr.inst.GetItemData(Dt.inst.dTask.ts[idx].its[j].i).name) + Dt.inst.dTask.ts[idx].its[j].n, mItemIcon.Width + 5, 0, mGetBg.Depth + 1, 30, UIWidget.Pivot.Left);
                        mItemNameLabel.SetOutline(0x058EBAFF, 1, 1);
                        mItemGetList.Add(mItemIcon);
                        mItemValueLabelList.Add(mItemNameLabel);

                        // Index of the previous entry in the combined list. After two res entries
                        // the first its entry gets 1, and only with no res entries and j = 0 is it
                        // -1, leaving that icon at -270.
                        int mPrevIndex = itmeResCont + j - 1;
                        if (mPrevIndex >= 0)
                        {
                            mItemIcon.SetPos(new Vector2(mItemGetList[mPrevIndex].X + mItemGetList[mPrevIndex].Width + mItemValueLabelList[mPrevIndex].Width + 50, 0), false);
                        }
                    }
                }
            }




        }

        /// <summary>
        /// Uses mTaskIndex from the last claim click. It removes that row, re-highlights the new
        /// first row, and slides the later rows up.
        /// </summary>
        public void UpTaskList()
        {
            //任务为第一个的情况
            if (mTaskIndex == 0)
            {
                // For the first row, the strip is redrawn from ts[0] before the row is removed, so
                // it shows whatever ts holds at index 0 at that moment.
                UpDateGetItem(0);
            }

            // The count check means nothing is removed when mTaskIndex is past the end of the
            // list.
            if (mTaskItemList.Count > mTaskIndex)
            {
                mTaskItemList[mTaskIndex].itemCont = UtilG.Destory(mTaskItemList[mTaskIndex].itemCont);
                mTaskItemList.RemoveAt(mTaskIndex);
            }

            if (mTaskItemList.Count > 0)
            {
                for (int i = 0; i < mTaskItemList.Count; i++)
                {
                    if (i == 0)
                    {
                        mTaskItemList[0].itemBg.mUISprite.spriteName = "task_07";
                    }
                    else
                    {
                        mTaskItemList[i].itemBg.mUISprite.spriteName = "task_02";
                    }
                }

                // Only rows from the removed index onward move. Each one tweens 135 units up over
                // 0.5 seconds to close the gap and takes its new index as its click parameter, so
                // OnClickItem and ClickOverBtn address the right task.
                for (int i = mTaskIndex; i < mTaskItemList.Count; i++)
                {
                    mTaskItemList[i].itemCont.SetTweenTowardPos(0, mTaskItemList[i].itemCont.Y + 135, 0.5f, UITweener.Style.Once, UITweener.Method.EaseOut);
                    mTaskItemList[i].itemBgClick.parameter = i;

                    // The claim state is read from dTask.ts at the row's new index.
                    if (Dt.inst.dTask.ts[i].f == 1)
                    {
                        // A row can become claimable after it was built, so a claim listener is
                        // attached on demand, with its onClick handler hooked up here.
                        if (mTaskItemList[i].itemFinishClick == null)
                        {
                            mTaskItemList[i].itemFinishClick = mTaskItemList[i].itemBtnBg.GetEventLis(true, false, true);
                            mTaskItemList[i].itemFinishClick.onClick += ClickOverBtn;
                        }
                        // The parameter is set to the new position even when the listener already
                        // existed.
                        mTaskItemList[i].itemFinishClick.parameter = i;

                    }
                }
            }

        }


        void OnClickItem(GameObject go)
        {
            int i = (int)RgView.GetListener(go).parameter;

            // Only the clicked row gets the highlighted background.
            for (int j = 0; j < mTaskItemList.Count; j++)
            {
                if (j == i)
                {
                    mTaskItemList[i].itemBg.mUISprite.spriteName = "task_07";
                }
                else
                {
                    mTaskItemList[j].itemBg.mUISprite.spriteName = "task_02";
                }
            }

            Debug.Log("点击。。");
            UpDateGetItem(i);
        }

        void Press(GameObject _obj, bool _pressed)
        {
            int _index = (int)RgView.GetListener(_obj).parameter;
            if (!_pressed)
            {

                // Releasing destroys the tip. Pressing creates a new one under the mask at y = 186
                // - index*130.
                mAwardTip = UtilG.Destory(mAwardTip);
            }
            else
            {
                Debug.Log("按下。。");
                mAwardTip = RgCreator.CreateContainer(mItemMask, "tCont", -50, 186 - _index * 130, 30);
                RgSprite itemIcontiptem = RgCreator.CreateSprite(mAwardTip, "internalNGUI/Atlas/Base/Base", "bj_05", 0, 0, mBgCase.Depth + 10, UIWidget.Pivot.Center);
            }

        }


        public override void CloseWin(GameObject _go)
        {
            // Talk tasks from the empty-list NPC are stopped before the window goes away.
            if (mWinkTasks != null)
            {
                TalkMgr.inst.StopWinkTask(mWinkTasks);
            }
            Debug.Log("点击返回按钮！！！！！！！！！");
            base.CloseWin(_go);
            // After the base close, the owner is told to drop this window.
            mRt.RemoveWinTask();
        }

    }

    /// <summary>
    /// Per-row references, kept so rows can be highlighted, moved, renumbered and removed after
    /// they are built.
    /// </summary>
    public class TaskItem
    {
        public RgContainer itemCont;
        //任务条目背景
        public RgSprite itemBg;
        public int itemID;

        //任务条目点击添加
        public UIEventListener itemBgClick;

        //任务完成点击事件
        public UIEventListener itemFinishClick;
        //领取按钮状态
        public int itemf = 0;
        /// <summary>
        /// Claim button sprite. UpTaskList attaches a listener to it later if the row has become
        /// claimable.
        /// </summary>
        public RgSprite itemBtnBg;
    }
}
