/*
 * Builds a paged ad board. AddStatic creates the container, the cover layer, the background, the
 * close, refresh and page buttons and a clipped mask, then AddAdItem fills the mask with up to
 * eight AdItem cells for the current page from Dt.inst.dPoster.ts. A coroutine counts down before
 * a refresh is allowed, and RefreshData rebuilds the cells and restarts that countdown. Clicking a
 * cell sends "ftekiya" with that poster's friend id and closes the window. CloseWin stops the
 * countdown, destroys the container and asks the main UI to remove the window.
 */
using System.Collections;
using System.Collections.Generic;
using com.rg.VeldeTor;
using UnityEngine;

namespace com.rg.VeldeTor {
public class UWinAd : UWin
{
	public UMain mRt;//主界面
	public RgContainer mAdCont;
	public RgTexture mCaseBg;
	public RgSprite mCurItem;		// 当前展示类型SP
	public int mCurIndex = 0;	// 当前展示的广告位

    public List<AdItem> mAdItemList = new List<AdItem>();
   
    public RgContainer mMask;

    /// <summary>
    /// When false, the close button shows a prompt instead of closing.
    /// </summary>
    public bool mCanOut = true;
    /// <summary>
    /// Set only by TimeCount; Refresh ignores clicks until the countdown ends.
    /// </summary>
    public bool mCanRefresh = false;

	RgLabel tRefreshCDTxt;
    public ITask mTimeTask;
	int timeCount = 6;
	/// <summary>
	/// One-based page; page n shows posters (n-1)*8 through n*8-1.
	/// </summary>
	int pageNum = 1;

	public void Init(UMain _rt) {
		// Calls the one-argument base Init, so the scene camera is left alone and the base
		// CloseWin will not re-enable it.
		base.Init(_rt);
		mRt = _rt;
		// mRt must be set first, because AddStatic reads mRt.uHomeInfo and mRt.newBoard.
		AddStatic();
		if (!UMain.mr.uHomeInfo.IsAskFriend)
		{
			LessonMgr.inst.LessonContinue(7, 36);
		}
	}

	public void AddStatic() {
		// Destroys any earlier container first, so calling AddStatic again does not stack a second
		// board.
		mAdCont = UtilG.Destory(mAdCont);
		mAdCont = RgCreator.CreateContainer(this, "mAdCont", 0, 0, 0, 0);
        mAdCont.SetPanel().depth = 26;

        UtilUI.CreateCoverLayer(mAdCont, 255, 0.5f, -1);

		mCaseBg = RgCreator.CreateTexture(mAdCont, "externalNGUI/Textures/ad_01", "ad_01", 0, 0, 10, UIWidget.Pivot.Center,false);
		RgSprite mCloseBtn = RgCreator.CreateSprite(mCaseBg.tf, "internalNGUI/Atlas/Base4/Base4", "gb", 470, 260, mCaseBg.Depth + 1, UIWidget.Pivot.Center);
		mCloseBtn.GetEventLis().onClick += (_go) => {
            if(!mCanOut)
            {
                UWinTool.ShowTextPrompt(UMain.mr,"先查看下广告吧",10);
                return;
            }
            CloseWin();
		};

		RgSprite tRefreshBtn = RgCreator.CreateSprite(mCaseBg.tf, "internalNGUI/Atlas/Base4/Base4", "gx", 360, 260, mCaseBg.Depth + 1, UIWidget.Pivot.Center);
		tRefreshBtn.GetEventLis().onClick += Refresh;
		// The starting text is replaced on the first step of the TimeCount coroutine.
		tRefreshCDTxt = RgCreator.CreateText(mCaseBg.tf, UtilUI.TimeShow(100), 360, 217, mCaseBg.Depth + 1);
		tRefreshCDTxt.SetOutline(Color.white,1,1);
		tRefreshCDTxt.SetColor(0xF26590FF);

    
		RgSprite mBook = RgCreator.CreateSprite(mCaseBg.tf, "internalNGUI/Atlas/Base4/Base4", "z3", 500, -275, mCaseBg.Depth + 1);
		mBook.GetEventLis().onClick += PageRight;
        RgSprite mBook2 = RgCreator.CreateSprite(mCaseBg.tf, "internalNGUI/Atlas/Base4/Base4", "z3", -500, -275, mCaseBg.Depth + 1);
        // The same arrow sprite, turned 180 degrees, serves as the left page button.
        mBook2.RY = 180f;
        mBook2.GetEventLis().onClick += PageLeft;

		mMask = UtilG.Destory(mMask);
        // Cells are created under this mask, so anything outside the 1010x420 area is clipped.
        mMask = UtilUI.CreateMask(mAdCont, new Vector3(0,-25,0), new Vector4(0, 0, 1010, 420), 28, UIDrawCall.Clipping.SoftClip);
        // A nearly transparent sliced sprite with a collider over the middle of the board.
        RgSprite mMaskOpenClick = RgCreator.CreateSprite(mCaseBg.tf, "internalNGUI/Atlas/Base/Base", "bg_white", 0, -55, mMask.Depth + 1);
        mMaskOpenClick.SetStyle(UIBasicSprite.Type.Sliced);
        mMaskOpenClick.SetWH(660, 470);
        mMaskOpenClick.GetCollider();
        mMaskOpenClick.SetAlpha(0.01f);

        // With no posters, a placeholder text is shown, and AddAdItem later returns without
        // creating cells.
        if (Dt.inst.dPoster.ts == null || Dt.inst.dPoster.ts.Count == 0)
        {
            RgLabel blank = RgCreator.CreateText(mMask, "还没有商品上架", 0, 50, mCaseBg.Depth + 1, 50, UIWidget.Pivot.Center, true);
            blank.SetColor(Color.black);
            blank.SpacingX = 5;
            RgLabel stallText = RgCreator.CreateText(mCaseBg.tf, "本学院上架的物品请在交易所查看", 0, -190, mCaseBg.Depth + 1, 20, UIWidget.Pivot.Center);
            stallText.SetColor(0xE6454CFF);
            // Declared outside the click handler, so once it is set true it stays true for later
            // clicks.
            bool isHaveStall = false;
            if (!mRt.uHomeInfo.IsAskFriend)
            {
                RgSprite stallBtn = RgCreator.CreateSprite(mMask, "internalNGUI/Atlas/Base/Base", "btn_05", 0, -80, mCaseBg.Depth + 1);
                RgLabel stallBtnText = RgCreator.CreateText(stallBtn.tf, "上架货品", 0, 0, stallBtn.Depth + 1, 25, UIWidget.Pivot.Center);
                stallBtn.GetEventLis().onClick += (_go) =>
                {
                    // Searches the built buildings for mId 300012; if none is found, a prompt is
                    // shown instead of sending the request.
                    foreach (Build b in mRt.newBoard.mDicHadBuild.Values)
                    {
                        if (b.mId == 300012)
                        {
                            isHaveStall = true;
                            break;
                        }
                    }
                    if (isHaveStall)
                    {
                        CloseWin();
                        RgNetwork.SendHttp(UMain.mr, "utekiya");
                    }
                    else
                    {
                        UWinTool.ShowTextPrompt(mRt, "请先建造交易所", 10);
                    }
                };
            }
         }
        AddAdItem();
        // Stored so CloseWin can stop the countdown.
        mTimeTask = TaskManager.inst.RunSimpleTask(TimeCount());
	}

    void Refresh(GameObject _go)
    {
		// Clicks during the countdown do nothing; this only sends the request and does not rebuild
		// the cells.
		if (mCanRefresh)
			RgNetwork.SendHttp(UMain.mr, "poster", string.Empty, 1);
    }

    public void RefreshData()
    {
        AddAdItem();
        // Restarts the six-second countdown, so refresh is locked again.
        mTimeTask = TaskManager.inst.RunSimpleTask(TimeCount());
    }

    public void PageLeft(GameObject _go)
    {
        // Stops at page 1.
        if (pageNum > 1)
        {
            pageNum--;
            AddAdItem();
        }
    }

    public void PageRight(GameObject _go)
    {
        int totalPage=0;
        // Ceiling division by eight cells per page: 17 posters give 17/8+1 = 3 pages, and 16 give
        // 2. With zero posters totalPage is 0 and the page does not change.
        if (Dt.inst.dPoster.ts.Count % 8 != 0)
        {
            totalPage = Dt.inst.dPoster.ts.Count / 8 + 1;
        }
        else
        {
            totalPage = Dt.inst.dPoster.ts.Count / 8;
        }
        if (pageNum < totalPage)
        {
            pageNum++;
            AddAdItem();
        }
    }

    public IEnumerator TimeCount()
    {
        // Shows 5, 4, …, 0 with a one-second wait after each, so refresh unlocks about six seconds
        // after the start.
        timeCount = 6;
        mCanRefresh = false;
        while (timeCount > 0)
        {
            timeCount--;
            tRefreshCDTxt.Text = UtilUI.TimeShow(timeCount);
            yield return new _Wait(1f);
        }
        mCanRefresh = true;
    }

    void AddAdItem()
	{
        // With no posters, any existing cells are kept unchanged.
        if (Dt.inst.dPoster.ts == null || Dt.inst.dPoster.ts.Count == 0)
        {
            return;
        }
        // Destroys the previous page's cells before the new ones are built.
        if (mAdItemList != null && mAdItemList.Count > 0)
        {
            for (int i = 0; i < mAdItemList.Count; i++)
            {
                mAdItemList[i].RemoveSelf();
            }
            mAdItemList.Clear();
        }
		for (int i = 0; i < Dt.inst.dPoster.ts.Count; i++)
		{
            if (i >= (pageNum - 1)*8 && i < pageNum*8)
            {
                // Position within the page, from 0 to 7, while idx stays the global poster index.
                int tempIndex = i - (pageNum - 1)* 8;
                // Four columns 250 apart from x=-380 and two rows at y=100 and y=-105. For
                // example, i=13 on page 2 gives tempIndex 5, so column 1 and row 1, which is
                // x=-130 and y=-105.
                AdItem ad = new AdItem(mMask, i, -380 + (tempIndex % 4) * 250, 100 - (tempIndex / 4) * 205, mCaseBg.Depth + 1);
    			mAdItemList.Add(ad);
            }
		}
    }
		

	/// <summary>
	/// One ad cell, built entirely from the poster at its global index.
	/// </summary>
	public class AdItem
	{
		public RgContainer itemCont;
		public RgSprite    itemBg;
		public RgSprite    itemIcon;
		public RgLabel     itemNum;
		public RgLabel     itemName;
		public RgSprite    mPlayerHead;
        public RgSprite mLevelBg;
		public RgLabel mLevel;
		public RgLabel mName;
		public RgSprite costBg;
		public RgSprite costIcon;
		public RgLabel costNum;
        public RgSprite itemLine;
		public int itemIndex;
		public UIEventListener itemClick;
        public obdelin.CONFIG_ITEM mItemData;
        public int mBid;
        public int mLvl;
        public long mFriID;
        public string mItemStr;
        public string mFriStr;
        public AdItem(RgContainer cont, int idx, float x, float y, int depth)
		{
			itemCont = RgCreator.CreateContainer(cont, "itemCont", x, y,10);
            itemBg = RgCreator.CreateSprite(itemCont, "internalNGUI/Atlas/Base4/Base4", "d1", 0, 0, depth, UIWidget.Pivot.Center);
			itemIndex = idx;
            mBid = Dt.inst.dPoster.ts[idx].i;
            mLvl = Dt.inst.dPoster.ts[idx].sp;
            mItemStr = Dt.inst.dPoster.ts[idx].item;
            mFriStr = Dt.inst.dPoster.ts[idx].fri;
            // fri is comma-separated: field 0 is the friend id, 1 the head sprite name, 2 the
            // level text and 3 the name.
            mFriID = System.Convert.ToInt64(mFriStr.Split(',')[0]);

            // item is comma-separated: field 0 is the item id, 1 the count and 2 the cost.
            mItemData =TableMgr.inst.GetItemData(int.Parse(mItemStr.Split(',')[0]));
            itemIcon = RgCreator.CreateSprite(itemBg.tf, "externalNGUI/Atlas/Item/Item" + mItemData.iconteam, mItemData.icon, -70, 15, itemBg.Depth + 1);
            itemIcon.SetScale(0.7f);
            itemNum = RgCreator.CreateText(itemBg.tf, "X" + mItemStr.Split(',')[1], -10, 15, itemBg.Depth + 2, 20, UIWidget.Pivot.Center);
            itemNum.SetOutline(0x0D83A7FF,1,1);
			itemName = RgCreator.CreateText(itemBg.tf, MultiLanguage.inst.Format(mItemData.name), -50, -40, itemBg.Depth + 3,20);
			itemName.SetOutline(0xA5683BFF, 1, 1);
            string str;
            int qNum;
            // sp picks a sprite band and one to five icons; the bands are above 500000, above
            // 10000, above 250, and the rest. For example, 1500 gives "z2" with 3 icons, and
            // exactly 250 falls into the last band with 5 icons.
            if (mLvl > 500000)
            {
                str = "g1";
                if (mLvl > 9999999)
                {
                    qNum = 5;
                }
                else if (mLvl > 5000000)
                {
                    qNum = 4;
                }
                else if (mLvl > 2000000)
                {
                    qNum = 3;
                }
                else if (mLvl > 1000000)
                {
                    qNum = 2;
                }
                else
                {
                    qNum = 1;
                }
            }
            else if (mLvl > 10000)
            {
                str = "g2";
                if (mLvl > 200000)
                {
                    qNum = 5;
                }
                else if (mLvl > 100000)
                {
                    qNum = 4;
                }
                else if (mLvl > 50000)
                {
                    qNum = 3;
                }
                else if (mLvl > 20000)
                {
                    qNum = 2;
                }
                else
                {
                    qNum = 1;
                }
            }
            else if (mLvl > 250)
            {
                str = "z2";
                if (mLvl > 5000)
                {
                    qNum = 5;
                }
                else if (mLvl > 2000)
                {
                    qNum = 4;
                }
                else if (mLvl > 1000)
                {
                    qNum = 3;
                }
                else if (mLvl > 500)
                {
                    qNum = 2;
                }
                else
                {
                    qNum = 1;
                }

            }
            else
            {
                str = "x2";
                if (mLvl > 150)
                {
                    qNum = 5;
                }
                else if (mLvl > 90)
                {
                    qNum = 4;
                }
                else if (mLvl > 40)
                {
                    qNum = 3;
                }
                else if (mLvl > 10)
                {
                    qNum = 2;
                }
                else
                {
                    qNum = 1;
                }
            }
            for (int i = 0; i < qNum; i++)
            {
                // Centres the row: x = -(qNum-1)*13 + i*26, so 3 icons sit at -26, 0 and 26.
                RgSprite qualit = RgCreator.CreateSprite(itemBg.tf, "internalNGUI/Atlas/Base4/Base4", str, (qNum - 1) * -13 +i * 26, 82, itemBg.Depth + 1);
            }
            mPlayerHead = RgCreator.CreateSprite(itemBg.tf, "externalNGUI/Atlas/RoundHead/RoundHead", mFriStr.Split(',')[1], 65, 15, itemBg.Depth + 1);
            mPlayerHead.SetScale(0.6f);
            mLevelBg = RgCreator.CreateSprite(itemBg.tf, "internalNGUI/Atlas/Base4/Base4", "stall_06", 108,80,itemBg.Depth + 10);
            mLevel = RgCreator.CreateText(mLevelBg.tf, mFriStr.Split(',')[2], 0, 0,mLevelBg.Depth + 1, 20, UIWidget.Pivot.Center);
            mName = RgCreator.CreateText(itemBg.tf, mFriStr.Split(',')[3], 65, -40, itemBg.Depth + 3,20);
            mName.SetColor(0xA5683BFF);
			costBg = RgCreator.CreateSprite(itemBg.tf, "internalNGUI/Atlas/Base4/Base4", "ad_07", 0, -70, itemBg.Depth + 1);
            costBg.SetStyle(UIBasicSprite.Type.Sliced);
            costBg.SetWH(180, 36);
			costIcon = RgCreator.CreateSprite(costBg.tf, "internalNGUI/Atlas/Base/Base", "gold", 50, 0, costBg.Depth + 1);
            costIcon.SetScale(0.6f);
			costNum = RgCreator.CreateText(costBg.tf, mItemStr.Split(',')[2], -20, 0, costBg.Depth + 1, 22,UIWidget.Pivot.Center);
            costNum.SetOutline(0x452612FF,1,1);
			itemClick = itemBg.GetEventLis();
			itemClick.parameter = itemIndex;
            itemClick.onClick += ItemClick;
		}

        void ItemClick(GameObject go)
		{
			Debug.Log("点击第" + itemIndex + "个广告");
            ShowAd();
		}

        public void ShowAd()
        {
            // Converts the global index back to a list index, which relies on UMain.mr.uWinAd
            // being this board and its pageNum still matching the page these cells were built for.
            int tempIndex = itemIndex - (UMain.mr.uWinAd.pageNum - 1) * 8;
            RgNetwork.SendHttp(UMain.mr, "ftekiya", "&fid=" + UMain.mr.uWinAd.mAdItemList[tempIndex].mFriID);
			UMain.mr.uWinAd.CloseWin();
        }

        public void RemoveSelf()
        {
            // itemBg sits under itemCont, and the other widgets sit under itemBg, so this removes
            // the whole cell.
            itemCont = UtilG.Destory(itemCont);
        }
	}

	public override void CloseWin(GameObject _go = null) {
		// Stops the countdown before the container is destroyed, so the coroutine no longer writes
		// to the label under it.
		if (mTimeTask != null) {
			TaskManager.inst.StopTask(mTimeTask);
			mTimeTask = null;
		}
		base.CloseWin(_go);
		mAdCont = UtilG.Destory(mAdCont);
		// Asks the main UI to drop this window after its widgets are gone.
		mRt.RemoveWinAd();
	}

}
}
