/*
 * Builds the online-reward panel: a horizontal progress bar and five reward slots, each drawn from
 * Dt.inst.dOnlineReward.ts at the same index. A slot's f value (0, 1 or 2) decides its button
 * color, whether the claimed icon shows, and how far the bar and the single mActor marker reach.
 * Clicking a slot whose f is 1 stores a 1-based index in mItemIndex and sends it with the request.
 * UpdateItemInfo is the refresh point after the data changes: it redraws every slot and then reads
 * mItemIndex to name the reward in a prompt, so a click has to come before it.
 */
using System.Collections.Generic;
using obdelin;
using UnityEngine;

namespace com.rg.VeldeTor
{
    public class UWinOnlineReward : UWin
    {
        #region  基础部分
        public UMain mRt;
        public RgContainer mOnlineRewardCont;

        RgTexture mCaseBg;//图片背景

        RgSprite mProBar;
        /// <summary>
        /// One entry per slot, in the same order as dOnlineReward.ts, so index i refers to the same
        /// slot in both.
        /// </summary>
        List<OnlineRewardItem> mRewardItemList = new List<OnlineRewardItem>();

        /// <summary>
        /// Holds the clicked slot's index plus one. It is sent to the server and later turned back
        /// into a list index by UpdateItemInfo.
        /// </summary>
        int mItemIndex;

        /// <summary>
        /// Only one marker exists at a time. It is recreated under the highest reached slot.
        /// </summary>
        RgSprite mActor;
        #endregion

        #region 工厂相关
        public void Init(UMain _rt)
        {
            base.Init(_rt);
            mRt = _rt;
            AddStatic();
        }

        /// <summary>
        /// 创建工厂
        /// </summary>
        public void AddStatic()
        {
            Debug.Log("在线奖励！！！");
            mOnlineRewardCont = UtilG.Destory<RgContainer>(mOnlineRewardCont);
            mOnlineRewardCont = RgCreator.CreateContainer(this, "mOnlineRewardCont", 0, 0, 0, 0);

            RgLabel mPointLable = RgCreator.CreateText(mOnlineRewardCont, "当日内保持在线一定时间即可领取奖励！", -220, 190, mOnlineRewardCont.Depth + 2, 25, UIWidget.Pivot.TopLeft, true);

            // Left-pivoted at x -284, so SetWH grows it to the right. It stays hidden until
            // AddItem finds a slot with f 1 or 2.
            mProBar = RgCreator.CreateSprite(mOnlineRewardCont, "internalNGUI/Atlas/Base3/Base3", "aty_33", -284, -19.5f, mOnlineRewardCont.Depth + 2, UIWidget.Pivot.Left);
            mProBar.SetStyle(UIBasicSprite.Type.Sliced);
            mProBar.SetFillAmountDir(UIBasicSprite.FillDirection.Horizontal);
            mProBar.active = false;

            AddItem();
        }

        void AddItem()
        {
            // The slot count is fixed at five, so ts must hold at least five entries. Slots are
            // 165 apart from x -195: -195, -30, 135, 300, 465.
            for (int i = 0; i < 5; i++)
            {
                OnlineRewardItem mRewardItem = new OnlineRewardItem();
                mRewardItemList.Add(mRewardItem);
                mRewardItem.itemCont = RgCreator.CreateContainer(mOnlineRewardCont, "tCont", -195 + i * 165, -180, 2, 0);
                mRewardItem.itemBg = RgCreator.CreateSprite(mRewardItem.itemCont, "internalNGUI/Atlas/Base3/Base3", "aty_31", 0, 0, mRewardItem.itemCont.Depth + 2, UIWidget.Pivot.Center);

                // Integer division by 60 drops the remainder, so s = 1800 shows 30 and s = 90
                // shows 1.
                mRewardItem.timeLabel = RgCreator.CreateText(mRewardItem.itemCont, Dt.inst.dOnlineReward.ts[i].s / 60 + "分钟", 0, 280, mRewardItem.itemCont.Depth + 1, 25, UIWidget.Pivot.Center, true);
                mRewardItem.timeLabel.SetOutline(0x0958d9ff, 1, 1);
                mRewardItem.actorBottom = RgCreator.CreateSprite(mRewardItem.itemCont, "internalNGUI/Atlas/Base3/Base3", "aty_34", 0, 163, mRewardItem.itemCont.Depth + 3, UIWidget.Pivot.Center);
                // The loop runs in ascending order, so the last slot with f 1 or 2 sets the final
                // bar width, 75 + i*165. For example, i = 2 gives 405, and each later slot adds
                // exactly the slot spacing.
                if (Dt.inst.dOnlineReward.ts[i].f == 1 || Dt.inst.dOnlineReward.ts[i].f == 2)
                {
                    mProBar.active = true;
                    mRewardItem.actorBottom.mUISprite.spriteName = "aty_30";
                    mProBar.SetWH(75 + i * 165, 33);

                    // Each reached slot destroys the previous marker and recreates it under its
                    // own base sprite, so the marker ends on the highest reached slot.
                    if (mActor == null)
                    {
                        mActor = RgCreator.CreateSprite(mRewardItem.actorBottom.tf, "internalNGUI/Atlas/Base3/Base3", "aty_32", -8, 54, mRewardItem.actorBottom.Depth + 1, UIWidget.Pivot.Center);
                    }
                    else
                    {
                        mActor = UtilG.Destory<RgSprite>(mActor);
                        mActor = RgCreator.CreateSprite(mRewardItem.actorBottom.tf, "internalNGUI/Atlas/Base3/Base3", "aty_32", -8, 54, mRewardItem.actorBottom.Depth + 1, UIWidget.Pivot.Center);
                    }
                }

                mRewardItem.itemTxt = RgCreator.CreateText(mRewardItem.itemBg.tf, Dt.inst.dOnlineReward.ts[i].s / 60 + "分钟奖励", 0, 100, mRewardItem.itemBg.Depth + 1, 25, UIWidget.Pivot.Center);
                mRewardItem.itemTxt.SetOutline(0x0958d9ff, 1, 1);

                // t chooses the lookup table: 1 uses the resource table and a fixed atlas, 2 uses
                // the item table with iconteam appended to the atlas path. Any other t leaves the
                // slot without an icon and itemName null.
                if (Dt.inst.dOnlineReward.ts[i].t == 1)
                {
                    CONFIG_RESOURCE mData = TableMgr.inst.GetResDataById(Dt.inst.dOnlineReward.ts[i].i);
                    mRewardItem.itemIcon = RgCreator.CreateSprite(mRewardItem.itemBg.tf, "externalNGUI/Atlas/Item/Item", mData.icon, 0, 25, mRewardItem.itemBg.Depth + 1, UIWidget.Pivot.Center);
                    mRewardItem.itemName = mData.name;
                }
                else if (Dt.inst.dOnlineReward.ts[i].t == 2)
                {
                    CONFIG_ITEM mData = TableMgr.inst.GetItemData(Dt.inst.dOnlineReward.ts[i].i);
                    mRewardItem.itemIcon = RgCreator.CreateSprite(mRewardItem.itemBg.tf, "externalNGUI/Atlas/Item/Item" + mData.iconteam, mData.icon, 0, 25, mRewardItem.itemBg.Depth + 1, UIWidget.Pivot.Center);
                    mRewardItem.itemName = mData.name;
                }
                mRewardItem.itemNum = RgCreator.CreateText(mRewardItem.itemBg.tf, Dt.inst.dOnlineReward.ts[i].n + "", 0, -28, mRewardItem.itemBg.Depth + 2, 20, UIWidget.Pivot.Center);
                mRewardItem.itemNum.SetOutline(0x1286dbff, 1, 1);

                mRewardItem.itemBtnBg = RgCreator.CreateSprite(mRewardItem.itemBg.tf, "internalNGUI/Atlas/Base3/Base3", "maze_btnr", 0, -90, mRewardItem.itemBg.Depth + 1, UIWidget.Pivot.Center);
                mRewardItem.itemBtnBg.SetStyle(UIBasicSprite.Type.Sliced);
                mRewardItem.itemBtnBg.SetWH(130, 57);

                mRewardItem.itemBtnTxt = RgCreator.CreateText(mRewardItem.itemBtnBg.tf, "领取", 0, 0, mRewardItem.itemBtnBg.Depth + 1, 25, UIWidget.Pivot.Center);

                mRewardItem.itemClick = mRewardItem.itemBtnBg.GetEventLis(false, false, true);
                // Stores the 0-based slot index on the listener so that the shared OnClickGet can
                // tell slots apart.
                mRewardItem.itemClick.parameter = i;
                mRewardItem.itemClick.onClick += OnClickGet;

                // f 0 grays the button. f 2 hides it and shows the claimed icon in its place at
                // nearly the same position.
                if (Dt.inst.dOnlineReward.ts[i].f == 0)
                {
                    mRewardItem.itemBtnBg.SetColor(Color.gray);
                }

                if (Dt.inst.dOnlineReward.ts[i].f == 2)
                {
                    mRewardItem.itemBtnBg.active = false;
                    mRewardItem.itemHaveIcon = RgCreator.CreateSprite(mRewardItem.itemBg.tf, "internalNGUI/Atlas/Base3/Base3", "aty_29", 0, -88, mRewardItem.itemBg.Depth + 1, UIWidget.Pivot.Center);
                    mRewardItem.itemHaveIcon.SetScale(0.8f);
                }
            }
        }

        void OnClickGet(GameObject go)
        {
            int _index = (int)RgView.GetListener(go).parameter;
            // Converts to 1-based for the request: the third slot (index 2) sends a=3.
            mItemIndex = _index + 1;

            // Slots with f 0 (gray) or f 2 (already claimed) ignore clicks.
            if (Dt.inst.dOnlineReward.ts[_index].f == 1)
            {
                RgNetwork.SendHttp(mRt, "action", "&key=" + "l6" + "&a=" + mItemIndex);
            }
        }

        public void UpdateItemInfo()
        {
            // Re-reads f for each slot. The null check on itemHaveIcon keeps repeated refreshes
            // from stacking claimed icons.
            for (int i = 0; i < mRewardItemList.Count; i++)
            {
                if (Dt.inst.dOnlineReward.ts[i].f == 0)
                {
                    mRewardItemList[i].itemBtnBg.SetColor(Color.gray);
                }

                if (Dt.inst.dOnlineReward.ts[i].f == 2)
                {
                    mRewardItemList[i].itemBtnBg.active = false;
                    if (mRewardItemList[i].itemHaveIcon == null)
                    {
                        mRewardItemList[i].itemHaveIcon = RgCreator.CreateSprite(mRewardItemList[i].itemBg.tf, "internalNGUI/Atlas/Base3/Base3", "aty_29", 0, -88, mRewardItemList[i].itemBg.Depth + 1, UIWidget.Pivot.Center);
                        mRewardItemList[i].itemHaveIcon.SetScale(0.8f);
                    }
                }

                // Repeats AddItem's bar and marker logic, so the bar and marker again end at the
                // highest slot with f 1 or 2.
                if (Dt.inst.dOnlineReward.ts[i].f == 1 || Dt.inst.dOnlineReward.ts[i].f == 2)
                {
                    mRewardItemList[i].actorBottom.mUISprite.spriteName = "aty_30";
                    mProBar.SetWH(75 + i * 165, 33);

                    if (mActor == null)
                    {
                        mActor = RgCreator.CreateSprite(mRewardItemList[i].actorBottom.tf, "internalNGUI/Atlas/Base3/Base3", "aty_32", -8, 54, mRewardItemList[i].actorBottom.Depth + 1, UIWidget.Pivot.Center);
                    }
                    else
                    {
                        mActor = UtilG.Destory<RgSprite>(mActor);
                        mActor = RgCreator.CreateSprite(mRewardItemList[i].actorBottom.tf, "internalNGUI/Atlas/Base3/Base3", "aty_32", -8, 54, mRewardItemList[i].actorBottom.Depth + 1, UIWidget.Pivot.Center);
                    }
                }
            }
            // mItemIndex - 1 recovers the clicked slot. The prompt joins that slot's amount label
            // text with its formatted reward name.
            UWinTool.ShowTextPrompt(mRt, "获得" + mRewardItemList[mItemIndex - 1].itemNum.Text + MultiLanguage.inst.Format(mRewardItemList[mItemIndex - 1].itemName));
        }
        #endregion
    }


    /// <summary>
    /// 在线奖励子项类
    /// </summary>
    public class OnlineRewardItem
    {
        public RgContainer itemCont;
        public RgLabel timeLabel;//时间

        /// <summary>
        /// Base sprite under each slot; its sprite changes to aty_30 once the slot is reached, and
        /// it is the parent of mActor.
        /// </summary>
        public RgSprite actorBottom;

        public RgSprite itemBg;//奖励图片

        public RgSprite itemIcon;//奖励图标
        public RgLabel itemTxt;//分钟奖励描述

        public RgLabel itemNum;//奖励数量描述
        public RgSprite itemBtnBg;//领取按钮背景
        public RgLabel itemBtnTxt;//领取按钮文本
        public UIEventListener itemClick;

        /// <summary>
        /// Stays null until f 2 is first seen for this slot; UpdateItemInfo uses the null test to
        /// create it only once.
        /// </summary>
        public RgSprite itemHaveIcon;
        /// <summary>
        /// Raw name from the config table, passed through MultiLanguage.inst.Format only when the
        /// prompt is shown.
        /// </summary>
        public string itemName;
    }
}
