/*
 * Builds a cumulative top-up reward window with a header, current and remaining amount labels, a
 * top-up button, a row of nine tier markers and three reward slots. AddStatic rebuilds everything
 * under mTotalPayCont and then calls AddPayInfo, CurAward and AddItem in that order. The order
 * matters because CurAward indexes the tier entries AddPayInfo has just filled. CurAward
 * highlights one tier and moves the arrow container onto it. The button's click calls
 * mRt.UpdateWinGem.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

namespace com.rg.VeldeTor
{
    public class UWinTotalPay : UWin
    {

        public UMain mRt;
        public RgContainer mTotalPayCont;
        private RgTexture mCaseBg;
        private RgContainer mCurAwardCont;
        private List<AwardInfo> mAwardInfoList = new List<AwardInfo>();
        private List<AwardItem> mAwardItemList = new List<AwardItem>();
        public UWinTotalPay()
        {
        }

        public void Init(UMain _rt)
        {
            base.Init(_rt);
            mRt = _rt;
            AddStatic();
        }

        public void AddStatic()
        {
            Debug.Log("累计充值！！！");
            mTotalPayCont = UtilG.Destory<RgContainer>(mTotalPayCont);
            mTotalPayCont = RgCreator.CreateContainer(this, "mTotalPayCont", 0f, 0f, 0, 0f);
            RgLabel time = RgCreator.CreateText(mTotalPayCont, "活动时间：2015.10.15-2015.10.21", -30f, 265f, mTotalPayCont.Depth + 2, 22, UIWidget.Pivot.Center, true);
            time.SetColor(0xfd6784ff);
            // The runs of spaces in the text leave room for the gem sprite placed on the label at
            // x 180.
            RgLabel curPay = RgCreator.CreateText(mTotalPayCont, "您当前已储值        " + 500, -255f, -170f, mTotalPayCont.Depth + 2, 25, UIWidget.Pivot.Left, true);
            RgSprite curGem = RgCreator.CreateSprite(curPay.tf, "internalNGUI/Atlas/Base2/Base2", "shop14", 180f, 0f, curPay.Depth + 1, UIWidget.Pivot.Center);
            // This label is right-pivoted at x 520, so its gem sits at -230, to the left of its
            // right edge.
            RgLabel nextPay = RgCreator.CreateText(mTotalPayCont, "再储值        " + 500 + " 即可获得奖励", 520f, -170f, mTotalPayCont.Depth + 2, 25, UIWidget.Pivot.Right, true);
            RgSprite nextGem = RgCreator.CreateSprite(nextPay.tf, "internalNGUI/Atlas/Base2/Base2", "shop14", -230f, 0f, nextPay.Depth + 1, UIWidget.Pivot.Center);
            curPay.SetOutline(0x4f52adff, 1, 1);
            nextPay.SetOutline(0x4f52adff, 1, 1);

            RgSprite rePay = RgCreator.CreateSprite(mTotalPayCont, "internalNGUI/Atlas/Base3/Base3", "maze_btnr", 470f, -260f, mTotalPayCont.Depth + 2, UIWidget.Pivot.Center);
            rePay.SetStyle(UIBasicSprite.Type.Sliced);
            rePay.SetWH(140f, 67f);
            RgLabel rePayText = RgCreator.CreateText(rePay.tf, "充值", 0f, 0f, rePay.Depth + 1, 25, UIWidget.Pivot.Center);
            // No amount is passed; the click only logs and calls UpdateWinGem on the UMain.
            rePay.GetEventLis(true, false, true).onClick += (GameObject go) => {
                Debug.Log("充值!!!!");
                mRt.UpdateWinGem();
            };
            // Cleared before AddPayInfo so the list holds only the nine tiers just created, which
            // CurAward then indexes.
            mAwardInfoList.Clear();
            AddPayInfo();
            CurAward(0);
            AddItem();
        }

        void AddPayInfo()
        {
            // These strings are display labels only and are not parsed. There is one tier per
            // string, at x = -225 + i * 90, so the last of the nine sits at x = 495.
            string[] num = { "500", "1000", "2000", "4000", "8000", "1.5w", "2w", "3W", "5W" };
            for (int i=0;i<num.Length;i++)
            {
                AwardInfo info = new AwardInfo();
                info.itemCont = RgCreator.CreateContainer(mTotalPayCont, "tCont", -225+i*90, 0f, mTotalPayCont.Depth+2, 0f);
                info.itemGem = RgCreator.CreateSprite(info.itemCont, "internalNGUI/Atlas/Base2/Base2", "gem_gray", 0f, 90, info.itemCont.Depth + 2,UIWidget.Pivot.Center);
                info.gemNum = RgCreator.CreateText(info.itemCont, num[i], 0f, 50, info.itemCont.Depth + 2,25,UIWidget.Pivot.Center,true);
                info.gemNum.SetOutline(0x4f52adff, 1, 1);
                info.itemBom= RgCreator.CreateSprite(info.itemCont, "internalNGUI/Atlas/Base3/Base3", "aty_27", 0f, -105, info.itemCont.Depth + 1, UIWidget.Pivot.Center);
                mAwardInfoList.Add(info);
            }
        }

        /// <summary>
        /// Swaps every tier to the gray look except idx, which gets the highlighted sprites. It
        /// then rebuilds the arrow marker under that tier's container. idx must lie within
        /// mAwardInfoList, or the index lookup throws.
        /// </summary>
        void CurAward(int idx)
        {
            for(int i = 0 ; i < mAwardInfoList.Count ;i++)
            {
                if(i == idx)
                {
                    mAwardInfoList[i].itemBom.mUISprite.spriteName = "aty_26";
                    mAwardInfoList[i].itemGem.mUISprite.spriteName = "shop14";
                }
                else
                {
                    mAwardInfoList[i].itemBom.mUISprite.spriteName = "aty_27";
                    mAwardInfoList[i].itemGem.mUISprite.spriteName = "gem_gray";
                }
            }
            // The previous marker container is destroyed before the new one is created, so only
            // one arrow set exists at a time. Because it is parented to the tier's container, it
            // sits at that tier's position.
            mCurAwardCont = UtilG.Destory<RgContainer>(mCurAwardCont);
            mCurAwardCont = RgCreator.CreateContainer(mAwardInfoList[idx].itemCont.tf, "CurCont", 0f, 0f, mAwardInfoList[idx].itemCont.Depth);
            RgSprite arrow = RgCreator.CreateSprite(mCurAwardCont, "internalNGUI/Atlas/Base3/Base3", "aty_25", 0f, 55, mCurAwardCont.Depth + 1, UIWidget.Pivot.Center);
            RgSprite sanjiao = RgCreator.CreateSprite(mCurAwardCont, "internalNGUI/Atlas/Base3/Base3", "aty_28", -6f, -36, mCurAwardCont.Depth + 1, UIWidget.Pivot.Center);
        }

        void AddItem()
        {
            // Places three slots at x -210, -60 and 90. Each shows only a scaled background frame.
            for(int i = 0 ;i < 3 ;i ++)
            {
                AwardItem item = new AwardItem();    
                item.itemCont = RgCreator.CreateContainer(mTotalPayCont, "itemCont", -210 + i * 150, -260f, mTotalPayCont.Depth + 2, 0f);
                item.itemBg = RgCreator.CreateSprite(item.itemCont, "internalNGUI/Atlas/Base2/Base2", "beibao_03", 0f, 0f, item.itemCont.Depth + 1, UIWidget.Pivot.Center);
                item.itemBg.SetScale(0.8f);
            }
        }
    }

    /// <summary>
    /// Holds the container, gem sprite, amount label and bottom sprite of one top-up tier. CurAward
    /// swaps these sprites to mark the selected tier.
    /// </summary>
    public class AwardInfo
    {
        public RgContainer itemCont;
        public RgSprite itemGem;
        public RgLabel gemNum;
        public RgSprite itemBom;

    }

    /// <summary>
    /// Holds the widgets of one reward slot in the top-up window.
    /// </summary>
    public class AwardItem
    {
        public RgContainer itemCont;
        public RgSprite itemBg;
        public RgSprite itemIcon;
        public RgLabel temNum;

    }
}
