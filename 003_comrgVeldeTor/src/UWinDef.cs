/*
 * Runs the defense lineup window: a scrollable list of owned cards, five defending slots, a
 * total-power readout and three sort buttons. Cards never move as objects. Each list tile and each
 * slot is a fixed widget holder, and a move copies the card's data into the first free holder on
 * the other side while hiding the holder it left. Visibility holds the membership state: a tile is
 * in the list while tBg is active, a slot is occupied while mPower_Txt is active, and mDefNum
 * tracks the occupied count. Each move and each sort ends in UnitSort, which lays out the visible
 * tiles again and recomputes the total power.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace com.rg.VeldeTor
{
    public class UWinDef : UWin
    {
        /// <summary>
        /// Sets the slot array size, the number of slot backgrounds drawn, and the fill limit in
        /// SortByAuto.
        /// </summary>
        private const int DEF_MAX_COUNT = 5;
        private enum SortType { LvSort, PowerSort, AutoSort }
        private UMain mRt;
        public RgContainer mWinCont;
        public RgContainer mMagicGirlsCont;
        public RgContainer mMagicGirlsMask;
        public UIScrollView scrollView;
        public RgContainer mDefingCont;
        private RgTexture tMagicGirlsBot;
        /// <summary>
        /// Sort ignores a press of the type already current, so starting at LvSort means the level
        /// button does nothing until another order has been chosen.
        /// </summary>
        private SortType mNowSortType = SortType.LvSort;

        /// <summary>
        /// Tiles are reusable widget holders, one per owned card. mAllMagicGirls holds the
        /// data-only objects that are built from the same records.
        /// </summary>
        private List<MagicGirls> mMagicGirls;
        private MagicGirls[] mAllMagicGirls;
        private MagicGirls mEmpty;

        //战斗力显示
        private RgLabel tMainPower;
        //防守魔法少女数组
        private MagicGirls[] mDefMagicGirls = new MagicGirls[DEF_MAX_COUNT];
        //防守中的魔法少女数量
        private int mDefNum = 0;

        /// <summary>
        /// Comma-joined c ids of the cards that were defending when RefreshList ran. CloseWin
        /// compares against this snapshot.
        /// </summary>
        private string tempIDs = string.Empty;
        public override void Init(UMain _uMain)
        {
            base.Init(_uMain);
            mRt = _uMain;
            AddStatic();
        }

        /// <summary>
        /// 添加静态UI
        /// </summary>
        private void AddStatic()
        {
            mWinCont = RgCreator.CreateContainer(this, "mDefMain");
            UtilUI.CreateCoverLayer(mWinCont, 255, 0.5f);

            mDefingCont = UtilG.Destory<RgContainer>(mDefingCont);
            mDefingCont = RgCreator.CreateContainer(mWinCont, "DefingCont", 40, 110, 4);

            mMagicGirlsCont = UtilG.Destory<RgContainer>(mMagicGirlsCont);
            mMagicGirlsCont = RgCreator.CreateContainer(mWinCont, "ListCont", 0, -160, 5);
            mMagicGirlsMask = UtilUI.CreateMask(mMagicGirlsCont, new Vector3(0, 0, 0), new Vector4(0, 0, 740, 200));
            // The scroll view is created on the mask's parent and moves only vertically. Tiles and
            // the bottom texture register with it for dragging.
            scrollView = mMagicGirlsMask.parent.SetDragScrollView(UIScrollView.Movement.Vertical, UIWidget.Pivot.Top);

            RgTexture mgjxPanelTop = RgCreator.CreateTexture(mWinCont, "externalNGUI/Textures/def_bj", "def_bj", 0f, 150, 1);
            RgTexture bg = RgCreator.CreateTexture(mWinCont, "externalNGUI/Textures/bj_05", "bj_05", 0f, 0, 0);
            tMagicGirlsBot = RgCreator.CreateTexture(mWinCont, "externalNGUI/Textures/def_hdbot", "def_hdbot", 0f, -160, 2);
            RgSprite tDefCardBot = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "def_cardbot3", 0, 275, 2);
            RgSprite text_1 = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Text/Text", "zongzhanli", -100, 275, 3);
            tMainPower = RgCreator.CreateText(mWinCont, string.Empty, 40, 275, 3);
            tMainPower.SetColor(0x555555FF);
            RgSprite atk_bot = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "atk_bot", 0, 110, 2);
            atk_bot.SetStyle(UIBasicSprite.Type.Sliced);
            atk_bot.SetWH(986, 255);
            for (int i = 0; i < DEF_MAX_COUNT; i++)
            {
                // Slot backgrounds sit at x -320, -140, 40, 220 and 400.
                RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "def_cardbot1", -320 + i * (180), 110, 3);
            }
            RgSprite tMyDef = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "def_ourbot", -450, 110, 3);
            RgLabel tmyDefText = RgCreator.CreateText(mWinCont, MultiLanguage.inst.Format("1465"), -450, 110, 4, 30);
            tmyDefText.SetMaxWidth(40);
            tmyDefText.SetOutline(0x79C9FF, 1f, 1f);
            RgSprite btn08 = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "btn_05",
                -470, -270, 3
                );
            btn08.GetEventLis().onClick += CloseWin;
            RgLabel tSureLabel = RgCreator.CreateText(btn08.tf, MultiLanguage.inst.Format("724"), 0, 0, btn08.Depth + 1);
            for (int i = 0; i < 3; i++)
            {
                RgSprite sortBtn = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "btn_05",
                    470, -130 - i * 70, 3
                    );
                RgLabel shclebtnnText = RgCreator.CreateText(sortBtn.tf, MultiLanguage.inst.Format((1469 + i).ToString()), 0, 0, sortBtn.Depth + 1);
                UIEventListener btnUIEL = sortBtn.GetEventLis();
                // The loop index is cast to the enum: 0 is LvSort, 1 is PowerSort and 2 is
                // AutoSort. The labels use keys 1469 to 1471 in the same order.
                btnUIEL.parameter = (SortType)i;
                btnUIEL.onClick += Sort;
            }
            RefreshList();
        }

        public override void CloseWin(GameObject _go)
        {
            base.CloseWin(_go);
            // Joins the c ids of occupied slots in slot order, for example "12,7". Removing the
            // trailing comma leaves an empty string when no slot is occupied.
            string targetIDs = string.Empty;
            for (int i = 0; i < mDefMagicGirls.Length; i++)
            {
                if (mDefMagicGirls[i].mPower_Txt.active)
                {
                    targetIDs += mDefMagicGirls[i].mNetData.c.ToString() + ",";
                }
            }
            if (targetIDs != string.Empty)
            {
                targetIDs = targetIDs.Substring(0, targetIDs.Length - 1);
            }
            // This is a plain string comparison, so the same cards in a different slot order also
            // count as a change and cause a send.
            if (targetIDs != tempIDs)
            {
                RgNetwork.SendHttp(mRt, "action", "&key=d3&b=" + targetIDs);
            }
            mRt.RemoveWinDef();
        }

        public void AddGirlToDef(MagicGirls m)
        {
            // Fills the first free slot. If all five slots are occupied, the loop ends without
            // changing anything. mF is not copied.
            for (int i = 0; i < mDefMagicGirls.Length; i++)
            {
                if (!(mDefMagicGirls[i].mPower_Txt.active))
                {
                    mDefMagicGirls[i].mData = m.mData;
                    mDefMagicGirls[i].mNetData = m.mNetData;
                    mDefMagicGirls[i].mClothesData = m.mClothesData;
                    mDefMagicGirls[i].mP = m.mNetData.p;
                    mDefMagicGirls[i].mLv = m.mNetData.l;

                    // A fresh texture is created each time and placed at x -360 + i*180 inside the
                    // slot container. The click parameter is set to the slot itself, so
                    // PutMagicGirlDown gets the slot back.
                    mDefMagicGirls[i].mTexture = RgCreator.CreateTexture(mDefingCont, "externalNGUI/Textures/Clothes/" + mDefMagicGirls[i].mClothesData.cloth,
                        mDefMagicGirls[i].mClothesData.cloth, -360 + i * 180, 0);
                    mDefMagicGirls[i].uClick = mDefMagicGirls[i].mTexture.GetEventLis(false);
                    mDefMagicGirls[i].uClick.onClick += PutMagicGirlDown;
                    mDefMagicGirls[i].mTexture.SetScale(0.36f);
                    mDefMagicGirls[i].mPower_Txt.active = true;
                    mDefMagicGirls[i].mPower_Txt.Text = mDefMagicGirls[i].mP.ToString();
                    mDefMagicGirls[i].mPowerS.active = true;
                    mDefMagicGirls[i].uClick.parameter = mDefMagicGirls[i];
                    break;
                }
            }
        }

        public void RemoveGirlFromDef(MagicGirls m)
        {
            // Destroys the texture and hides both indicators. Hiding mPower_Txt marks the slot as
            // free. The data fields are left in place until the next AddGirlToDef overwrites them.
            m.mTexture = UtilG.Destory<RgTexture>(m.mTexture);
            m.mPower_Txt.active = false;
            m.mPowerS.active = false;
        }

        public void AddGirlToList(MagicGirls m)
        {
            // Reuses the first hidden tile and updates its head sprite and power text. The tile's
            // position is set later by UnitSort, not here.
            for (int i = 0; i < mMagicGirls.Count; i++)
            {
                if (!(mMagicGirls[i].tBg.active))
                {
                    mMagicGirls[i].mData = m.mData;
                    mMagicGirls[i].mClothesData = m.mClothesData;
                    mMagicGirls[i].mNetData = m.mNetData;
                    mMagicGirls[i].mP = m.mNetData.p;
                    mMagicGirls[i].mLv = m.mNetData.l;

                    mMagicGirls[i].tBg.active = true;
                    mMagicGirls[i].mHead.mUISprite.spriteName = mMagicGirls[i].mClothesData.smallhead;
                    mMagicGirls[i].mPowerSmall_Txt.Text = mMagicGirls[i].mP.ToString();
                    mMagicGirls[i].uClick.parameter = mMagicGirls[i];
                    break;
                }
            }
        }

        public void RemoveGirlFromList(MagicGirls m)
        {
            // Clears the hover highlight so that the tile does not show it when it is reused.
            m.tHover.active = false;
            m.tBg.active = false;
        }

        public void PutMagicGirlUp(GameObject _go)
        {
            // The literal 5 equals DEF_MAX_COUNT. The tile is hidden before its data is copied,
            // and the copy still works because hiding leaves the data fields unchanged.
            if (mDefNum < 5)
            {
                MagicGirls chatacter = (MagicGirls)RgView.GetListener(_go).parameter;
                RemoveGirlFromList(chatacter);
                AddGirlToDef(chatacter);
                mDefNum++;
                UnitSort();
            }
        }

        public void PutMagicGirlDown(GameObject _go)
        {
            if (mDefNum > 0)
            {
                // The parameter is the slot object. Its data is copied into a free tile after the
                // slot is cleared.
                MagicGirls character = (MagicGirls)RgView.GetListener(_go).parameter;
                RemoveGirlFromDef(character);
                AddGirlToList(character);
                mDefNum--;
                UnitSort();
            }
        }

        /// <summary>
        /// Sums mP over the slots whose icon is visible; for example, slots holding 1200 and 800
        /// show "2000".
        /// </summary>
        public void RefreshPower()
        {
            int power = 0;
            for (int i = 0; i < mDefMagicGirls.Length; i++)
            {
                if (mDefMagicGirls[i].mPowerS.active)
                {
                    power += mDefMagicGirls[i].mP;
                }
            }
            tMainPower.Text = power.ToString();
        }


        public void RefreshList()
        {
            // Builds fresh lists and resets mDefNum each call. For each record it makes a
            // data-only object and a list tile with the same index, then makes the five slots, and
            // then places cards by mF.
            mMagicGirls = new List<MagicGirls>();
            mAllMagicGirls = new MagicGirls[Dt.inst.dAtkCard.ts.Count];
            mDefNum = 0;
            for (int i = 0; i < Dt.inst.dAtkCard.ts.Count; i++)
            {
                mAllMagicGirls[i] = new MagicGirls(i, Dt.inst.dAtkCard.ts[i]);
                mMagicGirls.Add(new MagicGirls(i, this, false));
            }
            for (int i = 0; i < DEF_MAX_COUNT; i++)
            {
                mDefMagicGirls[i] = new MagicGirls(i, this, true);
            }
            for (int i = 0; i < mAllMagicGirls.Length; i++)
            {
                if (mAllMagicGirls[i].mF == 0)
                {
                    AddGirlToList(mAllMagicGirls[i]);
                }
                if (mAllMagicGirls[i].mF == 1)
                {
                    AddGirlToDef(mAllMagicGirls[i]);
                    // Cards that start out defending are added to the snapshot in record order,
                    // which is also the order in which they fill the slots.
                    tempIDs += mAllMagicGirls[i].mNetData.c + ",";
                    mDefNum++;
                }
            }
            if (tempIDs != string.Empty)
            {
                // Removes the trailing comma so that the format matches what CloseWin builds.
                tempIDs = tempIDs.Substring(0, tempIDs.Length - 1);
            }
            RefreshPower();
            // Lets a drag on the bottom texture also scroll the list.
            tMagicGirlsBot.SetDrag(scrollView);
        }
        private void Sort(GameObject go)
        {
            // Reads the enum value that was stored on the button's listener when the button was
            // created.
            SortType sort = (SortType)RgView.GetListener(go).parameter;
            if (sort == mNowSortType)
            {
                return;
            }
            mNowSortType = sort;
            SortForOther(sort);
            UnitSort();
        }



        /// <summary>
        /// 按照类型排序
        /// </summary>
        /// <param name="type">Type.</param>
        private void SortForOther(SortType type)
        {
            switch (type)
            {
                case SortType.LvSort:
                    SortByLv();
                    break;
                case SortType.PowerSort:
                    SortByPower();
                    break;
                case SortType.AutoSort:
                    SortByAuto();
                    break;
            }
        }

        private void SortByLv()
        {
            mMagicGirls.Sort(delegate (MagicGirls m1, MagicGirls m2)
            {
                // Negating CompareTo gives descending order, so levels 3, 9, 5 become 9, 5, 3.
                // Hidden tiles are sorted as well, but UnitSort skips them. List.Sort is unstable,
                // so equal levels may swap places.
                var result = (-m1.mLv.CompareTo(m2.mLv));
                return result;
            });
        }

        private void SortByPower()
        {
            mMagicGirls.Sort(delegate (MagicGirls m1, MagicGirls m2)
             {
                 // Orders by power in the same descending way; AutoSort relies on this order to
                 // choose the strongest cards.
                 var result = (-m1.mP.CompareTo(m2.mP));
                 return result;
             });
        }

        private void SortByAuto()
        {
            // Empties every occupied slot back into the list first, so the power sort ranks all
            // cards together.
            for (int i = 0; i < mDefMagicGirls.Length; i++)
            {
                if (mDefMagicGirls[i].mPower_Txt.active)
                {
                    RemoveGirlFromDef(mDefMagicGirls[i]);
                    AddGirlToList(mDefMagicGirls[i]);
                }
            }
            SortForOther(SortType.PowerSort);
            // Takes the first DEF_MAX_COUNT visible entries of mMagicGirls; hidden tiles are
            // skipped and mDefNum counts only the cards placed.
            mDefNum = 0;
            // Visible powers 900, 700, 650, 500, 400 and 300 send the first five to the slots and
            // leave 300 listed. Placed cards hide their tiles, and the continue skips tiles that
            // are already hidden.
            for (int i = 0; i < mMagicGirls.Count && mDefNum < DEF_MAX_COUNT; i++)
            {
                if (!mMagicGirls[i].tBg.active)
                {
                    continue;
                }
                RemoveGirlFromList(mMagicGirls[i]);
                AddGirlToDef(mMagicGirls[i]);
                mDefNum++;
            }
        }

        private void UnitSort()
        {
            int curCount = 0;
            for (int i = 0; i < mMagicGirls.Count; i++)
            {
                if (mMagicGirls[i].tBg.active)
                {
                    // Compacts the visible tiles in list order, tweening over 0.3 seconds. The
                    // fourth visible tile (count 3) goes to x 60, y 50, and the seventh (count 6)
                    // starts the second row at x -300, y -60.
                    mMagicGirls[i].tBg.SetTweenTowardPos(-300 + curCount % 6 * (120), 50 - (curCount / 6) * 110, 0.3f);
                    curCount++;
                }
            }
            // Every move and sort ends here, so the total power always follows the slots.
            RefreshPower();
        }
    }
}
