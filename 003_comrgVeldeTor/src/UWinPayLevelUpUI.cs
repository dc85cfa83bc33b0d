/*
 * Builds a horizontally scrolling list of level reward cards from Dt.inst.dLevelUp.ts, one card
 * per entry. Each card has a level label, reward slots parsed from three semicolon-separated
 * strings (r, t and c), and a claim button whose state comes from f. Clicking a claimable card
 * stores its list position in mItemIndex and sends the entry's i. UpdateLevelUpData, run after the
 * data changes, checks that same position and replaces the button with claimed marks. mItemBgList
 * and the three counters are scratch state rebuilt for each card.
 */
using System.Collections.Generic;
using obdelin;
using UnityEngine;

namespace com.rg.VeldeTor
{
    public class UWinPayLevelUp : UWin
    {
        #region  基础部分
        public UMain mRt;
        public RgContainer mPayLevelUpCont;
        /// <summary>
        /// Clipped container that holds every card; its parent carries the scroll view.
        /// </summary>
        RgContainer mItemsMask;

        RgTexture mCaseBg;//图片背景

        /// <summary>
        /// Slot backgrounds of the card being built, cleared per card. Resources come first, then
        /// items, then clothes.
        /// </summary>
        List<RgSprite> mItemBgList = new List<RgSprite>();

        /// <summary>
        /// Same order and length as dLevelUp.ts, so mItemIndex indexes both.
        /// </summary>
        List<LevelUpItem> mItemList = new List<LevelUpItem>();
        /// <summary>
        /// Entry counts of the current card's r, t and c strings, reset to zero before each card.
        /// </summary>
        int mResNum;
        int mItemNum;
        int mClothNum;
        int mItemIndex;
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
            Debug.Log("冲级！！！");
            mPayLevelUpCont = UtilG.Destory<RgContainer>(mPayLevelUpCont);
            mPayLevelUpCont = RgCreator.CreateContainer(this, "mPayLevelUpCont", 0, 0, 0, 0);

            RgLabel mPointLable = RgCreator.CreateText(mPayLevelUpCont, "极品道具免费送,等级到达就领取！", 0, 278, mPayLevelUpCont.Depth + 2, 25, UIWidget.Pivot.Center, true);

            AddItem();
        }

        void AddItem()
        {
            // With no list, the panel keeps only its header label; an empty list gives an empty
            // scroll area.
            if (Dt.inst.dLevelUp.ts == null)
                return;
            mItemsMask = UtilG.Destory<RgContainer>(mItemsMask);
            // Soft-clipped window 840 wide and 360 high at (130, -127). Cards outside it are faded
            // out.
            mItemsMask = UtilUI.CreateMask(mPayLevelUpCont, new Vector3(130, -127, 0), new Vector4(0, 0, 840, 360), 2, UIDrawCall.Clipping.SoftClip);
            UIScrollView mScrollView = mItemsMask.parent.SetDragScrollView(UIScrollView.Movement.Horizontal, UIWidget.Pivot.Top, 5, true, UIScrollView.DragEffect.MomentumAndSpring);

            // A nearly transparent sprite with a collider, linked by SetDrag, so dragging anywhere
            // over the list area scrolls it and not only dragging on cards.
            RgSprite mTouchBg = RgCreator.CreateSprite(mPayLevelUpCont, "internalNGUI/Atlas/Base/Base", "bg_white", 134, -60, mItemsMask.Depth + 1, UIWidget.Pivot.Center);
            mTouchBg.SetStyle(UIBasicSprite.Type.Sliced);
            mTouchBg.SetWH(760, 360);
            mTouchBg.GetCollider();
            mTouchBg.SetAlpha(0.01f);
            mTouchBg.SetDrag(mScrollView);

            for (int i = 0; i < Dt.inst.dLevelUp.ts.Count; i++)
            {
                LevelUpItem mLevelUpItem = new LevelUpItem();
                // Cards are spaced 300 apart from x -270: -270, 30, 330 and so on.
                mLevelUpItem.itemCont = RgCreator.CreateContainer(mItemsMask, "itemCont", -270 + i * 300, 0, mItemsMask.Depth + 2, 0);
                mLevelUpItem.itemBg = RgCreator.CreateSprite(mLevelUpItem.itemCont.tf, "internalNGUI/Atlas/Base3/Base3", "aty_23", 0, 0, mLevelUpItem.itemCont.Depth + 1, UIWidget.Pivot.Center);
                mLevelUpItem.itemLevel = RgCreator.CreateText(mLevelUpItem.itemBg.tf, "lv." + Dt.inst.dLevelUp.ts[i].l, 102, 120, mLevelUpItem.itemBg.Depth + 1, 25, UIWidget.Pivot.Center);

                // The entry's own i, sent with the claim request. It is separate from the list
                // position i.
                mLevelUpItem.itemIndex = Dt.inst.dLevelUp.ts[i].i;
                mItemList.Add(mLevelUpItem);
                mItemBgList.Clear();

                mResNum = 0;
                mItemNum = 0;
                mClothNum = 0;
                // Counts entries by splitting on ';'; a null or empty string counts as zero. For
                // example, "5,100;6,20" gives 2.
                if (!string.IsNullOrEmpty(Dt.inst.dLevelUp.ts[i].r))
                {
                    mResNum = Dt.inst.dLevelUp.ts[i].r.Split(';').Length;
                }
                if (!string.IsNullOrEmpty(Dt.inst.dLevelUp.ts[i].t))
                {
                    mItemNum = Dt.inst.dLevelUp.ts[i].t.Split(';').Length;
                }
                if (!string.IsNullOrEmpty(Dt.inst.dLevelUp.ts[i].c))
                {
                    mClothNum = Dt.inst.dLevelUp.ts[i].c.Split(';').Length;
                }

                int _count = mResNum + mItemNum + mClothNum;
                for (int j = 0; j < _count; j++)
                {
                    // Centers the row of slots: x = -65*(count-1) + j*130, so three slots sit at
                    // -130, 0 and 130.
                    RgSprite mItemBg = RgCreator.CreateSprite(mLevelUpItem.itemBg.tf, "internalNGUI/Atlas/Base2/Base2", "beibao_03", -65 * (_count - 1) + j * 130, 24, mLevelUpItem.itemBg.Depth + 1, UIWidget.Pivot.Center);
                    mItemBg.SetScale(0.8f);
                    mItemBgList.Add(mItemBg);
                }

                if (mResNum > 0)
                {
                    for (int j = 0; j < mResNum; j++)
                    {
                        // Each entry is "id,amount": the id is parsed with int.Parse for the table
                        // lookup, and the amount is shown after "X". Resource icons use the
                        // table's classify field as the sprite name.
                        string[] _mResItem = Dt.inst.dLevelUp.ts[i].r.Split(';');
                        string[] _mRes = _mResItem[j].Split(',');

                        CONFIG_RESOURCE mData = TableMgr.inst.GetResDataById(int.Parse(_mRes[0]));

                        RgSprite mIconSprite = RgCreator.CreateSprite(mItemBgList[j].tf, "externalNGUI/Atlas/Item/Item", mData.classify, 0, 0, mItemBgList[j].Depth + 1, UIWidget.Pivot.Center);
                        mIconSprite.SetScale(0.8f);

                        RgLabel mIconText = RgCreator.CreateText(mItemBgList[j].tf, MultiLanguage.inst.Format(mData.name) + "X" + _mRes[1], 0, -50, mItemBgList[j].Depth + 1, 20, UIWidget.Pivot.Center);
                        mIconText.SetColor(Color.black);
                    }
                }

                if (mItemNum > 0)
                {
                    for (int j = 0; j < mItemNum; j++)
                    {
                        string[] _mItemItem = Dt.inst.dLevelUp.ts[i].t.Split(';');
                        string[] _mItem = _mItemItem[j].Split(',');

                        CONFIG_ITEM mData = TableMgr.inst.GetItemData(int.Parse(_mItem[0]));

                        // Item slots follow the resource slots, so their index is offset by
                        // mResNum.
                        RgSprite mIconSprite = RgCreator.CreateSprite(mItemBgList[mResNum + j].tf, "externalNGUI/Atlas/Item/Item" + mData.iconteam, mData.icon, 0, 0, mItemBgList[mResNum + j].Depth + 1, UIWidget.Pivot.Center);
                        mIconSprite.SetScale(0.8f);

                        RgLabel mIconText = RgCreator.CreateText(mItemBgList[mResNum + j].tf, MultiLanguage.inst.Format(mData.name) + "X" + _mItem[1], 0, -50, mItemBgList[mResNum + j].Depth + 1, 20, UIWidget.Pivot.Center);
                        mIconText.SetColor(Color.black);
                    }
                }

                if (mClothNum > 0)
                {
                    for (int j = 0; j < mClothNum; j++)
                    {
                        string[] _mClothItem = Dt.inst.dLevelUp.ts[i].c.Split(';');
                        string[] _mCloth = _mClothItem[j].Split(',');

                        CONFIG_CLOTHES mData = TableMgr.inst.GetClothesData(int.Parse(_mCloth[0]));

                        // Clothes are drawn as textures whose path ends in the cloth name, in
                        // slots offset by mResNum + mItemNum.
                        RgTexture mIconSprite = RgCreator.CreateTexture(mItemBgList[mResNum + mItemNum + j].tf, "externalNGUI/Textures/Clothes/" + mData.cloth, mData.cloth, 0, 0, mItemBgList[mResNum + mItemNum + j].Depth + 1, UIWidget.Pivot.Center);

                        RgLabel mIconText = RgCreator.CreateText(mItemBgList[mResNum + mItemNum + j].tf, MultiLanguage.inst.Format(mData.clothname) + "X" + _mCloth[1], 0, -50, mItemBgList[mResNum + mItemNum + j].Depth + 1, 20, UIWidget.Pivot.Center);
                        mIconText.SetColor(Color.black);
                    }
                }

                mLevelUpItem.itemGetBtn = RgCreator.CreateSprite(mLevelUpItem.itemBg.tf, "internalNGUI/Atlas/Base/Base", "btn_04", 0, -110, mLevelUpItem.itemBg.Depth + 1, UIWidget.Pivot.Center);
                RgLabel mBackBtnTxt = RgCreator.CreateText(mLevelUpItem.itemGetBtn.tf, "领取", 0, 0, mLevelUpItem.itemGetBtn.Depth + 1, 35, UIWidget.Pivot.Center);

                mLevelUpItem.itemGetClick = mLevelUpItem.itemGetBtn.GetEventLis(true, false, true);
                // List position, read back by OnClickGetBtn to find the card and its stored id.
                mLevelUpItem.itemGetClick.parameter = i;

                // f 0 grays the button without a handler, and f 1 attaches the handler. f 2
                // destroys the button and adds a claimed icon plus a half-transparent gray
                // overlay, five depths above the card and sized 285x352 to cover it. Any other f
                // shows a button that does nothing.
                if (Dt.inst.dLevelUp.ts[i].f == 0)
                {
                    mLevelUpItem.itemGetBtn.SetColor(Color.gray);
                }
                else if (Dt.inst.dLevelUp.ts[i].f == 1)
                {
                    mLevelUpItem.itemGetClick.onClick += OnClickGetBtn;
                }
                else if (Dt.inst.dLevelUp.ts[i].f == 2)
                {
                    mLevelUpItem.itemGetBtn = UtilG.Destory<RgSprite>(mLevelUpItem.itemGetBtn);
                    mLevelUpItem.itemHasGot = RgCreator.CreateSprite(mLevelUpItem.itemBg.tf, "internalNGUI/Atlas/Base3/Base3", "aty_29", 0, -110, mLevelUpItem.itemBg.Depth + 1, UIWidget.Pivot.Center);
                    mLevelUpItem.itemDarkBg = RgCreator.CreateSprite(mLevelUpItem.itemBg.tf, "internalNGUI/Atlas/Base/Base", "choose_card04", 0, 0, mLevelUpItem.itemBg.Depth + 5, UIWidget.Pivot.Center);
                    mLevelUpItem.itemDarkBg.SetColor(Color.gray);
                    mLevelUpItem.itemDarkBg.SetAlpha(0.5f);
                    mLevelUpItem.itemDarkBg.SetStyle(UIBasicSprite.Type.Sliced);
                    mLevelUpItem.itemDarkBg.SetWH(285, 352);
                }
            }
        }

        void OnClickGetBtn(GameObject go)
        {
            Debug.Log("领取！！！");
            mItemIndex = (int)RgView.GetListener(go).parameter;
            // Sends the card's stored entry id, not its list position.
            RgNetwork.SendHttp(mRt, "action", "&key=" + "l4" + "&a=" + mItemList[mItemIndex].itemIndex);
        }

        public void UpdateLevelUpData()
        {
            // Uses the position saved by the click and acts only when that entry's f is now 2;
            // otherwise the card is left as it was. The drawing steps match AddItem's f 2 branch.
            if (Dt.inst.dLevelUp.ts[mItemIndex].f == 2)
            {
                mItemList[mItemIndex].itemGetBtn = UtilG.Destory<RgSprite>(mItemList[mItemIndex].itemGetBtn);
                mItemList[mItemIndex].itemHasGot = RgCreator.CreateSprite(mItemList[mItemIndex].itemBg.tf, "internalNGUI/Atlas/Base3/Base3", "aty_29", 0, -110, mItemList[mItemIndex].itemBg.Depth + 1, UIWidget.Pivot.Center);
                mItemList[mItemIndex].itemDarkBg = RgCreator.CreateSprite(mItemList[mItemIndex].itemBg.tf, "internalNGUI/Atlas/Base/Base", "choose_card04", 0, 0, mItemList[mItemIndex].itemBg.Depth + 5, UIWidget.Pivot.Center);
                mItemList[mItemIndex].itemDarkBg.SetColor(Color.gray);
                mItemList[mItemIndex].itemDarkBg.SetAlpha(0.5f);
                mItemList[mItemIndex].itemDarkBg.SetStyle(UIBasicSprite.Type.Sliced);
                mItemList[mItemIndex].itemDarkBg.SetWH(285, 352);
            }
        }
        #endregion
    }

    /// <summary>
    /// Widgets of one level reward card, plus the entry id that its claim request sends.
    /// </summary>
    public class LevelUpItem
    {
        public RgContainer itemCont;
        public RgSprite itemBg;
        public RgSprite itemLevelBg;
        public RgLabel itemLevel;
        public RgSprite itemGetBtn;
        public UIEventListener itemGetClick;
        /// <summary>
        /// Copied from the entry's i in AddItem and sent as a= by OnClickGetBtn.
        /// </summary>
        public int itemIndex;

        public RgSprite itemDarkBg;
        public RgSprite itemHasGot;
    }
}
