/*
 * Builds and runs a paged storage window with two tabs: one lists bag entries whose t field is 1,
 * the other lists all remaining entries. Each time a tab is shown, RefreshData rebuilds the two
 * full lists from Dt.inst.dBag.ts and the item config table. ShowList then builds grid cells
 * (nested BagItems) for the 18 entries on the current page. A cell click goes to ShowSell, which
 * opens a quantity popup in single mode or toggles the cell's selection in batch mode. SellALL
 * switches to batch mode or sends the batch sale, and ExpendBag opens a popup that checks and
 * shows the materials the expansion needs. SellRefresh and ExpendRefresh rebuild the current tab
 * after a server action and close the open popup.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using System;
using obdelin;

namespace com.rg.VeldeTor
{
	/// <summary>
	/// Window object whose UI tree is built in code: Init calls AddStatic, which builds the frame,
	/// and every tab change or page turn rebuilds the list beneath it.
	/// </summary>
	public class UWinBagNew:UWin
	{
        /// <summary>
        /// UMain passed to Init. Several handlers go through the static UMain.mr instead of this
        /// field.
        /// </summary>
        private UMain mRt;
	    
        public RgContainer mWinCont;
        public RgTexture tBlueBg;

	    /// <summary>
	    /// Scroll container rebuilt by every ShowList call; it is destroyed and recreated rather
	    /// than reused.
	    /// </summary>
	    public RgContainer mListCont;
	    /// <summary>
	    /// Clipping mask inside mListCont that holds the grid cells; its parent panel depth is also
	    /// the base for the expansion popup's depth.
	    /// </summary>
	    public RgContainer mListMask;
        public RgContainer mSellCont;

        /// <summary>
        /// Vertical drag scroll view created in ShowList; the blue background and every cell
        /// forward their drags to it.
        /// </summary>
        public UIScrollView mListScroll;

        public RgContainer mBuyCont;

	    public RgSprite tChooseItem;
        public RgSprite tItem;
        public RgLabel tItemTxt;
        public RgSprite tChooseRes;
	    public RgSprite tRes;
        public RgLabel tResTxt;

        public RgLabel tNumTxt;

        /// <summary>
        /// Page indicator text written at the end of ShowList as "page/max".
        /// </summary>
        private RgLabel tPageTxt;
        /// <summary>
        /// Active tab. ShowList sets it, and the page arrows, SellALL and ExpendBag all branch on
        /// it.
        /// </summary>
        public BagItemType mBagItemType;

        /// <summary>
        /// Single means a cell click opens the sell popup; Lot means a cell click toggles the
        /// cell's batch selection. ShowList resets it to Single.
        /// </summary>
        public SellState mBagSellState;

        /// <summary>
        /// Quantity chosen in the single-sell popup, kept between 0 and mAllNum by PutLotItem.
        /// </summary>
        public int mSellNum;
        /// <summary>
        /// Stack size of the item shown in the sell popup, used as the upper bound for mSellNum.
        /// </summary>
        public int mAllNum;
        /// <summary>
        /// Per-unit sale price, fixed when the popup opens; the displayed total is mSellNum *
        /// mPerPrice.
        /// </summary>
        public int mPerPrice;
        /// <summary>
        /// Number of cells selected in batch mode. ShowList resets it to 0, and BagItems.Select
        /// keeps it at 10 or fewer.
        /// </summary>
        public int mSellItemTypeNum;

        public RgLabel mSellNumTxt;
        public RgLabel mSellTxt;
        public RgSprite mSellGold;

        /// <summary>
        /// Coroutine handle started when a plus or minus button is pressed and stopped when it is
        /// released.
        /// </summary>
        public ITask mNumTask;

        /// <summary>
        /// Current page, counted from 1. It is reset to 1 unless ShowList is called with pageChange
        /// true.
        /// </summary>
        private int pageNum = 1;

        /// <summary>
        /// Cells built for the current page of the item tab; their mBg sprites are destroyed on the
        /// next ShowList.
        /// </summary>
        private List<BagItems> mItems = new List<BagItems>();
	    /// <summary>
	    /// Every item-tab entry, built by RefreshData without sprites. Only mdata and mnum are
	    /// filled in.
	    /// </summary>
	    private List<BagItems> mIdatas = new List<BagItems>();
	    /// <summary>
	    /// Cells built for the current page of the resource tab, the counterpart of mItems.
	    /// </summary>
	    private List<BagItems> mRess = new List<BagItems>();
        /// <summary>
        /// Every entry whose t equals 1, built by RefreshData. The resource tab pages through this
        /// list.
        /// </summary>
        private List<BagItems> mRdatas = new List<BagItems>();

        /// <summary>
        /// Cell whose sell popup is open. The cell's click handler sets it just before calling
        /// ShowSell, and the sell button reads it.
        /// </summary>
        public BagItems mCurSellItems;
        /// <summary>
        /// One row per requirement parsed in ExpendBag, holding id, amount owned (mnum) and amount
        /// needed (mneed).
        /// </summary>
        private List<BagItems> mLessIdatas = new List<BagItems>();

        /// <summary>
        /// Starts true in ExpendBag and becomes false if any requirement is short; it decides which
        /// expansion popup is built.
        /// </summary>
        public bool mCanExpend = true;

        public UWinBagNew()
        {
            
        }

        /// <summary>
        /// base.Init runs first so the window's base state exists before AddStatic attaches
        /// children to it.
        /// </summary>
        public override void Init(UMain _uMain)
        {
            base.Init(_uMain);
            mRt = _uMain;
            // Builds the whole static frame and then shows the first tab, so the window is usable
            // straight after Init.
            AddStatic();
        }

	    /// <summary>
	    /// Rebuilds both full lists from scratch. For each entry it scans the config items until
	    /// the ids match, so the cost is the entry count times the table size.
	    /// </summary>
	    public void RefreshData()
	    {
	        mIdatas.Clear();
	        mRdatas.Clear();
	        // Entries keep their order in Dt.inst.dBag.ts. Two entries with the same i produce two
	        // separate cells.
	        for (int i = 0; i < Dt.inst.dBag.ts.Count; i++)
	        {
	            foreach (CONFIG_ITEM data in TableMgr.inst.ItemArray.items)
	            {
	                // An entry whose i matches no config id is skipped, so it never shows up in
	                // either tab.
	                if (data.id == Dt.inst.dBag.ts[i].i)
	                {
	                    // t == 1 sends the entry to the resource list; any other value, 0 or 2 for
	                    // example, sends it to the item list.
	                    if (Dt.inst.dBag.ts[i].t == 1)
	                    {
	                        mRdatas.Add(new BagItems(Dt.inst.dBag.ts[i]));
	                    }
	                    else
	                    {
	                        mIdatas.Add(new BagItems(Dt.inst.dBag.ts[i]));
	                    }
	                    // Stops at the first matching config row, so each entry is added at most
	                    // once.
	                    break;
	                }
	            }
	        }
	    }

        /// <summary>
        /// Builds the frame that stays in place across tab and page changes: cover, background,
        /// close button, title, page arrows, tab buttons, expand and batch-sell buttons, and the
        /// capacity label. It finishes by showing a tab.
        /// </summary>
        public void AddStatic()
        {
            // Destroys any earlier frame first, so a second call to AddStatic does not leave
            // duplicate windows stacked.
            mWinCont = UtilG.Destory(mWinCont);
            mWinCont = RgCreator.CreateContainer(this, "mBagCont", 0, 0);

            // Cover layer under the frame so clicks do not reach whatever lies behind the window.
            UtilUI.CreateCoverLayer(mWinCont, 0xff, 0.5f, -1);

            RgTexture bg = RgCreator.CreateTexture(mWinCont, GameConst.cUIPath + "maintip_bg", "maintip_bg", 40, 0, 0, UIWidget.Pivot.Center, false);

            RgSprite close = RgCreator.CreateSprite(bg.tf, GameConst.cUIB4, "maintip_close", 365, 262, bg.Depth + 1, UIWidget.Pivot.Center);
            // The close button calls CloseWin, which disposes the window and removes it through
            // UMain.mr.
            close.GetEventLis().onClick += CloseWin;

            RgSprite title = RgCreator.CreateSprite(bg.tf, GameConst.cUIB4, "maintip_top", -12, 271, bg.Depth + 1, UIWidget.Pivot.Center);

            RgLabel titleText = RgCreator.CreateText(title.tf, "仓库", 0, 0, title.Depth + 1, 40);
            titleText.SetColor(0x1a78c0ff);
            titleText.SpacingX = 10;

            tBlueBg = RgCreator.CreateTexture(bg.tf, GameConst.cUIPath + "maintip_listbot", "maintip_listbot", -12, 15, bg.Depth + 1, UIWidget.Pivot.Center, false);
            tBlueBg.SetWH(734, 410);

            RgSprite pageLeft = RgCreator.CreateSprite(bg.tf, GameConst.cUIB4, "dorm_15", -200, -160, bg.Depth + 2, UIWidget.Pivot.Center);
            // Previous-page handler. It lowers pageNum and redraws with pageChange true, so the
            // page is not reset to 1.
            pageLeft.GetEventLis().onClick +=
                (go) =>
                {
                    // Page 1 is the floor; clicking left on the first page does nothing.
                    if (pageNum > 1)
                    {
                        pageNum--;
                        ShowList(mBagItemType, true);
                    }
                };

            RgSprite pageBg = RgCreator.CreateSprite(bg.tf, GameConst.cUIB3, "maze_03", -10, -160, bg.Depth + 2, UIWidget.Pivot.Center);
            pageBg.SetStyle(UIBasicSprite.Type.Sliced);
            pageBg.SetWH(170, 40);
            tPageTxt = RgCreator.CreateText(pageBg.tf, string.Empty, 0, 0, pageBg.Depth + 1, 25, UIWidget.Pivot.Center);
            tPageTxt.SetOutline(0x017ad3ff, 1, 1);

            // The left arrow sprite is reused here, turned 180 degrees on Y so it points right.
            RgSprite pageRight = RgCreator.CreateSprite(bg.tf, GameConst.cUIB4, "dorm_15", 180, -160, bg.Depth + 2, UIWidget.Pivot.Center);
            pageRight.RY = 180;
            // Next-page handler. It works out the last page for the active tab and moves forward
            // only while pageNum is below it.
            pageRight.GetEventLis().onClick +=
                (go) =>
                {
                    // The last page is the ceiling of count / 18. For example, 40 entries: 40 % 18
                    // = 4, so 40 / 18 + 1 = 3 pages; 36 entries give exactly 2.
                    int maxPageNum = 0;
                    switch (mBagItemType)
                    {
                        case BagItemType.Item:
                            if (mIdatas.Count % 18 != 0)
                            {
                                maxPageNum = mIdatas.Count / 18 + 1;
                            }
                            else
                            {
                                maxPageNum = mIdatas.Count / 18;
                            }
                            break;
                        case BagItemType.Res:
                            if (mRdatas.Count % 18 != 0)
                            {
                                maxPageNum = mRdatas.Count / 18 + 1;
                            }
                            else
                            {
                                maxPageNum = mRdatas.Count / 18;
                            }
                            break;
                        default:
                            break;
                    }
                    // With an empty tab, maxPageNum is 0, so the right arrow never moves past page
                    // 1.
                    if (pageNum < maxPageNum)
                    {
                        pageNum++;
                        ShowList(mBagItemType, true);
                    }
                };

            // Item tab button, positioned on mWinCont outside the background. ShowItem and ShowRes
            // swap its sprite names to show which tab is active.
            tChooseItem = RgCreator.CreateSprite(mWinCont, GameConst.cUIB4, "stall_10", -440, 160, 1, UIWidget.Pivot.Center);

            tItem = RgCreator.CreateSprite(tChooseItem.tf, GameConst.cUIB4, "stall_08", 0, 0,
                tChooseItem.Depth + 1, UIWidget.Pivot.Center);

            tItemTxt = RgCreator.CreateText(tChooseItem.tf, "道具", 0, -60, tChooseItem.Depth + 1, 30, UIWidget.Pivot.Center);
            tItemTxt.SpacingX = 10;
            tItemTxt.SetColor(0x166f8bff);
            tItemTxt.SetOutline(Color.white, 1, 1);
            // Switching tabs calls ShowItem with its default pageChange false, so the new tab
            // opens on page 1.
            tChooseItem.GetEventLis().onClick += (go) =>
            {
                ShowItem();
            };

            tChooseRes = RgCreator.CreateSprite(mWinCont, GameConst.cUIB4, "stall_11", -440, 10, 1, UIWidget.Pivot.Center);

            tRes = RgCreator.CreateSprite(tChooseRes.tf, GameConst.cUIB4, "stall_13", 0, 0,
                tChooseRes.Depth + 1, UIWidget.Pivot.Center);

            tResTxt = RgCreator.CreateText(tChooseRes.tf, "资源", 0, -60, tChooseRes.Depth + 1, 30, UIWidget.Pivot.Center);
            tResTxt.SpacingX = 10;
            tResTxt.SetColor(0x166f8bff);
            tResTxt.SetOutline(Color.white, 1, 1);
            tChooseRes.GetEventLis().onClick += (go) =>
            {
                ShowRes();
            };

            RgSprite buyBag = RgCreator.CreateSprite(bg.tf, GameConst.cUIB4, "maintip_btn", 20, -240, bg.Depth + 1, UIWidget.Pivot.Center);
            buyBag.SetStyle(UIBasicSprite.Type.Sliced);
            buyBag.SetWH(240, 66);
            // The expand button opens the expansion popup for whichever tab is active when it is
            // clicked.
            buyBag.GetEventLis().onClick +=ExpendBag;

            RgLabel buyBagTxt = RgCreator.CreateText(buyBag.tf, "增加仓库容量", 0, 0, buyBag.Depth + 1, 30, UIWidget.Pivot.Center);
            buyBagTxt.SetOutline(0x5d9937ff, 2f, 2f);

            RgSprite sellAll = RgCreator.CreateSprite(bg.tf, GameConst.cUIB2, "redBtn_bg", 255, -240, bg.Depth + 1,
                UIWidget.Pivot.Center);
            sellAll.SetWH(170, 66);
            RgLabel sellAllTxt = RgCreator.CreateText(sellAll.tf, "批量出售", 0, 0, sellAll.Depth + 1, 30,
                UIWidget.Pivot.Center);
            sellAllTxt.SetOutline(0xac4451ff, 2f, 2f);
            // The first click switches to batch mode and the second click submits the selection;
            // see SellALL.
            sellAll.GetEventLis().onClick += SellALL;

            RgSprite numBg = RgCreator.CreateSprite(bg.tf, GameConst.cUIB3, "bagnew_", -250, -240, bg.Depth + 1, UIWidget.Pivot.Center);
            numBg.SetStyle(UIBasicSprite.Type.Sliced);
            numBg.SetWH(240, 50);

            // The capacity label first shows n2. ShowItem shows n2 and ShowRes shows n1, so the
            // label follows the active tab.
            tNumTxt = RgCreator.CreateText(numBg.tf, "[ffea73]仓库储量：[-]" + Dt.inst.dBag.n2, 0, 0, numBg.Depth + 1, 22, UIWidget.Pivot.Center);

            // The first tab shown follows the current mBagItemType: Item opens the item tab, and
            // any other value opens the resource tab.
            if (mBagItemType == BagItemType.Item)
            {
                ShowItem();
            }
            else
            {
                ShowRes();
            }
        }

        /// <summary>
        /// Rebuilds the grid for one tab. It resets batch mode, destroys the old cells and scroll
        /// container, reloads the data, builds cells for the current page and updates the page
        /// text.
        /// </summary>
        public void ShowList(BagItemType type,bool pageChange)
        {
            // Every redraw leaves batch mode and clears the selection count, because the old cells
            // and their selection flags are being destroyed.
            mBagSellState = SellState.Single;
            mSellItemTypeNum = 0;

            // Tab switches pass false and start at page 1; the page arrows pass true and keep the
            // pageNum they just changed.
            if (!pageChange)
            {
                pageNum = 1;
            }

            // Both tabs' cell lists are destroyed, whichever tab is active, so no cell sprite
            // survives a tab switch.
            if (mItems.Count > 0)
            {
                for (int i = 0; i < mItems.Count; i++)
                {
                    mItems[i].mBg = UtilG.Destory(mItems[i].mBg);
                }
            }
            mItems.Clear();

            if (mRess.Count > 0)
            {
                for (int i = 0; i < mRess.Count; i++)
                {
                    mRess[i].mBg = UtilG.Destory(mRess[i].mBg);
                }
            }
            mRess.Clear();

            // The scroll container is recreated each time, which also resets the scroll position
            // to the top.
            mListCont = UtilG.Destory(mListCont);
            mListCont = RgCreator.CreateContainer(mWinCont, "mListCont", 28, 15,5);
            // Clip area of 734 by 410, the same size tBlueBg is given in AddStatic.
            mListMask = UtilUI.CreateMask(mListCont, new Vector3(0, 0), new Vector4(0, 0, 734, 410), 10, UIDrawCall.Clipping.SoftClip);
            mListScroll = mListMask.parent.SetDragScrollView(UIScrollView.Movement.Vertical, UIWidget.Pivot.Top, 5, true,
                               UIScrollView.DragEffect.MomentumAndSpring);
            // Drags on the background move the new scroll view; the old scroll view was destroyed
            // with mListCont.
            tBlueBg.SetDrag(mListScroll);

            // The type is set before RefreshData and the cell loop, because both branches below
            // read it.
            mBagItemType = type;

            RefreshData();

            if (mBagItemType == BagItemType.Item)
            {
                for (int i = 0; i < mIdatas.Count; i++)
                {
                    // Keeps indices in [(pageNum-1)*18, pageNum*18). Page 2, for example, takes
                    // indices 18 to 35.
                    if (i >= (pageNum - 1) * 18 && i < pageNum * 18)
                    {
                        // The slot index on the page is i minus the page offset, so index 20 on
                        // page 2 becomes slot 2. The constructor places the cell from that slot.
                        mItems.Add(new BagItems(i - (pageNum - 1) * 18, mIdatas[i].mdata, mIdatas[i].mnum, this));
                    }
                }
            }
            else
            {
                for (int i = 0; i < mRdatas.Count; i++)
                {
                    if (i >= (pageNum - 1) * 18 && i < pageNum * 18)
                    {
                        mRess.Add(new BagItems(i - (pageNum - 1) * 18, mRdatas[i].mdata, mRdatas[i].mnum, this));
                    }
                }
            }
            // Same ceiling calculation as the right-arrow handler, repeated here for the page
            // label.
            int maxPageNum = 0;
            switch (mBagItemType)
            {
                case BagItemType.Item:
                    if (mIdatas.Count % 18 != 0)
                    {
                        maxPageNum = mIdatas.Count / 18 + 1;
                    }
                    else
                    {
                        maxPageNum = mIdatas.Count / 18;
                    }
                    break;
                case BagItemType.Res:
                    if (mRdatas.Count % 18 != 0)
                    {
                        maxPageNum = mRdatas.Count / 18 + 1;
                    }
                    else
                    {
                        maxPageNum = mRdatas.Count / 18;
                    }
                    break;
                default:
                    break;
            }
            // Max with 1 makes an empty tab read "1/1" instead of "1/0".
            tPageTxt.Text = pageNum + "/" + Mathf.Max(maxPageNum, 1);
        }

        /// <summary>
        /// Shows the item tab: swaps the two tab buttons' sprite names, shows n2 in the capacity
        /// label, then redraws the list.
        /// </summary>
        public void ShowItem(bool pageChange = false)
        {
            tChooseItem.mUISprite.spriteName = "stall_10";
            tChooseRes.mUISprite.spriteName = "stall_11";

            tItem.mUISprite.spriteName = "stall_08";
            tRes.mUISprite.spriteName = "stall_13";

            tNumTxt.Text = "[ffea73]仓库储量：[-]" + Dt.inst.dBag.n2;
            ShowList(BagItemType.Item, pageChange);

            // ShowList has already set this value; setting it again after the call leaves it
            // unchanged.
            mBagItemType = BagItemType.Item;
        }

        /// <summary>
        /// Resource counterpart of ShowItem: the sprite names are the reverse, and the capacity
        /// label shows n1.
        /// </summary>
        public void ShowRes(bool pageChange = false)
        {
            tChooseItem.mUISprite.spriteName = "stall_11";
            tChooseRes.mUISprite.spriteName = "stall_10";

            tItem.mUISprite.spriteName = "stall_09";
            tRes.mUISprite.spriteName = "stall_12";

            tNumTxt.Text = "[ffea73]仓库储量：[-]" + Dt.inst.dBag.n1;
            ShowList(BagItemType.Res, pageChange);

            mBagItemType = BagItemType.Res;
        }

        /// <summary>
        /// A cell click arrives here. In single mode it opens the sell popup for the item; in batch
        /// mode it only toggles the cell's selection.
        /// </summary>
        public void ShowSell(BagItems item)
        {
            if (mBagSellState == SellState.Single)
            {
                mSellNum = 0;
                mAllNum = item.mnum;
                // The unit price is five percent of the configured price, truncated and with a
                // floor of 1. A price of "250" gives 12; a price of "10" gives 0.5, then 0, then
                // 1.
                mPerPrice = (int)(UtilG.ConvertToFloat(item.mdata.price)*0.05f);
                if (mPerPrice < 1)
                {
                    mPerPrice = 1;
                }

                // An earlier sell popup is destroyed first, so clicking a second cell replaces the
                // popup instead of stacking one on top.
                mSellCont = UtilG.Destory(mSellCont);
                mSellCont = RgCreator.CreateContainer(mWinCont, "mSellCont", 0, 0, mListCont.Depth + 1);
                // The popup gets its own panel at depth 11; NGUI draws panels with higher depth on
                // top.
                mSellCont.SetPanel().depth = 11;

                UtilUI.CreateCoverLayer(mSellCont, 0xff, 0.5f, -1);

                RgTexture bg = RgCreator.CreateTexture(mSellCont, GameConst.cUIPath + "tc8", "tc8", 25, 0, 1, UIWidget.Pivot.Center, false);

                RgSprite title = RgCreator.CreateSprite(bg.tf, GameConst.cUIB4, "maintip_top", 0, 177, bg.Depth + 1, UIWidget.Pivot.Center);

                RgLabel titleText = RgCreator.CreateText(title.tf, MultiLanguage.inst.Format(item.mdata.name), 0, 0, title.Depth + 1, 25, UIWidget.Pivot.Center);
                titleText.SetColor(0x1a78c0ff);

                RgSprite close = RgCreator.CreateSprite(bg.tf, GameConst.cUIB4, "maintip_close", 315, 166, bg.Depth + 1, UIWidget.Pivot.Center);
                close.GetEventLis().onClick +=
                    (go) =>
                    {
                        // Closing only tears down the popup; mSellNum and mCurSellItems keep their
                        // values until the next popup resets them.
                        mSellCont = UtilG.Destory(mSellCont);
                        UMain.mr.newBoard.CantInputForUI();
                    };

                RgTexture content = RgCreator.CreateTexture(bg.tf, GameConst.cUIPath + "maintip_listbot", "maintip_listbot", -13, 0, bg.Depth + 1, UIWidget.Pivot.Center, false);
                content.SetWH(615, 245);

                RgSprite itemBg1 = RgCreator.CreateSprite(content.tf, GameConst.cUIB5, "g5_9", -170, 0, content.Depth + 1, UIWidget.Pivot.Center);
                RgSprite iconBg = RgCreator.CreateSprite(itemBg1.tf, GameConst.cUIB2, "binfo_06", 0, 50, itemBg1.Depth + 1, UIWidget.Pivot.Center);

                RgSprite icon = RgCreator.CreateSprite(iconBg.tf, "externalNGUI/Atlas/Item/Item" + item.mdata.iconteam, item.mdata.icon, 0, 0,
            iconBg.Depth + 1, UIWidget.Pivot.Center);

                icon.SetScale(0.7f);

                RgSprite numBg = RgCreator.CreateSprite(itemBg1.tf, GameConst.cUIB3, "maze_03", 0, -70, itemBg1.Depth + 1, UIWidget.Pivot.Center);
                numBg.SetStyle(UIBasicSprite.Type.Sliced);
                numBg.SetWH(160, 40);
                mSellNumTxt = RgCreator.CreateText(numBg.tf, mSellNum.ToString(), 0, 0, numBg.Depth + 1, 25, UIWidget.Pivot.Center);

                mSellTxt = RgCreator.CreateText(itemBg1.tf, "总售价:" + mSellNum, 0, -25, itemBg1.Depth + 1, 20, UIWidget.Pivot.Center);
                mSellTxt.SetColor(0xa16b49ff);
                // The coin icon is placed just right of the total text's half-width, and the text
                // is then moved left by half the icon width so the pair stays centred. PutLotItem
                // repeats these two steps after every change.
                mSellGold = RgCreator.CreateSprite(mSellTxt.tf, "externalNGUI/Atlas/Item/Item", "silver", mSellTxt.Width/2+2, 2, mSellTxt.Depth + 1, UIWidget.Pivot.Left);
                mSellGold.SetWHScale(0.5f);
                mSellTxt.SetPos(-mSellGold.Width/2-1, -25);

                RgSprite minus = RgCreator.CreateSprite(numBg.tf, GameConst.cUIB2, "ready_minus", -80, 0, numBg.Depth + 1, UIWidget.Pivot.Center);
                UIEventListener minusLis = minus.GetEventLis();
                // The listener parameter carries the step size: -1 here and +1 on the plus button.
                // PutItem reads it back.
                minusLis.parameter = -1;
                // onPress fires on both press and release, so holding the button repeats the step
                // until it is released.
                minusLis.onPress += PutItem;

                RgSprite plus = RgCreator.CreateSprite(numBg.tf, GameConst.cUIB2, "ready_plus", 80, 0, numBg.Depth + 1, UIWidget.Pivot.Center);
                UIEventListener plusLis = plus.GetEventLis();
                plusLis.parameter = 1;
                plusLis.onPress += PutItem;

                RgSprite itemBg2 = RgCreator.CreateSprite(content.tf, GameConst.cUIB5, "g5_10", 130, 0, content.Depth + 1, UIWidget.Pivot.Center);
                itemBg2.SetStyle(UIBasicSprite.Type.Sliced);
                itemBg2.SetWH(330, 227);

                RgLabel itemDes = RgCreator.CreateText(itemBg2.tf, MultiLanguage.inst.Format(item.mdata.desc), -140, 80, itemBg2.Depth + 1, 22, UIWidget.Pivot.TopLeft);
                itemDes.SetColor(0xa16b49ff);
                itemDes.SetMaxWidth(300);
                itemDes.SpacingY = 10;

                RgLabel itemDrop = RgCreator.CreateText(itemBg2.tf, item.mdata.drop, -155, -90, itemBg2.Depth + 1, 16, UIWidget.Pivot.Left);
                itemDrop.SetColor(0x75573bff);

                RgSprite sell = RgCreator.CreateSprite(bg.tf, GameConst.cUIB1, "redBtn_bg", 0, -155, bg.Depth + 1, UIWidget.Pivot.Center);
                // Sale handler. It sends the item id of mCurSellItems and the chosen quantity.
                sell.GetEventLis().onClick += (go) =>
                {

                    // A quantity of zero sends nothing, so the button does nothing until plus has
                    // been pressed at least once.
                    if (mSellNum > 0)
                    {
                        // SellRefresh rebuilds the list and closes this popup; it is a separate
                        // method and is not called from here.
                        RgNetwork.SendHttp(UMain.mr, GameConst.post_items, "&key=a3&b=" + mCurSellItems.mdata.id + "&d=" + mSellNum, (int)HttpOper.BagSell);
                    }

                };

                RgLabel sellTxt = RgCreator.CreateText(sell.tf, "出售", 0, 0, sell.Depth + 1, 25, UIWidget.Pivot.Center);
                sellTxt.SetOutline(0xac4451ff, 1, 1);
            }
            else 
            {
                // Batch mode: the click flips this cell's mark and changes mSellItemTypeNum; no
                // popup opens.
                item.Select();
            }
        }

        /// <summary>
        /// Press handler for both step buttons. A press starts the repeat coroutine, and a release
        /// stops it if one is running.
        /// </summary>
        public void PutItem(GameObject _go, bool isPressed)
        {
            // The step is +1 or -1, taken from the listener parameter set in ShowSell.
            int i = (int)RgView.GetListener(_go).parameter;

            if (isPressed)
            {
                // A second press without a release replaces mNumTask, so only the newest coroutine
                // can be stopped through it.
                mNumTask = TaskManager.inst.RunSimpleTask(PutLotItem(i));
            }
            else if (mNumTask != null)
            {
                // The handle is cleared after stopping, so a stray second release finds null and
                // does nothing.
                TaskManager.inst.StopTask(mNumTask);
                mNumTask = null;
            }
        }

        /// <summary>
        /// Applies one step straight away, then repeats it after each wait for as long as the step
        /// stays within bounds.
        /// </summary>
        private IEnumerator PutLotItem(int perNum)
        {
            // Plus stops at mAllNum and minus stops at 0. For example, with mAllNum 3, holding
            // plus goes 1, 2, 3 and then the loop ends.
            while ((perNum == 1 && mSellNum < mAllNum) || (perNum == -1 && mSellNum > 0))
            {
                mSellNum += perNum;
                mSellNumTxt.Text = mSellNum.ToString();
                mSellTxt.Text = "总售价:" + mSellNum*mPerPrice;
                // The text width has just changed, so the coin and text are placed again to keep
                // the pair centred.
                mSellGold.SetPos(mSellTxt.Width / 2 + 2, 2);
                mSellTxt.SetPos(-mSellGold.Width / 2 - 1, -25);

                yield return new _Wait(0.1f);
            }
        }

        /// <summary>
        /// Two-step batch sale. The first click marks every cell on the current page as selectable;
        /// a later click adds up the selected cells and asks for confirmation before sending.
        /// </summary>
        public void SellALL(GameObject _go)
        {
            // Entering batch mode calls ShowSelect on each cell of the current page, which also
            // clears any earlier selection flags on those cells.
            if (mBagSellState != SellState.Lot)
            {
                mBagSellState = SellState.Lot;
                switch (mBagItemType)
                {
                    case BagItemType.Item:
                        for (int i = 0; i < mItems.Count; i++)
                        {
                            mItems[i].ShowSelect();
                        }
                        break;
                    case BagItemType.Res:
                        for (int i = 0; i < mRess.Count; i++)
                        {
                            mRess[i].ShowSelect();
                        }
                        break;
                    default:
                        break;
                }
            }
            else
            {
                 // The count stays at zero until Select runs, so a second click with nothing
                 // chosen only shows a prompt.
                 if (mSellItemTypeNum > 0)
                 {
                     string ids = string.Empty;
                     string nums = string.Empty;
                     int price = 0;
                     
                     switch (mBagItemType)
                     {
                         case BagItemType.Item:
                             for (int i = 0; i < mItems.Count; i++)
                             {
                                 // Only cells on the current page can be selected, because
                                 // ShowList resets batch mode on every page or tab change.
                                 if (mItems[i].mSelected)
                                 {
                                     ids += mItems[i].mdata.id + ",";
                                     // The whole stack is sold; batch mode has no partial
                                     // quantities.
                                     nums += mItems[i].mnum + ",";
                                     // Here the floor of 1 applies to each stack's total, not to
                                     // the unit price. Price "10" with 7 units: 0 * 7 = 0, so 1 is
                                     // added.
                                     price += Mathf.Max((int)(UtilG.ConvertToFloat(mItems[i].mdata.price)*0.05f)*mItems[i].mnum, 1);
                                 }
                             }
                             break;
                         case BagItemType.Res:
                             for (int i = 0; i < mRess.Count; i++)
                             {
                                 if (mRess[i].mSelected)
                                 {
                                     ids += mRess[i].mdata.id + ",";
                                     nums += mRess[i].mnum + ",";
                                     price += Mathf.Max((int)(UtilG.ConvertToFloat(mRess[i].mdata.price) * 0.05f) * mRess[i].mnum, 1);
                                 }
                             }
                             break;
                         default:
                             break;
                     }
                     // Removes the trailing comma. This is reached only when the count is at least
                     // 1, so at least one id was appended and neither string is empty.
                     ids = ids.Substring(0, ids.Length - 1);
                     nums = nums.Substring(0, nums.Length - 1);

                     // The sale is sent only from the confirm callback. ids and nums are captured
                     // by the lambda as the comma lists built above.
                     UWinTool.ConfirmWinNew(mWinCont,"批量出售", "学园长，是否要以" + price + "金币的价格出售选中物品？",
                         () =>
                         {
                             RgNetwork.SendHttp(UMain.mr, GameConst.post_items, "&key=a3&b=" + ids + "&d=" + nums,
                                 (int) HttpOper.BagLotSell);
                         },
                         false, "出售", string.Empty, string.Empty, "取消");
                 }
                 else
                 {
                     // Shown when batch mode is active but no cell has been chosen.
                     UWinTool.ShowTextPrompt(UMain.mr, "请先选择出售的道具");
                 }
            }
        }

        /// <summary>
        /// Builds the expansion popup for the active tab. It parses the requirement string, totals
        /// how much of each material is owned, then builds either a confirm popup or a shortfall
        /// popup that shows a crystal price.
        /// </summary>
        public void ExpendBag(GameObject _go)
        {
            mLessIdatas.Clear();
            // The flag is reset on every call, so the result of an earlier check cannot carry
            // over.
            mCanExpend = true;
            string[] data = null;
            
            // The resource tab reads u1 and the item tab reads u2. An empty string means the tab
            // is at its highest level, and no popup is built.
            if (mBagItemType == BagItemType.Res)
            {
                if (!string.IsNullOrEmpty(Dt.inst.dBag.u1))
                {
                    data = Dt.inst.dBag.u1.Split(';');
                }
                else
                {
                    UWinTool.ShowTextPrompt(mRt, "资源仓库已升至满级");
                    return;
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(Dt.inst.dBag.u2))
                {
                    data = Dt.inst.dBag.u2.Split(';');
                }
                else
                {
                    UWinTool.ShowTextPrompt(mRt, "道具仓库已升至满级");
                    return;
                }
            }

            // Each ';' part is "id,need". For example, "101,3;102,5" gives two requirements.
            for (int i = 0; i < data.Length; i++)
            {
                string[] itemData = data[i].Split(',');
                int id = UtilG.ConvertToInt32(itemData[0]);
                int need = UtilG.ConvertToInt32(itemData[1]);
                int had = 0;
                // had adds up n over every matching entry, whatever its t, so stacks split across
                // several entries are counted together.
                for (int k = 0; k < Dt.inst.dBag.ts.Count; k++)
                {
                    if (Dt.inst.dBag.ts[k].i == id)
                    {
                        had += Dt.inst.dBag.ts[k].n;
                    }
                }
                // A single short requirement makes mCanExpend false and sends the build to the
                // shortfall branch.
                if (had < need)
                {
                    mCanExpend = false;
                }
                // Rows are added in the same order as the parts of data, so the index used in the
                // first popup loop below refers to the same requirement.
                mLessIdatas.Add(new BagItems(id, had, need));
            }

            // Any earlier expansion popup is destroyed before the new one is built.
            mBuyCont = UtilG.Destory(mBuyCont);

            if (mCanExpend)
            {
                mBuyCont = RgCreator.CreateContainer(mWinCont, "BuyCont", 28, 100, 20);
                // Set 3 above the list panel's depth so the popup draws over the grid.
                mBuyCont.SetPanel().depth = mListMask.parent.SetPanel().depth + 3;
                UtilUI.WinScaleEffect2(null, mBuyCont);

                UtilUI.CreateCoverLayer(mBuyCont, 0xff, 0.5f, -1);

                RgTexture bg = RgCreator.CreateTexture(mBuyCont, GameConst.cUIPath + "jxl_girlbg", "jxl_girlbg", 12, 0, 1, UIWidget.Pivot.Center, false);

                RgSprite itemBg = RgCreator.CreateSprite(bg.tf, GameConst.cUIB2, "jxl_ybg", -12, 5, bg.Depth + 1, UIWidget.Pivot.Center);
                itemBg.SetStyle(UIBasicSprite.Type.Sliced);
                itemBg.SetWH(710, 220);

                RgSprite close = RgCreator.CreateSprite(bg.tf, GameConst.cUIB4, "maintip_close", 365, 162, bg.Depth + 1, UIWidget.Pivot.Center);
                close.GetEventLis().onClick +=
                    (go) =>
                    {
                        mBuyCont = UtilG.Destory(mBuyCont);
                        UMain.mr.newBoard.CantInputForUI();
                    };

                RgSprite title = RgCreator.CreateSprite(bg.tf, GameConst.cUIB4, "maintip_top", -12, 170, bg.Depth + 1, UIWidget.Pivot.Center);

                RgLabel titleText = RgCreator.CreateText(title.tf, "仓库扩充", 0, 0, title.Depth + 1, 25, UIWidget.Pivot.Center);
                titleText.SetColor(0x1a78c0ff);

                for (int i = 0; i < data.Length; i++)
                {
                    // Slots are 160 apart and centred on 0. With 3 requirements, x = -160, 0, 160.
                    RgSprite itembg = RgCreator.CreateSprite(mBuyCont, GameConst.cUIB2, "jxl_d", (data.Length - 1)*-80+i*160, -10,
                        bg.Depth + 2, UIWidget.Pivot.Center);
                    // mdata is copied into a local per iteration so each click handler keeps its
                    // own item.
                    CONFIG_ITEM itemData = mLessIdatas[i].mdata;
                    itembg.GetEventLis(false, false).onClick +=
                        (go) =>
                        {
                            UWinTool.CreatItemInfo(mBuyCont, itemData.name, itemData.drop);
                        };

                    RgSprite icon = RgCreator.CreateSprite(itembg.tf, "externalNGUI/Atlas/Item/Item" + mLessIdatas[i].mdata.iconteam, mLessIdatas[i].mdata.icon, 0, 0,
                        itembg.Depth + 1, UIWidget.Pivot.Center);
                    icon.SetWH(80, 80);

                    RgLabel numTxt = RgCreator.CreateText(itembg.tf, mLessIdatas[i].mnum + "/" + mLessIdatas[i].mneed, 0,
                        -70, itembg.Depth + 1, 30, UIWidget.Pivot.Center);
                    numTxt.SetOutline(0x1b71abff, 1, 1);
                }

                RgLabel tip = RgCreator.CreateText(mBuyCont, "扩充仓库需要以下道具", 0, 80, bg.Depth + 1, 33, UIWidget.Pivot.Center, true);
                tip.SetColor(0x1a78c0ff);

                RgSprite buyBtn = RgCreator.CreateSprite(mBuyCont, GameConst.cUIB1, "blueBtn_bg", 0, -150, bg.Depth + 2, UIWidget.Pivot.Center);
                buyBtn.SetStyle(UIBasicSprite.Type.Sliced);
                buyBtn.SetWH(180, 57);
                RgLabel buyTxt = RgCreator.CreateText(buyBtn.tf, "确定", 0, 0, buyBtn.Depth + 1, 25, UIWidget.Pivot.Center);
                buyTxt.SetOutline(0x1b71abff, 1, 1);
                // Confirm handler. It sends the expansion request without the "&c=1" flag used by
                // the crystal path; ExpendRefresh redraws afterwards.
                buyBtn.GetEventLis().onClick += (go) =>
                {
                    switch (mBagItemType)
                    {
                        case BagItemType.Item:
                            RgNetwork.SendHttp(UMain.mr, GameConst.post_action, "&key=h8&a=" + (int) ActionExpend.Item, (int) HttpOper.BagExtend);
                            break;
                        case BagItemType.Res:
                            RgNetwork.SendHttp(UMain.mr, GameConst.post_action, "&key=h8&a=" + (int) ActionExpend.Res, (int) HttpOper.BagExtend);
                            break;
                        default:
                            break;
                    }
                };
            }
            else
            {
                // Shortfall popup. It has the same frame as the confirm popup, but each
                // requirement is coloured and a crystal cost is shown.
                mBuyCont = RgCreator.CreateContainer(mWinCont, "BuyCont", 28, 100, 20);
                mBuyCont.SetPanel().depth = mListMask.parent.SetPanel().depth + 3;
                UtilUI.WinScaleEffect2(null, mBuyCont);

                UtilUI.CreateCoverLayer(mBuyCont, 0xff, 0.5f, -1);

                RgTexture bg = RgCreator.CreateTexture(mBuyCont, GameConst.cUIPath + "jxl_girlbg", "jxl_girlbg", 12, 0, 1, UIWidget.Pivot.Center, false);

                RgSprite itemBg = RgCreator.CreateSprite(bg.tf, GameConst.cUIB2, "jxl_ybg", -12, 5, bg.Depth + 1, UIWidget.Pivot.Center);
                itemBg.SetStyle(UIBasicSprite.Type.Sliced);
                itemBg.SetWH(710, 220);

                RgSprite close = RgCreator.CreateSprite(bg.tf, GameConst.cUIB4, "maintip_close", 365, 162, bg.Depth + 1, UIWidget.Pivot.Center);
                close.GetEventLis().onClick +=
                    (go) =>
                    {
                        mBuyCont = UtilG.Destory(mBuyCont);
                        UMain.mr.newBoard.CantInputForUI();
                    };

                RgSprite title = RgCreator.CreateSprite(bg.tf, GameConst.cUIB4, "maintip_top", -12, 170, bg.Depth + 1, UIWidget.Pivot.Center);

                RgLabel titleText = RgCreator.CreateText(title.tf, "缺少材料", 0, 0, title.Depth + 1, 25, UIWidget.Pivot.Center);
                titleText.SetColor(0x1a78c0ff);

                RgLabel tip = RgCreator.CreateText(mBuyCont, "使用水晶补足所有物品", 0, 80, bg.Depth + 1, 33, UIWidget.Pivot.Center, true);
                tip.SetColor(0x1a78c0ff);

                // i is the row count used to centre the slots, and k is the slot index; k goes up
                // by one each pass, so it always equals j.
                int i = mLessIdatas.Count;
                int k = 0;
                float needGem = 0;
                for (int j = 0; j < mLessIdatas.Count; j++)
                {
                    RgSprite itembg = RgCreator.CreateSprite(mBuyCont, GameConst.cUIB2, "jxl_d", (i - 1) * -80+k*160, -10,
                        bg.Depth + 2, UIWidget.Pivot.Center);

                    CONFIG_ITEM itemData = mLessIdatas[j].mdata;
                    itembg.GetEventLis(false, false).onClick +=
                        (go) =>
                        {
                            UWinTool.CreatItemInfo(mBuyCont, itemData.name, itemData.drop);
                        };

                    RgSprite icon = RgCreator.CreateSprite(itembg.tf, "externalNGUI/Atlas/Item/Item" + mLessIdatas[j].mdata.iconteam, mLessIdatas[j].mdata.icon, 0, 0,
                        itembg.Depth + 1, UIWidget.Pivot.Center);
                    icon.SetWH(80, 80);
                        
                    RgLabel numTxt = RgCreator.CreateText(itembg.tf, mLessIdatas[j].mnum + "/" + mLessIdatas[j].mneed, 0,
                        -70, itembg.Depth + 1, 30, UIWidget.Pivot.Center);
                    // Rows that are still short get a red outline; rows already met keep the blue
                    // outline.
                    if (mLessIdatas[j].mnum < mLessIdatas[j].mneed)
                    {
                        numTxt.SetOutline(Color.red, 1, 1);
                    }
                    else
                    {
                        numTxt.SetOutline(0x1b71abff, 1, 1);
                    }

                    // The cost adds gold times the missing amount for short rows only. For
                    // example, need 5, have 2, gold 3 adds 9.
                    if (mLessIdatas[j].mneed > mLessIdatas[j].mnum)
                    {
                        needGem += mLessIdatas[j].mdata.gold*(mLessIdatas[j].mneed - mLessIdatas[j].mnum);
                    }
                    k++;
                }
                // The total is rounded up to a whole number before it is shown on the button and
                // compared when clicked.
                needGem = Mathf.CeilToInt(needGem);
                

                // Checks every built entry for the auto-market building id; any match adds the
                // market button and moves the buy button to the right.
                bool automarket = false;
                foreach (var i1 in UMain.mr.newBoard.mDicHadBuild)
                {
                    if (i1.Value.mId == (int)FarmBuilding.BUILD_AUTO_MARKET)
                    {
                        automarket = true;
                    }
                }

                RgSprite buyBtn;
                if (automarket)
                {
                    buyBtn = RgCreator.CreateSprite(mBuyCont, GameConst.cUIB1, "blueBtn_bg", 170, -150, bg.Depth + 2, UIWidget.Pivot.Center);
                }
                else
                {
                    buyBtn = RgCreator.CreateSprite(mBuyCont, GameConst.cUIB1, "blueBtn_bg", 0, -150, bg.Depth + 2, UIWidget.Pivot.Center);
                }
                buyBtn.SetStyle(UIBasicSprite.Type.Sliced);
                buyBtn.SetWH(180, 57);

                RgSprite costIcon=RgCreator.CreateSprite(buyBtn.tf,"externalNGUI/Atlas/Item/Item","gold",-80,0,buyBtn.Depth+1,UIWidget.Pivot.Left);
                costIcon.SetWH(40,40);

                RgLabel buyTxt = RgCreator.CreateText(costIcon.tf, "×"+needGem.ToString()+"确定", costIcon.Width,0, buyBtn.Depth + 1, 25, UIWidget.Pivot.Left);
                buyTxt.SetOutline(0x1b71abff, 1, 1);

                // After the text width is known, the icon and text are moved so the pair is
                // centred on the button.
                costIcon.SetPos(-(costIcon.Width + buyTxt.Width)/2, 0);

                // The handler reads mCanExpend when clicked, so it follows the most recent
                // ExpendBag run.
                buyBtn.GetEventLis().onClick += (go) =>
                {
                    if (mCanExpend)
                    {
                        switch (mBagItemType)
                        {
                            case BagItemType.Item:
                                RgNetwork.SendHttp(UMain.mr, GameConst.post_action, "&key=h8&a=" + (int)ActionExpend.Item, 
                                    (int)HttpOper.BagExtend);
                                break;
                            case BagItemType.Res:
                                RgNetwork.SendHttp(UMain.mr, GameConst.post_action, "&key=h8&a=" + (int)ActionExpend.Res,
                                    (int)HttpOper.BagExtend);
                                break;
                            default:
                                break;
                        }
                    }
                    else if(Dt.inst.dCub.g>needGem)
                    {
                        // The crystal path adds "&c=1". It is sent only when Dt.inst.dCub.g is
                        // strictly greater than needGem; equal is not enough.
                        switch (mBagItemType)
                        {
                            case BagItemType.Item:
                                RgNetwork.SendHttp(UMain.mr, GameConst.post_action, "&key=h8&a=" + (int)ActionExpend.Item + "&c=1",
                                    (int)HttpOper.BagExtend);
                                break;
                            case BagItemType.Res:
                                RgNetwork.SendHttp(UMain.mr, GameConst.post_action, "&key=h8&a=" + (int)ActionExpend.Res + "&c=1",
                                    (int)HttpOper.BagExtend);
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        // Shown when the check above fails.
                        UWinTool.ShowTextPrompt(UMain.mr,"钻石不足");
                    }
                    
                };

                // The market button appears only when the auto-market building was found above.
                if (automarket)
                {
                    RgSprite marketBtn = RgCreator.CreateSprite(mBuyCont, GameConst.cUIB1, "redBtn_bg", -170, -150, bg.Depth + 1, UIWidget.Pivot.Center);
                    marketBtn.SetStyle(UIBasicSprite.Type.Sliced);
                    marketBtn.SetWH(180, 57);
                    RgLabel marketTxt = RgCreator.CreateText(marketBtn.tf, "逛逛市场", 0, 0, marketBtn.Depth + 1, 25, UIWidget.Pivot.Center);
                    marketTxt.SetOutline(0xac4451ff, 1, 1);
                    marketBtn.GetEventLis().onClick += (go) =>
                    {
                        // The window closes before the poster request is sent, so it is already
                        // gone when that request is made.
                        CloseWin();
                        RgNetwork.SendHttp(UMain.mr, GameConst.post_poster, string.Empty, (int)HttpOper.Poster1);
                    };
                }
            }
        }

        /// <summary>
        /// Redraws the active tab, then removes the expansion popup and calls
        /// UMain.mr.newBoard.CantInputForUI().
        /// </summary>
        public void ExpendRefresh()
        {
            if (mBagItemType == BagItemType.Res)
            {
                ShowRes();
            }
            else
            {
                ShowItem();
            }
            // Destroyed after the redraw, because ShowList does not touch mBuyCont.
            mBuyCont = UtilG.Destory(mBuyCont);
            UMain.mr.newBoard.CantInputForUI();
        }

        /// <summary>
        /// After a sale it updates uHomeInfo if one exists, redraws the active tab and removes the
        /// sell popup.
        /// </summary>
        public void SellRefresh(bool single)
        {
            // uHomeInfo can be null, so its gold and bag updates are skipped in that case.
            if (mRt.uHomeInfo != null)
            {
                mRt.uHomeInfo.UpdateGold();
                mRt.uHomeInfo.UpdateBag();
            }
            if (mBagItemType == BagItemType.Res)
            {
                ShowRes();
            }
            else
            {
                ShowItem();
            }
            // The popup is closed only after the redraw; ShowList does not touch mSellCont.
            mSellCont = UtilG.Destory(mSellCont);
            UMain.mr.newBoard.CantInputForUI();
        }

        public override void Dispose()
        {
            base.Dispose();
        }

        /// <summary>
        /// Disposes, runs the base close, then asks UMain.mr to remove this window. Both the close
        /// button and the market button come here.
        /// </summary>
        public override void CloseWin(GameObject _go = null)
        {
            Dispose();
            base.CloseWin(_go);
            UMain.mr.RemoveWinBagNew();
        }

        /// <summary>
        /// Holds one bag record. Some constructors only fill in data (for RefreshData and
        /// ExpendBag); the slot constructor also builds a clickable grid cell. In batch mode it
        /// holds the cell's selection state.
        /// </summary>
        public class BagItems
        {
            public RgSprite mBg;
            public RgSprite mIcon;
            public RgLabel mNum;
            public RgSprite mSelectBg;
            public RgSprite mSelectIcon;
            public CONFIG_ITEM mdata;
            public int mnum;
            public int mneed;
            public bool mSelected;

            /// <summary>
            /// Data-only record from a bag entry: looks up the config row whose id equals i and
            /// copies n into mnum.
            /// </summary>
            public BagItems(RDBag.Ts mNetdata)
            {
                GetItemDataByID(mNetdata.i);
                mnum = mNetdata.n;
            }

            /// <summary>
            /// Builds a visible cell at grid slot i (0 to 17) under the window's list mask.
            /// </summary>
            public BagItems(int i, CONFIG_ITEM data, int num, UWinBagNew uWinBagNew)
            {
                mdata = data;
                mnum = num;
                // Six columns 120 apart and rows 115 apart. Slot 7 is column 1, row 1, which gives
                // (-180, 25).
                mBg = RgCreator.CreateSprite(uWinBagNew.mListMask, GameConst.cUIB3, "maze_bag02", -300 + i % 6 * 120, 140 - i / 6 * 115, 1, UIWidget.Pivot.Center);
                // The click stores this cell as the current sale item before ShowSell runs,
                // because the popup's sell button reads that field.
                mBg.GetEventLis(false, false).onClick +=
                    (go) =>
                    {
                        uWinBagNew.mCurSellItems = this;
                        uWinBagNew.ShowSell(this);
                    };
                mIcon = RgCreator.CreateSprite(mBg.tf, "externalNGUI/Atlas/Item/Item" + data.iconteam, data.icon, 0, 0,
                    mBg.Depth + 1, UIWidget.Pivot.Center);
                mIcon.SetScale(0.75f);

                // Draws one star sprite per point of mdata.star, stacked upward 16 apart from y
                // -45.
                for (int j = 0; j < UtilG.ConvertToInt32(mdata.star); j++)
                {
                    RgSprite star = RgCreator.CreateSprite(mBg.tf, GameConst.cUIB2, "store_03", -45, -45 + j * 16,
                        mBg.Depth + 2, UIWidget.Pivot.Center);
                }
                // The count label is right-aligned at x 45, so it grows leftward as the number
                // gets longer.
                mNum = RgCreator.CreateText(mBg.tf, mnum.ToString(), 45, -40, mBg.Depth + 2, 22, UIWidget.Pivot.Right);
                mNum.SetColor(0x2ba9d2ff);
                mNum.SetOutline(Color.white, 1, 1);
                // Drags that start on a cell still scroll the list.
                mBg.SetDrag(uWinBagNew.mListScroll);
            }

            /// <summary>
            /// Requirement row for ExpendBag: mnum holds the amount owned and mneed the amount
            /// required.
            /// </summary>
            public BagItems(int id, int had, int need)
            {
                GetItemDataByID(id);
                mnum = had;
                mneed = need;
            }
            /// <summary>
            /// Takes the first config row with a matching id. If none matches, mdata keeps its
            /// earlier value.
            /// </summary>
            public void GetItemDataByID(int id)
            {
                foreach (CONFIG_ITEM xm in TableMgr.inst.ItemArray.items)
                {
                    if (xm.id == id)
                    {
                        mdata = xm;
                        break;
                    }
                }
            }

            /// <summary>
            /// Prepares the cell for batch mode: clears the flag, rebuilds the mark background and
            /// hides the check icon.
            /// </summary>
            public void ShowSelect()
            {
                // Cleared here because SellALL counts only flagged cells, and the count itself is
                // reset by ShowList.
                mSelected = false;
                mSelectBg = UtilG.Destory(mSelectBg);
                mSelectBg = RgCreator.CreateSprite(mBg.tf, GameConst.cUIB1, "dorm_23", 40, 40, mIcon.Depth + 1, UIWidget.Pivot.Center);
                mSelectIcon = RgCreator.CreateSprite(mSelectBg.tf, GameConst.cUIB4, "order_08", 0, 3, mSelectBg.Depth + 1, UIWidget.Pivot.Center);
                // The check icon stays hidden until Select turns it on.
                mSelectIcon.active = false;
            }

            /// <summary>
            /// Toggles the selection and changes the window's counter through UMain.mr.uWinBagNew,
            /// not through a reference passed in.
            /// </summary>
            public void Select()
            {
                if (mSelected)
                {
                    mSelected = false;
                    mSelectIcon.active = false;
                    UMain.mr.uWinBagNew.mSellItemTypeNum--;
                }
                else
                {
                    // The counter must stay at 9 or below for another cell to be added, so at most
                    // 10 stacks can be selected at once.
                    if (UMain.mr.uWinBagNew.mSellItemTypeNum > 9)
                    {
                        UWinTool.ShowTextPrompt(UMain.mr, "批量出售一次最多出售十组");
                        return;
                    }
                    mSelected = true;
                    mSelectIcon.active = true;
                    UMain.mr.uWinBagNew.mSellItemTypeNum++;
                }
                
            }
            
        }
	}
}
