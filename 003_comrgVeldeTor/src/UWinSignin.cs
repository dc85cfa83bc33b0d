/*
 * Builds a sign-in reward grid from Dt.inst.dSign.ts and handles claiming the current day's
 * reward. AddStatic rebuilds the whole window and creates one RewardItem per ts entry in order, so
 * mItemList[i] matches ts[i]. While building, it records the entry flagged f == 1 in mSignNumber
 * and mCanSign. A click sends one HTTP action with that day number. UpdateSignInfo reads the f
 * flags from ts again, so it relies on them being updated before it runs; it then shows the reward
 * and marks the newly claimed cell.
 */
using UnityEngine;
using System.Collections.Generic;
using obdelin;


namespace com.rg.VeldeTor {
    public class UWinSignin : UWin {

        public UMain mRt;
        public RgContainer mSigninCont;
        /// <summary>
        /// The i value of the claimable entry. Later code uses mSignNumber - 1 as an index into
        /// both ts and mItemList, so entries must be numbered from 1 in list order.
        /// </summary>
        private int mSignNumber;
        private RgSprite mSignBtnBg;
        private RgLabel mSignTxt;
        /// <summary>
        /// AddStatic only ever sets this to true. OnClickSign clears it, so a second click sends no
        /// request.
        /// </summary>
        private bool mCanSign = false;
        private RgTexture mCaseBg;
        private List<RewardItem> mItemList = new List<RewardItem>();

        public UWinSignin() {

        }

        public void Init(UMain _rt) {
            base.Init(_rt);
            mRt = _rt;
            AddStatic();
        }

        public void AddStatic() {
            mSigninCont = UtilG.Destory<RgContainer>(mSigninCont);
            // Cleared together with the container so list indexes stay aligned with ts after a
            // rebuild.
            mItemList.Clear();
            mSigninCont = RgCreator.CreateContainer(this, "mWinCont", 0f, 0f, 0, 0f);
            mCaseBg = RgCreator.CreateTexture(mSigninCont, "externalNGUI/Textures/signin_02", "signin_02", 120f, 5f, mSigninCont.Depth + 2, UIWidget.Pivot.Center, false);
            RgSprite caseBg = RgCreator.CreateSprite(mCaseBg.tf, "internalNGUI/Atlas/Base3/Base3", "aty_36", 225f, 255f, mCaseBg.Depth + 1, UIWidget.Pivot.Center);
            //创建奖励项
            for (int i = 0; i < Dt.inst.dSign.ts.Count; i++) {
                RewardItem item = new RewardItem();
                // Lays cells out six per row: x = -300 + (i % 6) * 120 and y = 150 - 106 * (i /
                // 6). For i = 7 that gives column 1, row 1, so x = -180 and y = 44.
                item.itemCont = RgCreator.CreateContainer(mCaseBg.tf, "itemCont", -300 + i % 6 * 120, 150 - 106 * (i / 6), 2);
                item.itemBg = RgCreator.CreateSprite(item.itemCont, "externalNGUI/Atlas/Item/Item", "itembg1", 0f, 0f, mCaseBg.Depth + 1, UIWidget.Pivot.Center);
                item.itemDay = RgCreator.CreateText(item.itemBg.tf, Dt.inst.dSign.ts[i].i +"", -50f, 55, item.itemBg.Depth + 5, 20, UIWidget.Pivot.Left);
                item.itemDay.SetColor(0xf24d6dff);
                item.itemDay.SetOutline(0xffffffff,2,2);

                // c holds "id,count". For c = "5,3" the id is 5, which is looked up in the table
                // for the entry's type, and the count is 3, shown as "+3".
                int curItemId = int.Parse(Dt.inst.dSign.ts[i].c.Split(',')[0]);
                int curItemNum = int.Parse(Dt.inst.dSign.ts[i].c.Split(',')[1]);
                item.itemType = Dt.inst.dSign.ts[i].t;
                // Type 1 reads the resource table, type 2 the item table and type 3 the clothes
                // table. Any other type gets only a background and labels.
                if (item.itemType == 1) {
                    CONFIG_RESOURCE resData = TableMgr.inst.GetResDataById(curItemId);
                    item.itemIcon = RgCreator.CreateSprite(item.itemBg.tf, "externalNGUI/Atlas/Item/Item", resData.classify, 0f, 0f, item.itemBg.Depth + 1, UIWidget.Pivot.Center);
                    item.itemTeam = string.Empty;
                    item.itemIcon.SetScale(0.8f);
                } else if (item.itemType == 2) {
                    CONFIG_ITEM cItemData = TableMgr.inst.GetItemData(curItemId);
                    // The frame sprite follows the item's level, so lvl "3" gives "itembg3". An
                    // empty lvl keeps the default "itembg1".
                    if (!string.IsNullOrEmpty(cItemData.lvl)) {
                        int curLvl = int.Parse(cItemData.lvl);
                        item.itemBg.mUISprite.spriteName = "itembg" + curLvl;
                    }
                    // The atlas path is suffixed with iconteam. The suffix is stored in itemTeam
                    // so ShowGetItem can load the icon from the same atlas.
                    item.itemIcon = RgCreator.CreateSprite(item.itemBg.tf, "externalNGUI/Atlas/Item/Item" + cItemData.iconteam, cItemData.icon, 0f, 0f, item.itemBg.Depth + 1, UIWidget.Pivot.Center);
                    item.itemTeam = cItemData.iconteam;
                    item.itemIcon.SetScale(0.6f);
                    // Draws one star per point of star, 15 apart from x = -38. For star 3 the
                    // stars sit at -38, -23 and -8.
                    for (int j = 0; j < int.Parse(cItemData.star); j++) {
                        RgSprite star = RgCreator.CreateSprite(item.itemBg.tf, "internalNGUI/Atlas/Base2/Base2", "choose_card07", -38 + j * 15, 40, item.itemBg.Depth + 1, UIWidget.Pivot.Center);
                    }
                } else if (item.itemType == 3) {
                    CONFIG_CLOTHES cClothesData = TableMgr.inst.GetClothesData(curItemId);
                    int curLvl = cClothesData.lvl;
                    item.itemBg.mUISprite.spriteName = "itembg" + curLvl;
                    RgSprite headBg = RgCreator.CreateSprite(item.itemBg.tf, "internalNGUI/Atlas/Base3/Base3", "aty_38", 0f, 0f, item.itemBg.Depth + 2, UIWidget.Pivot.Center);
                    // headTeam is kept so ShowGetItem can rebuild this head sprite from the
                    // matching atlas.
                    item.itemHead = RgCreator.CreateSprite(headBg.tf, "externalNGUI/Atlas/Head/Head" + cClothesData.iconteam, cClothesData.smallhead, 0f, 0f, item.itemBg.Depth + 1, UIWidget.Pivot.Center);
                    item.headTeam = cClothesData.iconteam;
                    item.itemHead.SetScale(0.6f);
                    RgSprite badgeBg = UtilUI.GetClothBadge(headBg.tf, curItemId, 15f, 40f, headBg.Depth + 1, false);
                    badgeBg.SetScale(0.6f);
                }
                // f == 1 marks the claimable day, and f == 2 an already claimed one, which gets
                // the aty_37 overlay. If several entries have f == 1, the last one sets
                // mSignNumber.
                if (Dt.inst.dSign.ts[i].f == 1) {
                    mCanSign = true;
                    mSignNumber = Dt.inst.dSign.ts[i].i;
                } else if (Dt.inst.dSign.ts[i].f == 2) {
                    item.itemHasBg = RgCreator.CreateSprite(item.itemBg.tf, "internalNGUI/Atlas/Base3/Base3", "aty_37", 0f, 0f, item.itemBg.Depth + 3, UIWidget.Pivot.Center);
                }
                // A count of 1 shows an empty label, so only counts above 1 display a "+n".
                if (curItemNum > 1) {
                    item.itemNum = RgCreator.CreateText(item.itemBg.tf, "+" + curItemNum, 42f, -40f, item.itemBg.Depth + 5, 18, UIWidget.Pivot.Right);
                } else {
                    item.itemNum = RgCreator.CreateText(item.itemBg.tf, string.Empty, 42f, -40f, item.itemBg.Depth + 5, 18, UIWidget.Pivot.Right);
                }
                item.itemNum.SetColor(0x1a82cbff);
                item.itemNum.SetOutline(0xffffffff,1,1);
                mItemList.Add(item);
            }
            RgLabel textLabel = RgCreator.CreateText(mCaseBg.tf, "(" + Dt.inst.dSign.t + "天后初始化)", 260f, -290, mCaseBg.Depth + 1, 20, UIWidget.Pivot.Center);
            textLabel.SetColor(0x1588c9ff);
            mSignBtnBg = RgCreator.CreateSprite(mCaseBg.tf, "internalNGUI/Atlas/Base2/Base2", "binfo_09", 0f, -265f, mCaseBg.Depth + 1, UIWidget.Pivot.Center);
            mSignTxt = RgCreator.CreateText(mSignBtnBg.tf, "签到", 0f, 0f, mSignBtnBg.Depth + 1, 30, UIWidget.Pivot.Center);
            // The click handler is attached only when a day is claimable. Otherwise the button is
            // greyed and its text changed.
            if (mCanSign) {
                mSignBtnBg.GetEventLis(true, false, true).onClick += OnClickSign;
            } else {
                mSignBtnBg.SetColor(Color.gray);
                mSignTxt.Text = "已签到";
            }
        }

        void OnClickSign(GameObject go) {
            if (mCanSign) {
                mCanSign = false;
                // The request carries only the day number. The grid and button are not changed
                // here; UpdateSignInfo does that.
                RgNetwork.SendHttp(mRt, "action", "&key=l1&a=" + mSignNumber, 0);
            }
        }

        public void UpdateSignInfo() {
            // A type-1 reward shows a text prompt only for ids "1001" and "1002", and other type-1
            // ids show nothing. Every other type opens the ShowGetItem popup.
            if (mItemList[mSignNumber - 1].itemType == 1) {
                if (Dt.inst.dSign.ts[mSignNumber - 1].c.Split(',')[0] == "1001") {
                    UWinTool.ShowTextPrompt(mRt, "获得" + Dt.inst.dSign.ts[mSignNumber - 1].c.Split(',')[1] + "金币", 10, 0f);
                } else if (Dt.inst.dSign.ts[mSignNumber - 1].c.Split(',')[0] == "1002") {
                    UWinTool.ShowTextPrompt(mRt, "获得" + Dt.inst.dSign.ts[mSignNumber - 1].c.Split(',')[1] + "钻石", 10, 0f);
                }
            } else {
                ShowGetItem();
            }
            // Finds the first entry flagged 2 that has no overlay yet, which is the day just
            // claimed. It adds the overlay and greys the button. It stops after one cell; if none
            // matches, the button stays as it was.
            for (int i = 0; i < Dt.inst.dSign.ts.Count; i++) {
                if (Dt.inst.dSign.ts[i].f == 2 && mItemList[i].itemHasBg == null) {
                    mItemList[i].itemHasBg = RgCreator.CreateSprite(mItemList[i].itemBg.tf, "internalNGUI/Atlas/Base3/Base3", "aty_37", 0f, 0f, mItemList[i].itemBg.Depth + 3, UIWidget.Pivot.Center);
                    mSignBtnBg.SetColor(Color.gray);
                    mSignTxt.Text = "已签到";
                    break;
                }
            }
        }

        /// <summary>
        /// Builds a popup over the grid from the widgets of cell mSignNumber - 1. It copies the
        /// cell's frame sprite name, and for types 2 and 3 also its icon or head, using the stored
        /// team suffixes. A type-1 reward shows only the frame.
        /// </summary>
        void ShowGetItem() {
            RgTexture showBg = RgCreator.CreateTexture(mCaseBg.tf, "externalNGUI/Textures/signin_03", "signin_03", 0f, -10f, mCaseBg.Depth + 20, UIWidget.Pivot.Center, false);
            showBg.SetScale(0.1f);
            // The popup starts at scale 0.1 and grows toward 1.0.
            TweenScale ts = showBg.SetTweenTowardScale(1.0f, 0.5f, UITweener.Style.Once, UITweener.Method.EaseOut);
            RgSprite showIcon = RgCreator.CreateSprite(showBg.tf, "externalNGUI/Atlas/Item/Item", mItemList[mSignNumber - 1].itemBg.mUISprite.spriteName, 0f, -10f, showBg.Depth + 1, UIWidget.Pivot.Center);
            showIcon.SetScale(1.8f);
            if (mItemList[mSignNumber - 1].itemType == 2) {
                RgSprite icon = RgCreator.CreateSprite(showIcon.tf, "externalNGUI/Atlas/Item/Item" + mItemList[mSignNumber - 1].itemTeam, mItemList[mSignNumber - 1].itemIcon.mUISprite.spriteName, 0f, 0f, showIcon.Depth + 1, UIWidget.Pivot.Center);
            } else if (mItemList[mSignNumber - 1].itemType == 3) {
                RgSprite headBg = RgCreator.CreateSprite(showIcon.tf, "internalNGUI/Atlas/Base3/Base3", "aty_38", 0f, 0f, showIcon.Depth + 2, UIWidget.Pivot.Center);
                RgSprite headSp = RgCreator.CreateSprite(headBg.tf, "externalNGUI/Atlas/Head/Head" + mItemList[mSignNumber - 1].headTeam, mItemList[mSignNumber - 1].itemHead.mUISprite.spriteName, 0f, 0f, showIcon.Depth + 1, UIWidget.Pivot.Center);
                headSp.SetScale(0.6f);
            }
            RgSprite hasDouble = RgCreator.CreateSprite(showIcon.tf, "internalNGUI/Atlas/Base3/Base3", "aty_35", -20f, 58, showIcon.Depth + 1, UIWidget.Pivot.Center);
            hasDouble.SetScale(0.6f);
            // When the scale tween ends, an alpha tween fades the popup, and when that ends the
            // popup is destroyed. The true argument registers each callback as one-shot, so it
            // runs only once.
            EventDelegate.Add(ts.onFinished, () => {
                TweenColor tc = showBg.SetTweenTowardAlpha(0.1f, 2, UITweener.Style.Once);
                EventDelegate.Add(tc.onFinished, () => {
                    showBg = UtilG.Destory<RgTexture>(showBg);
                }, true);
            }, true);
        }
    }

    /// <summary>
    /// Holds the widgets and reward type of one sign-in grid cell, in the same order as the ts
    /// entries.
    /// </summary>
    public class RewardItem {
        public RgContainer itemCont;
        public RgSprite itemBg;
        /// <summary>
        /// Empty for type 1; for type 2 it is the atlas suffix that ShowGetItem reuses.
        /// </summary>
        public string itemTeam;
        public RgSprite itemIcon;
        public string headTeam;
        public RgSprite itemHead;
        public RgLabel itemDay;
        public RgLabel itemNum;
        public RgSprite itemHasBg;//是否已领取
        public int itemType = 0;//1=money;2=item;3=hero
    }
}
