/*
 * Drives a crafting window with three modes: exchange, make and level-up. Init stores the root and
 * calls AddStatic, which builds the fixed layout and then lets ChangeForLesson pick the first
 * mode. ChangeState sets the mode, restyles the tabs, rebuilds the item list into mItems and
 * selects its first entry through ChangeItemShow. ChangeItemShow draws the item's requirements and
 * sets mCanMake and mIsMax, which the start button reads. Tab clicks and the start button only
 * send HTTP requests. AnimeShow and ConvertShow play the result animation, refresh the list data
 * from Dt.inst halfway through, and block the start button until the animation ends.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace com.rg.VeldeTor
{
public class UWinMakeNew : UWin
{

	#region 初始化

    /// <summary>
    /// Window modes. None is the value until the first ChangeState call, and it matches no branch
    /// in any switch below.
    /// </summary>
    public enum ShowType
    {
        None = 0,
        Exchange,
        Make,
        LvUp,
    }
    /// <summary>
    /// Root window object. It is used as the context for every SendHttp call and to remove this
    /// window in CloseWin.
    /// </summary>
    private UMain mRt;

	/// <summary>
	/// Calls the base init first, stores the root, then builds the whole static layout right away.
	/// </summary>
	public override void Init(UMain _uMain)
	{
        base.Init(_uMain);
		mRt = _uMain;
		AddStatic();
	}
    #endregion
    #region 参数
    public RgContainer mWinCont;//This win container
    public RgContainer mListCont;//List change container
    public RgContainer mListMask;//Mask for list
    public RgContainer tRoundCont; //材料container

    public RgTexture tBook;

    public RgSprite tExchange,tMake,tLvUp;//菜单栏三个按钮
    public RgTexture tRound;//Our show item container
    public RgLabel tBtnTxt;//Button Text

    /// <summary>
    /// Current mode. Each tab's click handler compares against it, so clicking the tab of the mode
    /// already shown sends nothing.
    /// </summary>
    public ShowType mCurShowType = ShowType.None;
    /// <summary>
    /// Recomputed by every ChangeItemShow that finds its id. It starts true and becomes false for a
    /// max-level item, an exchange with owned count below 1, or any requirement whose owned count
    /// is below its needed count.
    /// </summary>
    public bool mCanMake = false;//制作是否可以按下
    /// <summary>
    /// Set by ChangeItemShow when the selected item's requirement list is empty. The start button
    /// uses it to choose the max-level prompt instead of the shortage prompt in LvUp mode.
    /// </summary>
    public bool mIsMax = false;
    public Item mCurShowItem = null;
    /// <summary>
    /// -1 means nothing is selected. ChangeShowState resets it so ChangeItemShow does not try to
    /// deselect an entry from a discarded list.
    /// </summary>
    public int mCurShowId = -1;
    /// <summary>
    /// Entries of the current list. They are keyed by the make record id in Make and LvUp modes and
    /// by the convert record's t in Exchange mode, and the map is replaced on every list rebuild.
    /// </summary>
    public System.Collections.Generic.Dictionary<int,Item> mItems;
    public UIScrollView mListScroll;//List scroll view

    public RgSprite mShowItemHd;//显示制作结果道具
    public RgContainer mNeedItemsCont;//需求道具container
    public RgLabel mtalk;
    /// <summary>
    /// Cleared while a result animation runs and set again when its last tween finishes. The start
    /// button ignores clicks while it is false.
    /// </summary>
    public bool mCanMakeForAnim = true;
    public Effect mMakeEff;//制作特效


    public RgSprite mCostCoin;
    public RgLabel mCostCoinNum;

    public RgSprite tStartBtn;//制作按钮
    public RgSprite tTop;//最顶部图片
    public RgLabel tNeedTxt;//需求名称
#endregion
#region 静态部分

	public void AddStatic()
	{
        // Destroys any earlier container first, so calling AddStatic again does not stack a second
        // copy of the window.
        mWinCont = UtilG.Destory(mWinCont);
        mWinCont = RgCreator.CreateContainer(this, "mMakeCont");
        UtilUI.CreateCoverLayer(mWinCont,0x000000ff);
        UnityEngine.Debug.Log("制作");
        {
            var tMakeBg = RgCreator.CreateTexture(mWinCont, "externalNGUI/Textures/make_bg", "make_bg");
            tBook = RgCreator.CreateTexture(tMakeBg.tf, "externalNGUI/Textures/make_book", "make_book", 23, -23, tMakeBg.Depth + 1);
        }
        //这个tRound不要随便使用，里面存放了我们的材料。
        tRoundCont = UtilUI.CreateMask(mWinCont, new Vector3(268, 95), new Vector4(0, 0, 450, 300), 3);
        tRound = RgCreator.CreateTexture(tRoundCont, "externalNGUI/Textures/make_round", "make_round", 0, 35);
        RgSprite mRoundBot = RgCreator.CreateSprite(tRoundCont, "internalNGUI/Atlas/Base2/Base2", "makenew_bot", 0, 20, tRound.Depth + 1);

        /*文本*/
        tNeedTxt = RgCreator.CreateText(tRoundCont, "合成所需材料", -140, -115, tRound.Depth + 1, 24, UIWidget.Pivot.Center, true);
        tNeedTxt.SetColor(Color.red);
        tNeedTxt.SetOutline(Color.white, 2, 2);
        // The coin icon and its count are children of the requirement label and start hidden.
        // ChangeItemShow shows them only when the selected record's coin cost s is above 0.
        mCostCoin = RgCreator.CreateSprite(tNeedTxt.tf, "internalNGUI/Atlas/Base/Base", "gold", 130, 0, tNeedTxt.Depth + 1);
        mCostCoinNum = RgCreator.CreateText(mCostCoin.tf, "0", 40, -5, mCostCoin.Depth + 1, 20, UIWidget.Pivot.Left);
        mCostCoinNum.SetColor(0x727272ff);
        mCostCoinNum.SetOutline(Color.white, 1, 1);
        mCostCoin.active = false;
        

        {//对话关闭按钮
            RgSprite tClose = RgCreator.CreateSprite(tBook.tf, "internalNGUI/Atlas/Base2/Base2", "beibao_05", 490, 270, tBook.Depth + 5);
            // The close button goes through CloseWin, which also tells the root to remove this
            // window.
            tClose.GetEventLis(true).onClick = CloseWin;
        }
        {//兑换按钮
            tExchange = RgCreator.CreateSprite(tBook.tf, "internalNGUI/Atlas/Base2/Base2", "make_exin", -482, -20, tBook.Depth + 1, UIWidget.Pivot.Right);
            // Exchange tab: returns early when already in Exchange mode, otherwise sends a
            // "convert" request. The mode is not changed here.
            tExchange.GetEventLis(true).onClick = (_go) => {
                if (mCurShowType == ShowType.Exchange) { return; }
                RgNetwork.SendHttp(mRt, "convert", string.Empty, 1);
            };
        }
        {//制作按钮
            tMake = RgCreator.CreateSprite(tBook.tf, "internalNGUI/Atlas/Base2/Base2", "make_makein", -482, 130, tBook.Depth + 1, UIWidget.Pivot.Right);
            // Make tab: sends a "make" request with a=1. The LvUp tab below sends the same request
            // with a=2 and a different last argument.
            tMake.GetEventLis(true).onClick = (_go) => {
                if (mCurShowType == ShowType.Make) { return; }
                RgNetwork.SendHttp(mRt, "make", "&a=1", 1);
            };
        }
        {//升级按钮
          tLvUp = RgCreator.CreateSprite(tBook.tf, "internalNGUI/Atlas/Base2/Base2", "make_lvin", -482, -170, tBook.Depth + 1, UIWidget.Pivot.Right);
            tLvUp.GetEventLis(true).onClick = (_go) => {
                if (mCurShowType == ShowType.LvUp) { return; }
                RgNetwork.SendHttp(mRt, "make", "&a=2", 2);
            };
        }
        /*菜单*/
        tTop = RgCreator.CreateSprite(tBook.tf, "internalNGUI/Atlas/Text/Text", "make", -350, 288, tBook.Depth + 1);

        {//学士貔貅
            RgSprite mMakeHd = RgCreator.CreateSprite(tBook.tf, "internalNGUI/Atlas/Base2/Base2", "make_hd", -135, 295, tBook.Depth + 1);
            RgSprite mTalkBg = RgCreator.CreateSprite(tBook.tf, "internalNGUI/Atlas/Base2/Base2", "shop15", 185, 295, tBook.Depth + 1);
            mTalkBg.SetScale(new Vector3(-1, 1, 1));
            mtalk = RgCreator.CreateText(tBook.tf, string.Empty, -40, 315, mTalkBg.Depth + 1, 22, UIWidget.Pivot.TopLeft);
            mtalk.SetColor(0x555555ff);
            mtalk.SetMaxWidth(450);
        }
        {//制作按钮
            tStartBtn = RgCreator.CreateSprite(tBook.tf, "internalNGUI/Atlas/Base2/Base2", "battle2_startbtn", 241, -215, tBook.Depth + 1);
            tBtnTxt = RgCreator.CreateText(tStartBtn.tf, "合成", 0, 0, tStartBtn.Depth + 1, 40);
            tBtnTxt.SpacingX = 20;
            tBtnTxt.SetOutline(0xac4451ff, 1, 1);
            // Start button. It is blocked while an animation runs. When mCanMake is true it sends
            // an "action" request for the mode: Make and LvUp send key c12 with the selected
            // item's id and differ only in the last argument, 3 versus 4, while Exchange sends key
            // d4 with the entry's mConvertIndex. When mCanMake is false it shows a prompt and a
            // talk line instead.
            tStartBtn.GetEventLis(true).onClick = (_go) => {
                if (!mCanMakeForAnim) { return; }
                if (mCanMake)
                {
                    if (mCurShowType == ShowType.Make)
                    {
                        RgNetwork.SendHttp(mRt, "action", "&key=c12&a=" + mCurShowItem.mdata.id + "&c=1", 3);
                    }
                    else if (mCurShowType == ShowType.LvUp)
                    {
                        RgNetwork.SendHttp(mRt, "action", "&key=c12&a=" + mCurShowItem.mdata.id + "&c=1", 4);
                    }
                    else if (mCurShowType == ShowType.Exchange)
                    {
                        RgNetwork.SendHttp(mRt, "action", "&key=d4&a=" + mCurShowItem.mConvertIndex, 1);
                    }
                }
                else
                {
                    if (mCurShowType == ShowType.Make)
                    {
                        UWinTool.ShowTextPrompt(mWinCont, "道具不足,无法进行合成", 10, 0);
                        mtalk.Text = "学园长,当前所需材料不足，无法合成哟";
                    }
                    if (mCurShowType == ShowType.LvUp)
                    {
                        // In LvUp mode, mCanMake is also false at max level, so mIsMax tells the
                        // two cases apart.
                        if (!mIsMax)
                        {
                            UWinTool.ShowTextPrompt(mWinCont, "道具不足,无法进行升级", 10, 0);
                            mtalk.Text = "学园长,当前所需材料不足，无法升级哟";
                        }
                        else
                        {
                            UWinTool.ShowTextPrompt(mWinCont, "当前道具已达到最大级", 10, 0);
                            mtalk.Text = "学园长,这件装备满级了哟";
                        }
                        
                    }
                    if (mCurShowType == ShowType.Exchange)
                    {
                        UWinTool.ShowTextPrompt(mWinCont, "兑换券不足,无法进行兑换", 10, 0);
                        mtalk.Text = "学园长,当前所需材料不足，无法兑换哟";
                    }
                }
            };
        }
        // The static layout is complete here, so the first mode can build its list and detail
        // inside it.
        ChangeForLesson();
	}

	#endregion


    /// <summary>
    /// Reads the second comma-separated field of Dt.inst.mguide. The value "13" opens in LvUp mode
    /// and anything else opens in Make mode. mguide must contain at least one comma, or the [1]
    /// index throws.
    /// </summary>
    public void ChangeForLesson()
    {
        if(Dt.inst.mguide.Split(',')[1] == "13")
        {
            ChangeState(UWinMakeNew.ShowType.LvUp);
        }
        else
        {
            ChangeState(UWinMakeNew.ShowType.Make);
        }
    }

#region 状态切换动态部分
    /// <summary>
    /// Order matters. The mode is set first because both following calls switch on it, and the list
    /// is rebuilt before ChangeItemShow because that method looks the id up in mItems.
    /// </summary>
    public void ChangeState(ShowType tShowType)
    {
        mCurShowType = tShowType;//Change state
        ChangeBtnState();
        ChangeShowState();//Change list
        // Make and LvUp with at least one make record select that record's id. Exchange, or an
        // empty make list, selects the first convert record's t, and dConvert.ts[0] throws if that
        // list is empty. A t that is not in mItems only clears the detail area, because
        // ChangeItemShow returns after destroying it.
        if (mCurShowType != ShowType.Exchange && Dt.inst.dMake.ts.Count != 0)
        {
            ChangeItemShow(Dt.inst.dMake.ts[0].i);//Change show detal
        }
        else
        {
            ChangeItemShow(Dt.inst.dConvert.ts[0].t);//Change show detal
        }
    }
    /// <summary>
    /// The selected tab gets its "out" sprite and the other two get their "in" sprites. The header
    /// sprite and the requirement caption are also set to match the mode. None changes nothing.
    /// </summary>
    public void ChangeBtnState()
    {
        switch (mCurShowType)
        {
            case ShowType.Exchange:
                {
                    tExchange.mUISprite.spriteName = "make_exout";
                    tMake.mUISprite.spriteName = "make_makein";
                    tLvUp.mUISprite.spriteName = "make_lvin";
                    tTop.mUISprite.spriteName = "mohe";
                    tNeedTxt.Text = "兑换所需材料";
                }
                break;
            case ShowType.Make:
                {
                    tMake.mUISprite.spriteName = "make_makeout";
                    tLvUp.mUISprite.spriteName = "make_lvin";
                    tExchange.mUISprite.spriteName = "make_exin";
                    tTop.mUISprite.spriteName = "make";
                    tNeedTxt.Text = "合成所需材料";
                }
                break;
            case ShowType.LvUp:
                {
                    tMake.mUISprite.spriteName = "make_makein";
                    tLvUp.mUISprite.spriteName = "make_lvout";
                    tExchange.mUISprite.spriteName = "make_exin";
                    tTop.mUISprite.spriteName = "make";
                    tNeedTxt.Text = "升级所需材料";
                }
            break;
        }
    }

    /// <summary>
    /// Rebuilds the scrollable list from scratch: new container, mask and scroll view, a fresh
    /// mItems, and no selection. It then sets the button caption and fills the list with the
    /// builder for the current mode.
    /// </summary>
    public void ChangeShowState()
    {
        
        mListCont = UtilG.Destory(mListCont);
        mListCont = RgCreator.CreateContainer(mWinCont, "mListCont", -230, -20, 1);
        mListMask = UtilUI.CreateMask(mListCont, new Vector3(0, 0), new Vector4(0, 0, 425, 485), 1);
        // The scroll view is attached to the mask's parent, which is mListCont.
        mListScroll = mListMask.parent.SetDragScrollView();

        if (mItems != null)
        {
            mItems.Clear();
            mItems = null;
        }
        mCurShowId = -1;
        mItems = new System.Collections.Generic.Dictionary<int, Item>();
        switch(mCurShowType)
        {
            case ShowType.Exchange:
            {
                tBtnTxt.Text = "兑换";
                ShowConvertList();
            }
                break;
            case ShowType.Make:
            {
                tBtnTxt.Text = "合成";
                ShowMakeList();
            }
                break;
            case ShowType.LvUp:
            {
                tBtnTxt.Text = "升级";
                ShowLvUpList();
            }
                break;
        }
    }
    /// <summary>
    /// The old result icon and requirement slots are destroyed before the key check, so an unknown
    /// id leaves the detail area empty and keeps the previous selection state. For a known id it
    /// deselects the previous entry, selects this one, shows its description as the talk line,
    /// draws its icon in the round, and builds its requirement slots.
    /// </summary>
    public void ChangeItemShow(int id)
    {
        mShowItemHd = UtilG.Destory(mShowItemHd);
        mNeedItemsCont = UtilG.Destory(mNeedItemsCont);
        if (!mItems.ContainsKey(id)){ return; }
        if(mCurShowId != -1) { mItems[mCurShowId].tSelect.active = false;}
        mCurShowId = id;
        mtalk.Text = MultiLanguage.inst.Format(mItems[mCurShowId].mdata.desc);
        mItems[mCurShowId].tSelect.active = true;
        mCurShowItem = mItems[mCurShowId];
        mShowItemHd = RgCreator.CreateSprite(tRoundCont, "externalNGUI/Atlas/Item/Item" + mItems[id].mdata.iconteam, mItems[id].mdata.icon, 0, 20, tRound.Depth + 2);
        UtilUI.WinScaleEffect2(null, mShowItemHd);
        mNeedItemsCont = RgCreator.CreateContainer(tBook.tf, "mNeedItemsCont", 241, -100, tBook.Depth + 5);
        // Exchange always shows one slot. Make and LvUp show one slot per entry in the server
        // record's info list, and an empty list means max level.
        int tCount = 1;
        if (mCurShowType != ShowType.Exchange) { tCount = mItems[mCurShowId].mNetData.info.Count; }
        // Both flags are reset before the branches, which can only turn mCanMake off or mark max
        // level.
        mCanMake = true;
        mIsMax = false;
        RgSprite tHdl = null;
        if(tCount == 0)//满级了
        {
            RgLabel tMidTxt = RgCreator.CreateText(mNeedItemsCont, "当前道具已达最大等级", 0, 0, tBook.Depth + 1, 30, UIWidget.Pivot.Center,true);
            tMidTxt.SetColor(Color.white);
            mCanMake = false;
            mIsMax = true;
            if (mCostCoin != null)
            {
                mCostCoin.active = false;
            }
        }
        else if(mCurShowType == ShowType.Exchange)
        {
            if (mCostCoin != null)
            {
                mCostCoin.active = false;
            }
            RgSprite tBg = RgCreator.CreateSprite(mNeedItemsCont, "internalNGUI/Atlas/Base2/Base2", "make_itembot", 0, 0, tBook.Depth + 2);
            // The single exchange slot shows the item whose id is the convert record's r.
            obdelin.CONFIG_ITEM tItemdata = GetItemDataByID(mItems[mCurShowId].mConvertData.r.ToString());
            tHdl = RgCreator.CreateSprite(tBg.tf, "externalNGUI/Atlas/Item/Item" + tItemdata.iconteam, tItemdata.icon, 0, 0, tBg.Depth + 1);
            tHdl.SetScale(0.7f);
            tBg.GetEventLis(true).onClick = (_go) =>
            {
                UWinTool.CreatItemMsg(mWinCont, tItemdata.name, MultiLanguage.inst.Format(tItemdata.desc), tItemdata.drop);
            };
            RgSprite tMask = RgCreator.CreateSprite(tBg.tf, "internalNGUI/Atlas/Base/Base", "bg_white", 0, 0, tHdl.Depth + 1);
            tMask.SetWH(100, 100);
            tMask.SetColor(0x727272ff);
            tMask.active = false;
            // tNum is right-aligned at x=47 and shows the needed count. tNeedNum is placed left of
            // it by tNum's width and shows "owned/", so the pair reads "owned/needed". For
            // example, n=0 shows "0/1" in red with the grey mask on, and mCanMake becomes false.
            RgLabel tNum = RgCreator.CreateText(tBg.tf, "1", 47, -40, tMask.Depth + 1, 20, UIWidget.Pivot.Right);
            tNum.SetColor(0x727272ff);
            tNum.SetOutline(Color.white, 1, 1);
            RgLabel tNeedNum = RgCreator.CreateText(tBg.tf, mItems[mCurShowId].mConvertData.n + "/", (float)(47 - tNum.Width), -40, tMask.Depth + 1, 20, UIWidget.Pivot.Right);
            if (mItems[mCurShowId].mConvertData.n < 1)
            {
                tMask.active = true;
                mCanMake = false;
                tNeedNum.SetColor(Color.red);
            }
            else
            {
                tNeedNum.SetColor(0x4eb3f0ff);
            }
            tNeedNum.SetOutline(Color.white, 1, 1);
        }
        else
        {
            // Slots are centered: x = -tNewV*(tCount-1) + i*tInterVal, where tNewV is half the
            // spacing. With 3 slots this gives -150, 0 and 150. With 4 slots the spacing shrinks
            // to 110, giving -165, -55, 55 and 165.
            int tInterVal = 150;
            int tNewV = 75;
            if (tCount >3) { tInterVal = 110; tNewV = 55; }
            // A coin cost above 0 shows "owned gold/cost", using Dt.inst.dCub.s as the owned
            // amount.
            if (mItems[mCurShowId].mNetData.s>0)
            {
                mCostCoin.active = true;
                mCostCoinNum.Text = Dt.inst.dCub.s+"/" + mItems[mCurShowId].mNetData.s;
            }
            else if(mCostCoin != null)
            {
                mCostCoin.active = false;
            }

            for (int i = 0; i < tCount; ++i)
            {
                RgSprite tBg = RgCreator.CreateSprite(mNeedItemsCont, "internalNGUI/Atlas/Base2/Base2", "make_itembot", -tNewV * (tCount - 1) + i * tInterVal, 0, tBook.Depth + 2);
                if (mItems[mCurShowId].mNetData.info[i].t == 1)
                {
                    obdelin.CONFIG_ITEM tItemdata = GetItemDataByID(mItems[mCurShowId].mNetData.info[i].i.ToString());
                    tHdl = RgCreator.CreateSprite(tBg.tf, "externalNGUI/Atlas/Item/Item" + tItemdata.iconteam, tItemdata.icon, 0, 0, tBg.Depth + 1);
                    tHdl.SetScale(0.7f);
                    tBg.GetEventLis(true).onClick = (_go) =>
                    {
                        UWinTool.CreatItemMsg(mWinCont, tItemdata.name, MultiLanguage.inst.Format(tItemdata.desc), tItemdata.drop);
                    };
                }
                else
                {
                    obdelin.CONFIG_ITEM tItemdata = GetItemDataByID(mItems[mCurShowId].mNetData.info[i].i.ToString());
                    tHdl = RgCreator.CreateSprite(tBg.tf, "externalNGUI/Atlas/Item/Item" + tItemdata.iconteam, tItemdata.icon, 0, 0, tBg.Depth + 1);
                    tHdl.SetScale(0.7f);
                    tBg.GetEventLis(true).onClick = (_go) =>
                    {
                        UWinTool.CreatItemMsg(mWinCont, tItemdata.name, MultiLanguage.inst.Format(tItemdata.desc), tItemdata.drop);
                    };
                }
                RgSprite tMask = RgCreator.CreateSprite(tBg.tf, "internalNGUI/Atlas/Base/Base", "bg_white", 0, 0, tHdl.Depth + 1);
                tMask.SetWH(100, 100);
                tMask.SetColor(0x727272ff);
                tMask.active = false;
                // Per slot, an is the needed count and n is the owned count.
                RgLabel tNum = RgCreator.CreateText(tBg.tf, mItems[mCurShowId].mNetData.info[i].an.ToString(), 47, -40, tMask.Depth + 1, 20, UIWidget.Pivot.Right);
                tNum.SetColor(0x727272ff);
                tNum.SetOutline(Color.white, 1, 1);
                RgLabel tNeedNum = RgCreator.CreateText(tBg.tf, mItems[mCurShowId].mNetData.info[i].n + "/", (float)(47 - tNum.Width), -40, tMask.Depth + 1, 20, UIWidget.Pivot.Right);
                if (mItems[mCurShowId].mNetData.info[i].n < mItems[mCurShowId].mNetData.info[i].an)
                {
                    tNeedNum.SetColor(Color.red);
                }
                else
                {
                    tNeedNum.SetColor(0x4eb3f0ff);
                }
                tNeedNum.SetOutline(Color.white, 1, 1);
                // Any single requirement short is enough to mask that slot and disable the action.
                // For example, an=3 and n=2 shows "2/3" with the mask on.
                if (mItems[mCurShowId].mNetData.info[i].n < mItems[mCurShowId].mNetData.info[i].an)
                {
                    tNeedNum.SetColor(0x727272ff);
                    tMask.active = true;
                    mCanMake = false;
                }
            }
        }
        // Plays the scale-in effect on the newly built requirement slots.
        UtilUI.WinScaleEffect2(null, mNeedItemsCont);
    }

    //兑换显示表
    public void ShowConvertList()
    {//Recreate your items
        
        // Adds one entry per convert record, keyed by t and placed at list position i.
        // mConvertIndex keeps the record id that the exchange request sends. Dictionary.Add throws
        // if two records share the same t.
        for (int i = 0; i < Dt.inst.dConvert.ts.Count; ++i)
        {
            Item tTempItem = new Item(i, this, mCurShowType, GetMakeItemDataByID(Dt.inst.dConvert.ts[i].t.ToString()), null, Dt.inst.dConvert.ts[i]);
            tTempItem.mConvertIndex = Dt.inst.dConvert.ts[i].id;
            mItems.Add(Dt.inst.dConvert.ts[i].t, tTempItem);
            mItems[Dt.inst.dConvert.ts[i].t].tBlack.active = false;
        }
    }

    //制作显示表
    public void ShowMakeList()
    {//Recreate your items

        // Adds server make records first, at positions 0..n-1 with tBlack hidden. Table entries of
        // type "1" that are not yet present follow at positions n, n+1 and so on, with no server
        // data and tBlack left as the Item sets it. For example, with 4 records and 2 extra table
        // entries, the extras take positions 4 and 5.
        for (int i = 0; i < Dt.inst.dMake.ts.Count; ++i)
        {
            mItems.Add(Dt.inst.dMake.ts[i].i, new Item(i, this, mCurShowType, GetMakeItemDataByID(Dt.inst.dMake.ts[i].i.ToString()), Dt.inst.dMake.ts[i], null));
            mItems[Dt.inst.dMake.ts[i].i].tBlack.active = false;
        }
        int k = Dt.inst.dMake.ts.Count;
        foreach (obdelin.CONFIG_MAKE i in TableMgr.inst.MakeArray.items)
        {
            if (!mItems.ContainsKey(i.id) && i.type == "1")
            {
                mItems.Add(i.id,new Item(k, this, mCurShowType, i, null, null));
                k++;
            }
        }
    }

    //升级显示表
    public void ShowLvUpList()
    {
        // Level-up shows only server make records, with no table-only entries.
        for (int i = 0; i < Dt.inst.dMake.ts.Count; ++i)
        {
            mItems.Add(Dt.inst.dMake.ts[i].i, new Item(i, this, ShowType.LvUp, GetMakeItemDataByID(Dt.inst.dMake.ts[i].i.ToString()), Dt.inst.dMake.ts[i], null));
        }
    }

    /// <summary>
    /// Lays the list out as a 3-column grid with x = -130 + (i%3)*130 and y = 180 - (i/3)*127. For
    /// example, i=4 moves to (0, 53). Each server record must already be a key in mItems. Its entry
    /// takes the fresh data, loses tBlack, and gets a "new" sign when a==1.
    /// </summary>
    public void RefreshMakeList()
    {
        for (int i = 0; i < Dt.inst.dMake.ts.Count;++i )
        {
            Item tItem = mItems[Dt.inst.dMake.ts[i].i];
            tItem.tCont.SetTweenTowardPos(-130 + i % 3 * 130, 180 - i / 3 * 127, 0.2f);
            tItem.tBlack.active = false;
            tItem.mNetData = Dt.inst.dMake.ts[i];
            if (Dt.inst.dMake.ts[i] != null && Dt.inst.dMake.ts[i].a == 1)
            {
                tItem.tNew = RgCreator.CreateSprite(tItem.tBg.tf, "internalNGUI/Atlas/Base2/Base2", "new_sign", 0, 40, tItem.tHd.Depth + 1);
            }
        }
        // Entries still showing tBlack, meaning those not in the server list, are placed in the
        // grid slots after the server records.
        int k = Dt.inst.dMake.ts.Count;
        foreach (Item i in mItems.Values)
        {
            if (i.tBlack.active)
            {
                i.tCont.SetTweenTowardPos(-130 + k % 3 * 130, 180 - k / 3 * 127, 0.2f);
                k++;
            }
        }
        // Also points the selected item at its fresh record, so the ChangeItemShow that follows
        // shows updated counts.
        for (int i = 0; i < Dt.inst.dMake.ts.Count; ++i)
        {
            if (Dt.inst.dMake.ts[i].i == mCurShowId)
            {
                mCurShowItem.mNetData = Dt.inst.dMake.ts[i];
                break;
            }
        }
        
    }

    /// <summary>
    /// Same layout and refresh as RefreshMakeList, but uses convert records keyed by t and updates
    /// mConvertData.
    /// </summary>
    public void RefreshConvertList()
    {
#region 刷新调整位置
        for (int i = 0; i < Dt.inst.dConvert.ts.Count; ++i)
        {
            Item tItem = mItems[Dt.inst.dConvert.ts[i].t];
            tItem.tCont.SetTweenTowardPos(-130 + i % 3 * 130, 180 - i / 3 * 127, 0.2f);
            tItem.tBlack.active = false;
            tItem.mConvertData = Dt.inst.dConvert.ts[i];
        }
        int k = Dt.inst.dConvert.ts.Count;
        foreach (Item i in mItems.Values)
        {
            if (i.tBlack.active)
            {
                i.tCont.SetTweenTowardPos(-130 + k % 3 * 130, 180 - k / 3 * 127, 0.2f);
                k++;
            }
        }
#endregion
        for (int i = 0; i < Dt.inst.dConvert.ts.Count; ++i)
        {
            if (Dt.inst.dConvert.ts[i].t == mCurShowId)
            {
                mCurShowItem.mConvertData = Dt.inst.dConvert.ts[i];
                break;
            }
        }

    }

    /// <summary>
    /// Blocks the start button and plays the effect over the round. The round then shrinks to 0
    /// while turning to 359 degrees over 0.8s. When that one-shot tween finishes, the round spins
    /// to 360 and scales back in 0.2s, the list data is refreshed, and the selected detail is
    /// redrawn. The button unlocks only when the second tween ends.
    /// </summary>
    public void AnimeShow(bool isMake)
    {
        mCanMakeForAnim = false;
        mMakeEff = new Effect(Vector3.zero, EffectType.SceneEffect, "hecheng",0, false, 15, 0, false);
        mMakeEff.Go.transform.parent = mWinCont.tf;
        mMakeEff.Go.transform.localPosition = new Vector3(268, 130,0);
        TweenScale tTween =  tRound.SetTweenTowardScale(0, 0.8f);
        tRound.SetTweenTowardRot(0, 0, 359, 0.8f);
        EventDelegate.Add(tTween.onFinished, () =>
        {
            tRound.SetTweenTowardRot(0, 0, 360, 0.2f);
            TweenScale tTweenAgain = tRound.SetTweenTowardScale(1f, 0.2f);
            if (isMake)
            {
                RefreshMakeList();
            }
            else
            {
                RefreshLvUpList();
            }
            // Runs after the refresh, so mCurShowId may already point to an upgraded item created
            // by RefreshLvUpList. ChangeItemShow then makes mCurShowItem follow it.
            ChangeItemShow(mCurShowId);
            mtalk.Text = "学园长," + MultiLanguage.inst.Format(mCurShowItem.mdata.name) + "制作大成功哟！";
            EventDelegate.Add(tTweenAgain.onFinished, () =>
            {
                mCanMakeForAnim = true;
            },true);
        },true);
    }

    /// <summary>
    /// Same animation sequence as AnimeShow, but refreshes convert data and shows the exchange
    /// success line.
    /// </summary>
    public void ConvertShow()
    {
        mCanMakeForAnim = false;
        mMakeEff = new Effect(Vector3.zero, EffectType.SceneEffect, "hecheng", 0, false, 15, 0, false);
        mMakeEff.Go.transform.parent = mWinCont.tf;
        mMakeEff.Go.transform.localPosition = new Vector3(268, 130, 0);
        TweenScale tTween = tRound.SetTweenTowardScale(0, 0.8f);
        tRound.SetTweenTowardRot(0, 0, 359, 0.8f);
        EventDelegate.Add(tTween.onFinished, () =>
        {
            tRound.SetTweenTowardRot(0, 0, 360, 0.2f);
            TweenScale tTweenAgain = tRound.SetTweenTowardScale(1f, 0.2f);
            RefreshConvertList();
            ChangeItemShow(mCurShowId);
            mtalk.Text = "学园长," + MultiLanguage.inst.Format(mCurShowItem.mdata.name) + "兑换大成功哟！";
            EventDelegate.Add(tTweenAgain.onFinished, () =>
            {
                mCanMakeForAnim = true;
            }, true);
        }, true);
    }
        
    /// <summary>
    /// When the selected item names an unlockitem and a server record has that id, the selected
    /// entry is destroyed and replaced by a new entry for that record at its list position, and
    /// mCurShowId moves to the new id. Without an unlockitem, only the matching record's data is
    /// refreshed. mCurShowItem is not changed here; the following ChangeItemShow updates it.
    /// </summary>
    public void RefreshLvUpList()
    {
        for (int i = 0; i < Dt.inst.dMake.ts.Count; ++i)
        {
            if(!string.IsNullOrEmpty(mCurShowItem.mdata.unlockitem))
            {
                if (Dt.inst.dMake.ts[i].i.ToString() == mCurShowItem.mdata.unlockitem)
                {
                    mCurShowItem.tCont = UtilG.Destory(mCurShowItem.tCont);
                    mItems.Remove(mCurShowId);
                    mItems.Add(Dt.inst.dMake.ts[i].i, new Item(i, this, ShowType.LvUp, GetMakeItemDataByID(Dt.inst.dMake.ts[i].i.ToString()), Dt.inst.dMake.ts[i], null));
                    mCurShowId = Dt.inst.dMake.ts[i].i;
                    break;
                }
            }
            else if (Dt.inst.dMake.ts[i].i == mCurShowItem.mdata.id)
            {
                mItems[mCurShowId].mNetData = Dt.inst.dMake.ts[i];
            }
        }
    }
    #endregion

    

    #region 关闭窗口

    //关闭按钮
    public override void CloseWin(GameObject _go)
    {
        // The base class closes the window, and then the root drops its reference to this window.
        base.CloseWin(_go);
        mRt.RemoveWinMakeNew();
    }

#endregion

    #region Other

    /// <summary>
    /// Linear search of the make table that compares ids as strings, so 1001 matches "1001".
    /// Returns null when no entry matches. The two lookups below work the same way on the item and
    /// resource tables.
    /// </summary>
    public obdelin.CONFIG_MAKE GetMakeItemDataByID(string id)
    {
        foreach (obdelin.CONFIG_MAKE i in TableMgr.inst.MakeArray.items)
        {
            if (i.id.ToString() == id)
            {
                return i;
            }
        }
        return null;
    }

    public obdelin.CONFIG_ITEM GetItemDataByID(string id)
    {
        foreach (obdelin.CONFIG_ITEM i in TableMgr.inst.ItemArray.items)
        {
            if (i.id.ToString() == id)
            {
                return i;
            }
        }
        return null;
    }

    public obdelin.CONFIG_RESOURCE GetResourceDataByID(string id)
    {
        foreach (obdelin.CONFIG_RESOURCE i in TableMgr.inst.ResourceArray.items)
        {
            if (i.id.ToString() == id)
            {
                return i;
            }
        }
        return null;
    }
#endregion
}
}
