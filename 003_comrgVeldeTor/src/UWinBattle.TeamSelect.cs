/*
 * Builds and updates the team-setup part of the battle window: the upgrade-material strip, the
 * counter kept under the bag key "3002i", the girl and item panels, the running attack and HP
 * totals, and the map description and first-clear reward popups. Girls and items each move between
 * an available list and a selected area. PutUp/GetMagicGirlDown and StartPutItemUp/GetItemDown
 * keep the visuals, the counters (mNowHadMagicGirlNum, mNowHadItemNum, mNowHasItemType) and
 * mMagicGirlsList in step, then re-run the grid layout. RefreshMsg and ReFreshGirlsAtk both read
 * mMagicGirlsList, so it must be updated before they run. ShowFieldGift stores mMapData and mBox,
 * and UpdateOpenBox later relies on both.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace com.rg.VeldeTor
{
	public partial class UWinBattle : UWin
	{
        /// <summary>
        /// Rebuilds the material strip for entry mCurExpendShow of Dt.inst.dMake.ts from nothing on
        /// every call. It refreshes the name, description and icon first, then lays out one card
        /// per entry in info and works out mCanExpend from the n and an values of each entry.
        /// </summary>
        public void RefreshNeedCont()
        {
            RefreshExpendMsg();

            // The old container is destroyed before a new one is made, so repeated refreshes
            // replace the cards instead of stacking them.
            tExNeedCont = UtilG.Destory(tExNeedCont);
            tExNeedCont = RgCreator.CreateContainer(tBgDown.tf, "tExNeedCont", 50, 0, tBgDown.Depth + 1);

            // An empty info list shows only a single label and returns before mCanExpend is set,
            // so mCanExpend keeps whatever value it held before.
            if (Dt.inst.dMake.ts[mCurExpendShow].info.Count == 0)
            {
                RgLabel tUseLabel = RgCreator.CreateText(tExNeedCont, "道具已达到满级", -50, 0, tBgDown.Depth + 1, 30, UIWidget.Pivot.Center, true);
                tUseLabel.SetColor(0x875B34FF);
                return;
            }
            else
            {
                RgLabel tUseLabel = RgCreator.CreateText(tExNeedCont, "升级材料", -280, 0, tBgDown.Depth + 1, 30, UIWidget.Pivot.Center, true);
                tUseLabel.SetColor(0x875B34FF);
            }

            // Starts as true; any entry whose n is below its an sets it to false inside the loop.
            mCanExpend = true;

            for (int i = 0; i < Dt.inst.dMake.ts[mCurExpendShow].info.Count; i++)
            {
                // Cards are spaced 150 apart and centred on 0. With 3 entries, x = -150 + 150*i
                // gives -150, 0 and 150; with 1 entry the single card sits at 0.
                RgSprite tExItemCard = RgCreator.CreateSprite(tExNeedCont, "internalNGUI/Atlas/Base5/Base5", "g5_3",
                    -75 * (Dt.inst.dMake.ts[mCurExpendShow].info.Count - 1) + 150 * i, 0, 1, UIWidget.Pivot.Center);
                UtilUI.WinScaleEffect2(null, tExItemCard);

                // Declared inside the loop, so each click handler captures its own entry and shows
                // that entry's n/an.
                var curItem = Dt.inst.dMake.ts[mCurExpendShow].info[i];

                var tIdata = GetItemDataByID(curItem.i);

                RgSprite tExItem = RgCreator.CreateSprite(tExItemCard.tf, "externalNGUI/Atlas/Item/Item" + tIdata.iconteam, tIdata.icon,
                    0, 0, tExItemCard.Depth + 1, UIWidget.Pivot.Center);
                tExItem.SetWH(90, 90);

                // A tap on the card opens the item confirmation window with the counts written as
                // "n/an".
                tExItemCard.GetEventLis(true, false, true).onClick += (GameObject _go) =>
                    {
                        UWinTool.ConfirmWinForItem(mWinCont, "道具不足", tIdata, null, false, curItem.n + "/" + curItem.an,
                            "确定", string.Empty, null);
                    };

                //拥有数量和所需总数
                RgLabel tExItemNeed = RgCreator.CreateText(tExItemCard.tf, curItem.an.ToString(),
                    47, -55, tExItemCard.Depth + 2, 20, UIWidget.Pivot.Right);
                tExItemNeed.SetColor(0x2BA9D2FF);
                tExItemNeed.SetOutline(Color.white, 1, 1);
                // Both labels use a right pivot. Placing this one at 47 minus the width of the
                // "an" label makes "n/" end exactly where "an" starts. For example, a width of 20
                // puts its right edge at x 27.
                RgLabel tExItemHad = RgCreator.CreateText(tExItemCard.tf, curItem.n + "/",
                    47 - tExItemNeed.Width, -55, tExItemCard.Depth + 2, 20, UIWidget.Pivot.Right);
                tExItemHad.SetColor(0x2BA9D2FF);
                tExItemHad.SetOutline(Color.white, 1, 1);
                // When an entry is short, its "n/" text turns grey, a grey sliced frame sized
                // 100x130 covers the card, and the whole strip is marked as not affordable.
                if (curItem.n < curItem.an)
                {
                    tExItemHad.SetColor(0x727272FF);
                    mCanExpend = false;
                    RgSprite tExFrame = RgCreator.CreateSprite(tExItemCard.tf, "internalNGUI/Atlas/Base/Base", "bg_white",
                        0, 0, tExItemCard.Depth + 2, UIWidget.Pivot.Center);
                    tExFrame.SetStyle(UIBasicSprite.Type.Sliced);
                    tExFrame.SetWH(100, 130);
                    tExFrame.SetColor(0x727272FF);
                }
            }
        }

        /// <summary>
        /// Rebuilds mExpendDatas in the same order as Dt.inst.dMake.ts, so mCurExpendShow indexes
        /// the same entry in both lists. mCurExpendShow must be below the list count, or the
        /// indexer throws.
        /// </summary>
        public void RefreshExpendMsg()
        {
            mExpendDatas.Clear();

            for (int i = 0; i < Dt.inst.dMake.ts.Count; i++)
            {
                mExpendDatas.Add(GetMakeDataByID(Dt.inst.dMake.ts[i].i));
            }

            tExItemName.Text = MultiLanguage.inst.Format(mExpendDatas[mCurExpendShow].name, null);
            tExItemDesc.Text = MultiLanguage.inst.Format(mExpendDatas[mCurExpendShow].desc, null);

            // Any previous icon is destroyed before the new one is created under tItemHdBg, so
            // only one icon is ever shown.
            if (tExItemHd != null)
            {
                tExItemHd = UtilG.Destory(tExItemHd);
            }
            tExItemHd = RgCreator.CreateSprite(tItemHdBg.tf, "externalNGUI/Atlas/Item/Item" + mExpendDatas[mCurExpendShow].iconteam, mExpendDatas[mCurExpendShow].icon,
                0, 0, tItemHdBg.Depth + 1, UIWidget.Pivot.Center);
            tExItemHd.SetWH(90, 90);
            UtilUI.WinScaleEffect2(null, tExItemHd);
        }

        /// <summary>
        /// Changes the "3002i" bag entry only when it exists with a count above zero. It subtracts
        /// the same amount from MazeMgr.inst.mBreadNum so the two values stay equal, then redraws
        /// the maze info.
        /// </summary>
        public void BreadDown(int downBNum, bool isDead = false)
        {
            if (mBagItems.ContainsKey("3002i"))
            {
                if (mBagItems["3002i"].mNum > 0)
                {
                    if (!isDead)
                    {
                        // downBNum is subtracted exactly as given. A result of zero or below
                        // removes the bag entry further down.
                        mBagItems["3002i"].mNum -= downBNum;
                        MazeMgr.inst.mBreadNum -= downBNum;
                    }
                    else
                    {
                        // Integer halving of the current count. For example, 5 removes 2 and
                        // leaves 3, while 1 removes 0 and leaves the entry unchanged.
                        int tMDownBread = mBagItems["3002i"].mNum / 2;
                        mBagItems["3002i"].mNum -= tMDownBread;
                        MazeMgr.inst.mBreadNum -= tMDownBread;
                    }
                    // Removing the key at zero or below means a later ContainsKey check treats the
                    // item as absent.
                    if (mBagItems["3002i"].mNum <= 0)
                        mBagItems.Remove("3002i");
                    RefreshMazeMsg();
                }
            }
        }

        /// <summary>
        /// Sets MazeMgr.inst.mBreadNum from the "3002i" bag count. A missing entry or a count of
        /// zero or below sets it to 0. The maze info is redrawn in every case.
        /// </summary>
        public void ReFreshBread()
        {
            if (mBagItems.ContainsKey("3002i"))
            {
                if (mBagItems["3002i"].mNum > 0)
                {
                    MazeMgr.inst.mBreadNum = mBagItems["3002i"].mNum;

                }
                else
                {
                    MazeMgr.inst.mBreadNum = 0;
                }
            }
            else
            {
                MazeMgr.inst.mBreadNum = 0;
            }
            RefreshMazeMsg();
        }

        /// <summary>
        /// Only one of the make, girls and items panels is shown at a time. If the girls panel is
        /// already active, the method returns with nothing to do.
        /// </summary>
        public void OpenGirls()
        {
            CloseMake();

            if (mItemsCont.active)
                CloseItems();
            if (mGirlsCont.active)
                return;

            mGirlsBg.active = true;
            // The content container is switched on only in the completion callback, so it appears
            // after the background's scale effect finishes.
            UtilUI.WinScaleEffect2(null, mGirlsBg, delegate()
            {
                mGirlsCont.active = true;
            });
        }

        public void CloseGirls()
        {
            mGirlsCont.active = false;
            mGirlsBg.active = false;
        }

        /// <summary>
        /// Works like OpenGirls, except that every item card's count is refreshed before the panel
        /// is shown, so stale numbers never appear.
        /// </summary>
        public void OpenItems()
        {
            CloseMake();

            if (mGirlsCont.active)
                CloseGirls();
            if (mItemsCont.active)
                return;

            // Refreshes each entry in mItems, including hidden ones with a zero count.
            foreach (var kv in mItems)
            {
                kv.Value.RefreshNum();
            }

            mItemsBg.active = true;
            UtilUI.WinScaleEffect2(null, mItemsBg, delegate()
            {
                mItemsCont.active = true;
            });
        }

        public void CloseItems()
        {
            mItemsCont.active = false;
            mItemsBg.active = false;
        }

        /// <summary>
        /// Tears down the team screen. It restores the scene camera, stops the wink, float and
        /// power tasks that are running, destroys the shown monster and the team container, and
        /// then calls CantInputForUI.
        /// </summary>
        public void CloseMakeTeam(GameObject _go = null)
        {
            SetSceneCam(true);
            // The list of plus markers is cleared but kept as an object, so SelectItemSort can
            // still loop over it afterwards.
            if (mItemPluses != null)
                mItemPluses.Clear();
            if (mMonsterEyeTask != null)
            {
                TalkMgr.inst.StopWinkTask(mMonsterEyeTask);
                TalkMgr.inst.mWinkEyes.Remove(mMonsterActorID);
            }
            if (mMonsterFloatTask != null)
            {
                // The float and power task fields are set to null after stopping, so a later close
                // skips them.
                TaskManager.inst.StopTask(mMonsterFloatTask);
                mMonsterFloatTask = null;
            }
            if (mPowerTimeCount != null)
            {
                TaskManager.inst.StopTask(mPowerTimeCount);
                mPowerTimeCount = null;
            }
            if (mShowMonster != null)
            {
                mShowMonster = UtilG.Destory(mShowMonster);
            }
            mTeamCont = UtilG.Destory(mTeamCont);
            UMain.mr.newBoard.CantInputForUI();
        }

        /// <summary>
        /// Shows the count of selected items against the cap, for example "3/" followed by
        /// MAX_UPITEM_NUM.
        /// </summary>
        public void RefreshHadItemNum()
        {
            tMaxItems.Text = mNowHadItemNum + "/" + MAX_UPITEM_NUM;
        }

        /// <summary>
        /// Does nothing once CAN_UPGIRL_NUM girls are already placed. The girl comes from the
        /// parameter stored on the tapped object's listener.
        /// </summary>
        public void PutMagicGirlUp(GameObject _go)//上阵
        {
            if (mNowHadMagicGirlNum >= CAN_UPGIRL_NUM)
                return;

            mShuoldCheckFetteShow = true;
            MagicGirlForBattle tmgData = (MagicGirlForBattle)RgView.GetListener(_go).parameter;
            PutUp(tmgData, true);
        }

        /// <summary>
        /// Order matters. The girl is hidden in the list, the first free slot is filled, the
        /// counter is raised and the list is re-laid out. Her battle data is appended before
        /// RefreshMsg, because RefreshMsg totals mMagicGirlsList.
        /// </summary>
        public void PutUp(MagicGirlForBattle m, bool hasUE = true)//上阵
        {
            RemoveGirlFromList(m);
            AddGirlToSelect(m, hasUE);
            mNowHadMagicGirlNum++;
            UnitSort();
            mMagicGirlsList.Add(m.mBattleData);
            RefreshMsg();
        }

        /// <summary>
        /// If the girls panel is closed, the first tap only opens it. Otherwise this reverses
        /// PutUp: the slot is cleared, the list card is shown again, the counter drops, and entries
        /// whose mid matches are removed from mMagicGirlsList before the totals are recalculated.
        /// </summary>
        public void GetMagicGirlDown(GameObject _go)//下阵
        {
            if (!mGirlsCont.active)
            {
                OpenGirls();
                return;
            }

            if (mNowHadMagicGirlNum <= 0)
                return;

            MagicGirlForBattle tmgData = (MagicGirlForBattle)RgView.GetListener(_go).parameter;
            RemoveGirlFromSelect(tmgData);
            AddGirlToList(tmgData);
            mNowHadMagicGirlNum--;
            UnitSort();
            for (int i = 0; i < mMagicGirlsList.Count; i++)
            {
                if (mMagicGirlsList[i].mid == tmgData.mBattleData.mid)
                {
                    mMagicGirlsList.RemoveAt(i);
                }
            }
            RefreshMsg();
        }

        /// <summary>
        /// The card is only hidden, not destroyed, so AddGirlToList can show it again.
        /// </summary>
        public void RemoveGirlFromList(MagicGirlForBattle m)
        {
            m.mBg.active = false;
        }

        /// <summary>
        /// A slot counts as free when its mClothTex is null. The first free slot is replaced by a
        /// new MagicGirlForBattle built from m.mNetdata with that slot index. If no slot is free,
        /// nothing is added.
        /// </summary>
        public void AddGirlToSelect(MagicGirlForBattle m, bool hasUE)
        {
            for (int i = 0; i < mSelectedGirls.Length; i++)
            {
                if (mSelectedGirls[i].mClothTex == null)
                {
                    mSelectedGirls[i] = new MagicGirlForBattle(i, this, true, m.mNetdata, true, hasUE);
                    break;
                }
            }
        }

        /// <summary>
        /// Finds the list girl whose ID equals m.mFetteID. If her card is visible in the list, her
        /// fette marker is hidden. If she is in a slot instead, her slot's fette sprite is reset to
        /// the name tied to that slot index. Only the first match is handled.
        /// </summary>
        public void RemoveGirlFromSelect(MagicGirlForBattle m)
        {
            for (int i = 0; i < mGirls.Count; i++)
            {
                if (mGirls[i].mBattleData.mdata.ID == m.mFetteID)
                {
                    if (mGirls[i].mBg.active)
                    {
                        mGirls[i].mFette.active = false;
                    }
                    else
                    {
                        for (int j = 0; j < mSelectedGirls.Length; j++)
                        {
                            if ((mSelectedGirls[j].mBattleData != null) && (mSelectedGirls[j].mBattleData.mdata.ID == mGirls[i].mBattleData.mdata.ID))
                            {
                                string tExFetteName = string.Empty;
                                // Slot indexes 0 to 4 each map to one sprite name. Any other index
                                // leaves the name as an empty string.
                                switch (j)
                                {
                                    case 0:
                                        tExFetteName = "battle_rh";
                                        break;
                                    case 1:
                                        tExFetteName = "battle_oh";
                                        break;
                                    case 2:
                                        tExFetteName = "battle_ph";
                                        break;
                                    case 3:
                                        tExFetteName = "battle_bh";
                                        break;
                                    case 4:
                                        tExFetteName = "battle_yh";
                                        break;

                                }
                                mSelectedGirls[j].mFette.mUISprite.spriteName = tExFetteName;
                            }
                        }

                    }
                    break;
                }
            }
            // Destroying mClothTex and storing the returned value is what marks this slot as free
            // for AddGirlToSelect.
            m.mClothTex = UtilG.Destory(m.mClothTex);
        }

        /// <summary>
        /// Shows the girl's list card again with its fette marker off. Then, for each occupied
        /// slot, it finds the list girl whose mFetteID equals that slot girl's ID, copies the
        /// slot's fette sprite onto her and turns her marker on.
        /// </summary>
        public void AddGirlToList(MagicGirlForBattle m)
        {
            for (int i = 0; i < mGirls.Count; i++)
            {
                if (mGirls[i].mBattleData.mdata.ID == m.mBattleData.mdata.ID)
                {
                    if (!mGirls[i].mBg.active)
                    {
                        mGirls[i].mBg.active = true;
                        mGirls[i].mFette.active = false;
                    }
                }
            }

            for (int j = 0; j < mSelectedGirls.Length; j++)
            {
                if (mSelectedGirls[j].mClothTex != null)
                {
                    for (int i = 0; i < mGirls.Count; i++)
                    {
                        if (mSelectedGirls[j].mBattleData.mdata.ID == mGirls[i].mFetteID)
                        {
                            mGirls[i].mFette.mUISprite.spriteName = mSelectedGirls[j].mFette.mUISprite.spriteName;
                            mGirls[i].mFette.active = true;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lays out visible list girls in a 5-column grid, 115 apart horizontally and 110 apart
        /// vertically, tweening over 0.3s. For example, the 7th visible girl (count 6) goes to x
        /// -115, y -50.
        /// </summary>
        public void UnitSort()
        {
            var count = 0;
            foreach (var uGirl in mGirls)
            {
                if (uGirl.mBg.active)
                {
                    uGirl.mBg.SetTweenTowardPos(-230 + (count % 5) * 115, 60 - (count / 5) * 110, 0.3f);
                    uGirl.ShowMsg(mBattleHeadType);
                    count++;
                }
            }
        }

        /// <summary>
        /// Places the visible selected item icons in a 3-column grid, 65 apart horizontally and 70
        /// apart vertically. For example, count 4 goes to x 0, y 40. The first count plus markers
        /// are then hidden and the rest are shown, so each unused slot keeps its marker.
        /// </summary>
        public void SelectItemSort()
        {
            var count = 0;
            foreach (var uItem in mSelectItems)
            {
                if (uItem.Value.mIcon.active)
                {
                    uItem.Value.mIcon.SetTweenTowardPos(-65 + 65 * (count % 3), 110 - 70 * (count / 3), 0.3f);
                    count++;
                }
            }

            for (int j = 0; j < mItemPluses.Count; j++)
            {
                if (j < count)
                {
                    mItemPluses[j].active = false;
                }
                else
                {
                    mItemPluses[j].active = true;
                }

            }
        }

        /// <summary>
        /// Lays out the visible list items in a 4-column grid, 110 apart. For example, count 5 goes
        /// to x -55, y -55.
        /// </summary>
        public void UnSelItemSort()
        {
            var count = 0;
            foreach (var uItem in mItems)
            {
                if (uItem.Value.mBg.active)
                {
                    uItem.Value.mBg.SetTweenTowardPos(-165 + (count % 4) * 110, 55 - (count / 4) * 110, 0.3f);
                    count++;
                }
            }
        }

        /// <summary>
        /// A full bag shows a prompt and stops. The MAX_ITEM_TYPE limit blocks only item types not
        /// yet selected, so adding more of an already selected type is still allowed. Each tap
        /// moves exactly one item.
        /// </summary>
        public void PutItemUp(GameObject _go)
        {
            if (mNowHadItemNum >= MAX_UPITEM_NUM)
            {
                UWinTool.ShowTextPrompt(UMain.mr, "背包已满");
                return;
            }
            ItemForBattle tmiData = (ItemForBattle)RgView.GetListener(_go).parameter;
            if (mNowHasItemType >= MAX_ITEM_TYPE && !mSelectItems.ContainsKey(tmiData.mid))
                return;
            if (mNowHadItemNum >= MAX_UPITEM_NUM)
                return;

            StartPutItemUp(tmiData, 1);
        }

        /// <summary>
        /// Takes the amount from the list, adds it to the selection, then updates the count label.
        /// </summary>
        public void StartPutItemUp(ItemForBattle i, int num)
        {
            RemoveItemFromList(i, num);
            AddItemToSelect(i, num);
            RefreshHadItemNum();
        }

        /// <summary>
        /// If the items panel is closed, the first tap only opens it. A null object returns after
        /// that check. Otherwise one item moves from the selection back to the list and the
        /// selected count drops by one.
        /// </summary>
        public void GetItemDown(GameObject _go)
        {
            if (!mItemsCont.active)
            {
                OpenItems();
                return;
            }

            if (_go == null)
                return;

            ItemForBattle tmiData = (ItemForBattle)RgView.GetListener(_go).parameter;
            RemoveItemFromSelect(tmiData);
            AddItemToList(tmiData);

            mNowHadItemNum--;
            RefreshHadItemNum();
        }

        /// <summary>
        /// Works only on a list entry with a positive count. At zero or below, the card is hidden
        /// rather than removed, and the list is re-laid out to close the gap.
        /// </summary>
        public void RemoveItemFromList(ItemForBattle i, int num)
        {
            if (mItems.ContainsKey(i.mid))
            {
                var aa = mItems[i.mid];
                if (aa.mBattleData.mNum > 0)
                {
                    aa.mBattleData.mNum -= num;
                    aa.RefreshNum();
                    if (aa.mBattleData.mNum <= 0)
                    {
                        aa.mBg.active = false;
                        UnSelItemSort();
                    }
                }
            }
        }

        /// <summary>
        /// A new type gets index mSelectItems.Count, which is its position among the selected
        /// types, and raises mNowHasItemType. An existing type only has its count raised. In both
        /// cases mNowHadItemNum grows by num and the layout is re-run.
        /// </summary>
        public void AddItemToSelect(ItemForBattle i, int num)
        {
            if (!mSelectItems.ContainsKey(i.mid))
            {
                mSelectItems.Add(i.mid, new ItemForBattle(mSelectItems.Count, this, true, i.mid, num));
                mNowHasItemType++;
            }
            else
            {
                mSelectItems[i.mid].mBattleData.mNum += num;
                mSelectItems[i.mid].RefreshNum();
            }
            mNowHadItemNum += num;
            SelectItemSort();
        }

        /// <summary>
        /// At zero or below, the icon is destroyed and the type is removed from mSelectItems and
        /// from the type count. The layout is re-run even when the count was already zero.
        /// </summary>
        public void RemoveItemFromSelect(ItemForBattle i, int num = 1)
        {
            if (i.mBattleData.mNum > 0)
            {
                i.mBattleData.mNum -= num;
                i.RefreshNum();
                if (i.mBattleData.mNum <= 0)
                {
                    i.mIcon = UtilG.Destory(i.mIcon);
                    mSelectItems.Remove(i.mid);
                    if (mSelectItems.Count == 0)
                        mSelectItems.Clear();
                    mNowHasItemType--;
                }
            }
            SelectItemSort();
        }

        /// <summary>
        /// Returns one item to the list. An existing entry is shown again and its count raised by
        /// one. A missing entry is created with index mItems.Count and a count of 1.
        /// </summary>
        public void AddItemToList(ItemForBattle i)
        {
            if (mItems.ContainsKey(i.mid))
            {
                if (!mItems[i.mid].mBg.active)
                    mItems[i.mid].mBg.active = true;
                mItems[i.mid].mBattleData.mNum++;
                mItems[i.mid].RefreshNum();
            }
            else
            {
                mItems.Add(i.mid, new ItemForBattle(mItems.Count, this, false, i.mid, 1));
            }

            UnSelItemSort();
        }

        /// <summary>
        /// Recomputes the displayed totals from mMagicGirlsList. Each girl's base HP is summed. Her
        /// base attack is raised by her fette percentage when her partner is on the team. One
        /// leader bonus then adds a percentage of teammates' base stats. Both totals are rounded up
        /// before display.
        /// </summary>
        public void RefreshMsg()
        {
            var nowHp = 0f;
            var nowAtk = 0f;
            int i;
            for (i = 0; i < mMagicGirlsList.Count; i++)
            {
                float matk = (float)mMagicGirlsList[i].mBaseAtk;
                nowHp += mMagicGirlsList[i].mBaseHp;
                for (int j = 0; j < mMagicGirlsList.Count; j++)
                {
                    // fette is read as "partnerID,percent". For example, "1005,20" with ID 1005 on
                    // the team multiplies that girl's attack by 1.2, once for each matching entry.
                    if (mMagicGirlsList[i].mdata.fette.Split(',')[0] == mMagicGirlsList[j].mdata.ID.ToString())
                    {
                        matk *= (1 + (UtilG.ConvertToFloat(mMagicGirlsList[i].mdata.fette.Split(',')[1]) / 100.0f));
                    }
                }
                nowAtk += matk;
            }

            string tNature;
            // Only the first girl whose mcdata is non-null supplies a leader bonus, because the
            // loop breaks after handling her. leadera maps "1" to "5" onto a type, and any other
            // value leaves -1.
            for (i = 0; i < mMagicGirlsList.Count; i++)
            {
                if (mMagicGirlsList[i].mcdata != null)
                {
                    int tNatureNum = -1;
                    tNature = mMagicGirlsList[i].mcdata.leadera;
                    switch (tNature)
                    {
                        case "1":
                            tNatureNum = (int)Dt.eMagicGirlType.Rh;
                            break;
                        case "2":
                            tNatureNum = (int)Dt.eMagicGirlType.Bh;
                            break;
                        case "3":
                            tNatureNum = (int)Dt.eMagicGirlType.Yh;
                            break;
                        case "4":
                            tNatureNum = (int)Dt.eMagicGirlType.Oh;
                            break;
                        case "5":
                            tNatureNum = (int)Dt.eMagicGirlType.Dh;
                            break;
                        default:
                            Debug.Log("属性错误");
                            break;
                    }
                    if (tNatureNum == (int)Dt.eMagicGirlType.Dh)
                    {
                        // The Dh type applies to all teammates: "2001" adds attack, "2003" adds
                        // HP, and "2002" changes nothing in these totals. The j loops start at 1,
                        // so the entry at index 0 gets no bonus. For example, leadernum "10" with
                        // a teammate's base attack of 200 adds 20.
                        tNature = mMagicGirlsList[i].mcdata.leaderid;
                        switch (tNature)
                        {
                            case "2001":
                                for (int j = 1; j < mMagicGirlsList.Count; j++)
                                {
                                    nowAtk += (mMagicGirlsList[j].mBaseAtk * (UtilG.ConvertToFloat(mMagicGirlsList[i].mcdata.leadernum) / 100.0f));
                                }
                                break;
                            case "2002":
                                break;
                            case "2003":
                                for (int j = 1; j < mMagicGirlsList.Count; j++)
                                {
                                    nowHp += (mMagicGirlsList[j].mBaseHp * (UtilG.ConvertToFloat(mMagicGirlsList[i].mcdata.leadernum) / 100.0f));
                                }
                                break;
                            default:
                                Debug.Log("技能非全体效果");
                                break;
                        }
                    }
                    else
                    {
                        // For other types, only teammates whose nature equals the mapped type gain
                        // the bonus. Leader ids 2004 to 2007 add attack and 2012 to 2015 add HP,
                        // each as a percentage of base stats.
                        var tLeaderld = mMagicGirlsList[i].mcdata.leaderid;
                        for (int j = 1; j < mMagicGirlsList.Count; j++)
                        {
                            if (mMagicGirlsList[j].mdata.nature == tNatureNum)
                            {
                                if (tLeaderld == "2004" || tLeaderld == "2005" || tLeaderld == "2006" || tLeaderld == "2007")
                                    nowAtk += (mMagicGirlsList[j].mBaseAtk * (UtilG.ConvertToFloat(mMagicGirlsList[i].mcdata.leadernum) / 100.0f));
                                if (tLeaderld == "2012" || tLeaderld == "2013" || tLeaderld == "2014" || tLeaderld == "2015")
                                    nowHp += (mMagicGirlsList[j].mBaseHp * (UtilG.ConvertToFloat(mMagicGirlsList[i].mcdata.leadernum) / 100.0f));
                            }
                        }
                    }
                    break;
                }
            }
            // Values are rounded up, so an attack total of 1234.2 is shown as 1235.
            tMaxAtk.Text = Mathf.CeilToInt(nowAtk) + "";
            tMaxHp.Text = Mathf.CeilToInt(nowHp) + "";
        }

        /// <summary>
        /// Writes the adjusted stats back onto each girl. It resets matk, mHp and mSpd to base,
        /// applies the first leader bonus multiplicatively (including speed for 2002 and 2008 to
        /// 2011), then applies the fette multiplier on matk, and finally stores the rounded-up HP
        /// sum in mMaxHp.
        /// </summary>
        public void ReFreshGirlsAtk()
        {
            int i;
            for (i = 0; i < mMagicGirlsList.Count; i++)
            {
                // The reset comes first so repeated calls do not compound the multipliers.
                mMagicGirlsList[i].matk = mMagicGirlsList[i].mBaseAtk;
                mMagicGirlsList[i].mHp = mMagicGirlsList[i].mBaseHp;
                mMagicGirlsList[i].mSpd = mMagicGirlsList[i].mBaseSpd;
            }
            for (i = 0; i < mMagicGirlsList.Count; i++)
            {
                if (mMagicGirlsList[i].mcdata != null)
                {
                    int tNatureNum = -1;
                    var nature = mMagicGirlsList[i].mcdata.leadera;
                    switch (nature)
                    {
                        case "1":
                            tNatureNum = (int)Dt.eMagicGirlType.Rh;
                            break;
                        case "2":
                            tNatureNum = (int)Dt.eMagicGirlType.Bh;
                            break;
                        case "3":
                            tNatureNum = (int)Dt.eMagicGirlType.Yh;
                            break;
                        case "4":
                            tNatureNum = (int)Dt.eMagicGirlType.Oh;
                            break;
                        case "5":
                            tNatureNum = (int)Dt.eMagicGirlType.Dh;
                            break;
                        default:
                            Debug.Log("属性错误");
                            break;
                    }
                    if (tNatureNum == (int)Dt.eMagicGirlType.Dh)
                    {
                        nature = mMagicGirlsList[i].mcdata.leaderid;
                        switch (nature)
                        {
                            case "2001":
                                for (int j = 1; j < mMagicGirlsList.Count; j++)
                                {
                                    mMagicGirlsList[j].matk *= (1 + (UtilG.ConvertToFloat(mMagicGirlsList[i].mcdata.leadernum) / 100.0f));
                                }
                                break;
                            case "2002":
                                for (int j = 1; j < mMagicGirlsList.Count; j++)
                                {
                                    mMagicGirlsList[j].mSpd *= (1 + (UtilG.ConvertToFloat(mMagicGirlsList[i].mcdata.leadernum) / 100.0f));
                                }
                                break;
                            case "2003":
                                for (int j = 1; j < mMagicGirlsList.Count; j++)
                                {
                                    mMagicGirlsList[j].mHp *= (1 + (UtilG.ConvertToFloat(mMagicGirlsList[i].mcdata.leadernum) / 100.0f));
                                }
                                break;
                            default:
                                Debug.Log("技能非全体效果");
                                break;
                        }
                    }
                    else
                    {
                        var tLeaderld = mMagicGirlsList[i].mcdata.leaderid;
                        for (int j = 1; j < mMagicGirlsList.Count; j++)
                        {
                            if (mMagicGirlsList[j].mdata.nature == tNatureNum)
                            {
                                if (tLeaderld == "2004" || tLeaderld == "2005" || tLeaderld == "2006" || tLeaderld == "2007")
                                    mMagicGirlsList[j].matk *= 1 + (UtilG.ConvertToFloat(mMagicGirlsList[i].mcdata.leadernum) / 100.0f);
                                if (tLeaderld == "2008" || tLeaderld == "2009" || tLeaderld == "2010" || tLeaderld == "2011")
                                    mMagicGirlsList[j].mSpd *= 1 + (UtilG.ConvertToFloat(mMagicGirlsList[i].mcdata.leadernum) / 100.0f);
                                if (tLeaderld == "2012" || tLeaderld == "2013" || tLeaderld == "2014" || tLeaderld == "2015")
                                    mMagicGirlsList[j].mHp *= 1 + (UtilG.ConvertToFloat(mMagicGirlsList[i].mcdata.leadernum) / 100.0f);
                            }
                        }
                    }
                    break;
                }
            }
            var nowHp = 0f;
            for (i = 0; i < mMagicGirlsList.Count; i++)
            {
                for (int j = 0; j < mMagicGirlsList.Count; j++)
                {
                    if (mMagicGirlsList[i].mdata.fette.Split(',')[0] == mMagicGirlsList[j].mdata.ID.ToString())
                    {
                        // The fette multiplier applies on top of any leader boost. For example,
                        // base 200 with a 10% leader bonus gives 220, and a 20% fette then gives
                        // 264.
                        mMagicGirlsList[i].matk *= (1 + (UtilG.ConvertToFloat(mMagicGirlsList[i].mdata.fette.Split(',')[1]) / 100.0f));
                    }
                }
                nowHp += mMagicGirlsList[i].mHp;
            }
            mMaxHp = Mathf.CeilToInt(nowHp);
        }

        /// <summary>
        /// Opens a map description popup on its own panel at depth 25, under mMapsCont. It shows
        /// the map name, mineral name and use, and unlock text. A near-transparent 2000x2000 sprite
        /// catches taps anywhere to close it.
        /// </summary>
        public void ShowFieldDesc(Map mdata)
        {
            RgContainer tFieldDescCont = RgCreator.CreateContainer(mMapsCont, "tWinCont", 0, -170, 2);
            tFieldDescCont.SetPanel().depth = 25;

            UtilUI.CreateCoverLayer(tFieldDescCont, 255, 0.01f);

            RgSprite tCoverLayer = RgCreator.CreateSprite(tFieldDescCont, "internalNGUI/Atlas/Base/Base", "bg_white", 0, 0, tFieldDescCont.Depth + 1, UIWidget.Pivot.Center);
            tCoverLayer.SetStyle(UIBasicSprite.Type.Sliced);
            tCoverLayer.SetWH(2000, 2000);
            tCoverLayer.SetAlpha(0.01f);

            RgSprite tFbBd = RgCreator.CreateSprite(tFieldDescCont, "internalNGUI/Atlas/Base2/Base2", "map_descbot", 0, 0, 1, UIWidget.Pivot.Center);
            tFbBd.SetStyle(UIBasicSprite.Type.Sliced);
            tFbBd.SetWH(350, 150);
            UtilUI.WinScaleEffect2(null, tFbBd);

            RgLabel tFbName = RgCreator.CreateText(tFbBd.tf, mdata.mData.name, 0, 45, tFbBd.Depth + 1, 30, UIWidget.Pivot.Center);
            tFbName.SetColor(0x2D5F82FF);

            RgSprite tFbLine = RgCreator.CreateSprite(tFbBd.tf, "internalNGUI/Atlas/Base2/Base2", "map_xuxian", 0, 20, tFbBd.Depth + 1, UIWidget.Pivot.Center);

            RgLabel tFbKuang = RgCreator.CreateText(tFbBd.tf, "特殊矿物：" + MultiLanguage.inst.Format(mdata.mRData.name, null),
                -165, 15, tFbBd.Depth + 1, 20, UIWidget.Pivot.TopLeft);
            tFbKuang.SetColor(0x4D4D4DFF);

            RgLabel tFbControl = RgCreator.CreateText(tFbBd.tf, "矿物用途：" + MultiLanguage.inst.Format(mdata.mRData.desc, null),
                -165, -5, tFbBd.Depth + 1, 20, UIWidget.Pivot.TopLeft);
            tFbControl.SetColor(0x4D4D4DFF);
            tFbControl.SetMaxWidth(330);

            RgLabel tFbCondition = RgCreator.CreateText(tFbBd.tf, "解锁条件：" + mdata.mData.unlockText,
                -165, -25, tFbBd.Depth + 1, 20, UIWidget.Pivot.TopLeft);
            tFbCondition.SetColor(0x4D4D4DFF);
            tFbCondition.SetMaxWidth(330);

            // The handler checks for null before destroying, so repeated taps do not destroy
            // twice. CantInputForUI is then called once.
            tCoverLayer.GetEventLis(false, false, true).onClick += delegate(GameObject a)
                {
                    if (tFieldDescCont != null)
                    {
                        tFieldDescCont = UtilG.Destory(tFieldDescCont);
                        UMain.mr.newBoard.CantInputForUI();
                    }
                };
        }

        /// <summary>
        /// Stores the map from the tapped object in mMapData, which UpdateOpenBox reads later, and
        /// builds the reward popup. The claim button becomes red and clickable only when
        /// mMapData.mNetData.s == 1.
        /// </summary>
        public void ShowFieldGift(GameObject _go)
        {
            mMapData = (Map)RgView.GetListener(_go).parameter;

            tFieldGiftCont = RgCreator.CreateContainer(mMapsCont, "tGiftCont", 0, 0, 2);
            tFieldGiftCont.SetPanel().depth = 25;
            UtilUI.CreateCoverLayer(tFieldGiftCont, 255, 0.5f);

            RgSprite tCoverLayer = RgCreator.CreateSprite(tFieldGiftCont, "internalNGUI/Atlas/Base/Base", "bg_white", 0, 0, 1, UIWidget.Pivot.Center);
            tCoverLayer.SetStyle(UIBasicSprite.Type.Sliced);
            tCoverLayer.SetWH(2000, 2000);
            tCoverLayer.SetAlpha(0.01f);

            UtilUI.WinScaleEffect2(null, tFieldGiftCont);

            RgTexture tAwardBg = RgCreator.CreateTexture(tFieldGiftCont, "externalNGUI/Textures/fGift_Bg", "fGift_Bg", 0, 0, 1, UIWidget.Pivot.Center, false);

            RgLabel tFirstFinish = RgCreator.CreateText(tAwardBg.tf, "首次通关地图可获得奖励", 0, -120, tAwardBg.Depth + 1, 25, UIWidget.Pivot.Center);
            tFirstFinish.SetOutline(0x196992FFu, 2, 2);

            RgSprite tGetGift = RgCreator.CreateSprite(tAwardBg.tf, "internalNGUI/Atlas/Base/Base", "grayBtn_bg", 0, -190, tAwardBg.Depth + 1, UIWidget.Pivot.Center);
            RgLabel tGetGiftLabel = RgCreator.CreateText(tGetGift.tf, "领取", 0, 0, tGetGift.Depth + 1, 25, UIWidget.Pivot.Center);
            tGetGiftLabel.SetOutline(0xAC4451FFu, 2, 2);
            tGetGiftLabel.active = false;
            if (mMapData.mNetData.s == 1)
            {
                tGetGiftLabel.active = true;
                tGetGift.mUISprite.spriteName = "redBtn_bg";
                tGetGift.GetEventLis(true, false, true).onClick += delegate(GameObject go) 
                {
                    // The request depends on the battle form: "k13" with mData.id for Battle,
                    // "j13" with mActData.id otherwise. The tapped button is hidden right after
                    // sending, so it cannot be tapped again.
                    if (BattleMgr.inst.mBattleForm == BattleMgr.BattleForm.Battle)
                        RgNetwork.SendHttp(UMain.mr, "action", "&key=k13&a=" + mMapData.mData.id, 0);
                    else
                        RgNetwork.SendHttp(UMain.mr, "action", "&key=j13&a=" + mMapData.mActData.id, 0);
                    go.active = false;
                };
            }

            //每关结束奖励，时装
            if (mMapData.mClothData != null)
            {
                RgTexture tAwardCloth = RgCreator.CreateTexture(tAwardBg.tf, "externalNGUI/Textures/Clothes/" + mMapData.mClothData.cloth, 
                    mMapData.mClothData.cloth, 0, 60, tAwardBg.Depth + 1, UIWidget.Pivot.Center, false);
                tAwardCloth.SetTweenPos(0, 5, 1, UITweener.Style.PingPong);
                tAwardCloth.SetScale(0.6f);
            }

            //每关结束奖励，道具
            if (mMapData.mItemData != null)
            {
                // Kept in a field, because UpdateOpenBox shakes this sprite later.
                mBox = RgCreator.CreateSprite(tAwardBg.tf, "internalNGUI/Atlas/Base2/Base2", "choose_card04", 0, 80, tAwardBg.Depth + 2, UIWidget.Pivot.Center);
            }

            //每关结束奖励，建筑
            if (mMapData.mBuildData != null)
            {
                RgTexture buildTex = RgCreator.CreateTexture(tAwardBg.tf, "externalNGUI/Textures/Build/build_"+ mMapData.mBuildData.id, 
                    "build_" + mMapData.mBuildData.id, 0, 0, tAwardBg.Depth + 1, UIWidget.Pivot.Center, false);
            }

            // Closing stops the box effect and shake task before destroying the popup, so neither
            // is left running against destroyed objects.
            tCoverLayer.GetEventLis(false, false, true).onClick += delegate(GameObject a)
                {
                    if (tFieldGiftCont != null)
                    {
                        if (mOpenBoxEffect != null) mOpenBoxEffect.RemoveEffect(0);
                        if (mBoxShakeTask != null) TaskManager.inst.StopTask(mBoxShakeTask);
                        tFieldGiftCont = UtilG.Destory(tFieldGiftCont);
                        UMain.mr.newBoard.CantInputForUI();
                    }
                };
        }



        /// <summary>
        /// Must run after ShowFieldGift, since it reads mMapData and mBox. A cloth reward only
        /// refreshes the gift view. Otherwise it refreshes and starts a shake of mBox that calls
        /// OpenBox when done, storing the task so closing the popup can stop it.
        /// </summary>
        public void UpdateOpenBox()
        {
            if (mMapData.mClothData != null)
            {
                ReFreshMapGift(true);
            }
            else
            {
                ReFreshMapGift(false);
                mBoxShakeTask = TaskManager.inst.RunSimpleTask(BoxRock(mBox, new Vector3(0, 0, 8), 2, 0.06f, OpenBox));
            }
        }
    }
}
