/*
 * Runs several panels of the battle window's team setup. It shows a slash-separated counter that a
 * chained countdown raises by one per tick up to its maximum, and a purchase confirmation whose
 * cost rises with a stored count. It also shows a bond popup for two girls, re-sorts the girl list
 * by a chosen stat, and builds a two-slot crafting panel. A hold-to-repeat control adjusts bread,
 * and a tabbed item-upgrade panel completes the set. The methods share many fields: containers
 * such as tMakeKeyCont, tExCont and mItemsCont are created by one method and released by another
 * through Destory, whose result is stored back into the field. Timers and repeat loops are
 * TaskManager tasks kept in fields so later calls can stop them, and actions go to the server
 * through RgNetwork.SendHttp.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

namespace com.rg.VeldeTor
{
    public partial class UWinBattle : UWin
    {


        /// <summary>
        /// Any running countdown is stopped and cleared first, so repeated calls do not leave an
        /// older timer that would also call RefreshItemShow.
        /// </summary>
        public void AddTimeCont(bool refresh)
        {
            if (mPowerTimeCount != null)
            {
                TaskManager.inst.StopTask(mPowerTimeCount);
                mPowerTimeCount = null;
            }

            // Dt.inst.dCub.p is read as two parts split on '/'. For example, "3/10" gives power
            // "3" and maxPower "10". The string must contain a '/', or index 1 does not exist.
            string power = Dt.inst.dCub.p.Split('/')[0];
            string maxPower = Dt.inst.dCub.p.Split('/')[1];
            // With refresh false, the counter label, its icon and the timer label are created
            // under tTeamBg. With refresh true, only the existing tPowerNum text is rewritten, so
            // a call with false must have come first.
            if (!refresh)
            {
                tPowerNum = RgCreator.CreateText(tTeamBg.tf, "[fd2300]" + power + "[-][2a1d15]/" + maxPower + "[-]", -450, 200, tTeamBg.Depth + 2, 22, UIWidget.Pivot.Right);
                tIcon = RgCreator.CreateSprite(tPowerNum.tf, "internalNGUI/Atlas/Base5/Base5", "css", -8, 0, tPowerNum.Depth + 1, UIWidget.Pivot.Left);
                tIcon.SetWHScale(0.4f);

                tTimeTxt = RgCreator.CreateText(tTeamBg.tf, string.Empty, -410, 200, tTeamBg.Depth + 2, 22, UIWidget.Pivot.Left);
                tTimeTxt.SetColor(0x4F4F4FFF);
            }
            else
            {
                tPowerNum.Text = "[fd2300]" + power + "[-][2a1d15]/" + maxPower + "[-]";
            }

            // A positive pt becomes the length of a countdown shown in tTimeTxt, with
            // RefreshItemShow as its completion callback. Zero or less shows fixed text and starts
            // no timer.
            if (Dt.inst.dCub.pt > 0)
            {
                mPowerTimeCount = UtilUI.NewCountDown(tTimeTxt, Dt.inst.dCub.pt, RefreshItemShow, null, "后+1");
            }
            else
            {
                tTimeTxt.Text = "进入地区消耗";
            }


        }

        /// <summary>
        /// Countdown callback that adds one to the first part of p, capped at the second. For
        /// example, "9/10": 9+1 &gt;= 10, so p becomes "10/10" and the timer label goes static.
        /// "3/10": 4 &lt; 10, so p becomes "4/10" and another countdown starts.
        /// </summary>
        public void RefreshItemShow()
        {
            if (UtilG.ConvertToInt32(Dt.inst.dCub.p.Split('/')[0]) + 1 >= UtilG.ConvertToInt32(Dt.inst.dCub.p.Split('/')[1]))
            {
                Dt.inst.dCub.p = UtilG.ConvertToInt32(Dt.inst.dCub.p.Split('/')[1]) + "/" +
                        UtilG.ConvertToInt32(Dt.inst.dCub.p.Split('/')[1]);
                tTimeTxt.Text = "进入地区消耗";
            }
            else
            {
                Dt.inst.dCub.p = (UtilG.ConvertToInt32(Dt.inst.dCub.p.Split('/')[0]) + 1) + "/" +
                        UtilG.ConvertToInt32(Dt.inst.dCub.p.Split('/')[1]);
                // Chaining a new countdown here keeps the counter rising one step per period until
                // the cap. It is stored in mPowerTimeCount so AddTimeCont can stop it, and it uses
                // pc as the length where AddTimeCont used pt.
                mPowerTimeCount = UtilUI.NewCountDown(tTimeTxt, Dt.inst.dCub.pc, RefreshItemShow, null, "后+1");
            }
            // The label is rebuilt from the updated p so it matches the stored value in both
            // branches.
            string power = Dt.inst.dCub.p.Split('/')[0];
            string maxPower = Dt.inst.dCub.p.Split('/')[1];
            tPowerNum.Text = "[fd2300]" + power + "[-][2a1d15]/" + maxPower + "[-]";

        }

        /// <summary>
        /// The cost depends on the first comma field of Dt.inst.dCub.bn. A value of 0 or less gives
        /// 20, 1 gives 30, 2 gives 50, 3 gives 100, and 4 or more gives 200. For example, "2,..."
        /// gives 50.
        /// </summary>
        public void ShowBuyPower(bool isLess)
        {
            int needCoin = 0;
            int buyCount = UtilG.ConvertToInt32(Dt.inst.dCub.bn.Split(',')[0]);
            if (buyCount > 3)
            {
                needCoin = 200;
            }
            else if (buyCount > 2)
            {
                needCoin = 100;
            }
            else if (buyCount > 1)
            {
                needCoin = 50;
            }
            else if (buyCount > 0)
            {
                needCoin = 30;
            }
            else
            {
                needCoin = 20;
            }
            string title = "购买传送石";
            string msg = "是否使用 " + needCoin + " 水晶购买 5 个传送石？";

            // isLess changes only the title and wording; the cost and the request sent on confirm
            // stay the same.
            if (isLess)
            {
                title = "传送石不足";
                msg = "进入地区使用的传送石不足，是否使用 " + needCoin + " 水晶购买 5 个传送石？";
            }
            // Confirming sends only the h6 action; nothing local is changed here, and no request
            // is sent if the dialog is dismissed.
            UWinTool.ConfirmWinNew(UMain.mr, title, msg, () => { RgNetwork.SendHttp(UMain.mr, "action", "&key=h6"); }, false);

        }

        /// <summary>
        /// Builds a popup for a bond between two girls. It holds a confirm button, a level-based
        /// frame and head for each girl at x = -200 and x = 200, the bonus text and a scene effect.
        /// </summary>
        public void ShowFette(MagicGirlForBattle girl1, MagicGirlForBattle girl2)
        {

            // The panel depth is set six above the maps mask panel so the popup draws over the
            // team view beneath it.
            mFetteCont = RgCreator.CreateContainer(mTeamCont, "mGirlsCont", -40, 0, mMapsMask.Depth + 6, 0);
            mFetteCont.SetPanel().depth = mMapsMask.SetPanel().depth + 6;

            UtilUI.CreateCoverLayer(mFetteCont, 255, 0.01f);
            UtilUI.WinScaleEffect2(null, mFetteCont);

            RgTexture mBg = RgCreator.CreateTexture(mFetteCont, "externalNGUI/Textures/confirm_bg02", "confirm_bg02", 0, 0);
            RgLabel txt = RgCreator.CreateText(mBg.tf, "羁绊触发", 0, 135, mBg.Depth + 1, 25, UIWidget.Pivot.Center);
            txt.SetColor(0x279CD2FF);
            txt.SpacingX = 5;

            RgTexture bg2 = RgCreator.CreateTexture(mBg.tf, "externalNGUI/Textures/maintip_listbot", "maintip_listbot", 0, 10, mBg.Depth + 1);
            RgSprite bg3 = RgCreator.CreateSprite(bg2.tf, "internalNGUI/Atlas/Base4/Base4", "binfo_06", 0, 0, bg2.Depth + 1, UIWidget.Pivot.Center);
            bg2.SetWH(550, 205);
            bg3.SetStyle(UIBasicSprite.Type.Sliced);
            bg3.SetWH(535, 195);

            RgSprite btn = RgCreator.CreateSprite(mBg.tf, "internalNGUI/Atlas/Base/Base", "blueBtn_bg", 0, -122, mBg.Depth + 1);

            // Confirm destroys the popup, storing Destory's result back into mFetteCont. It then
            // calls CantInputForUI on UMain.mr.newBoard, but only when that board exists.
            btn.GetEventLis(true, false, true).onClick = (_go) =>
            {
                mFetteCont = mFetteCont.Destory();
                if (UMain.mr.newBoard != null)
                {
                    UMain.mr.newBoard.CantInputForUI();
                }

            };
            RgLabel txt3 = RgCreator.CreateText(btn.tf, "确认", 0, 0, btn.Depth + 1, 24, UIWidget.Pivot.Center);
            txt3.SpacingX = 10;

            RgSprite btn2 = RgCreator.CreateSprite(bg3.tf, "internalNGUI/Atlas/Base5/Base5", "fette", 0, 10, bg3.Depth + 1, UIWidget.Pivot.Center);
            btn2.SetWHScale(0.9f);



            RgSprite name1;
            // The frame sprite follows mcdata.lvl: below 3 uses mg_j1, 3 to 4 uses mg_j2, and 5
            // and above uses mg_j3. For example, lvl 4 picks mg_j2. The same rule is applied to
            // girl2 below.
            if (girl1.mBattleData.mcdata.lvl < 3)
            {
                name1 = RgCreator.CreateSprite(btn2.tf, "internalNGUI/Atlas/Base5/Base5", "mg_j1", -200, 0, btn2.Depth + 1);
            }
            else if (girl1.mBattleData.mcdata.lvl < 5)
            {
                name1 = RgCreator.CreateSprite(btn2.tf, "internalNGUI/Atlas/Base5/Base5", "mg_j2", -200, 0, btn2.Depth + 1);
            }
            else
            {
                name1 = RgCreator.CreateSprite(btn2.tf, "internalNGUI/Atlas/Base5/Base5", "mg_j3", -200, 0, btn2.Depth + 1);
            }

            // The head atlas path is "externalNGUI/Atlas/Head/Head" with mcdata.iconteam appended.
            // The head is parented to the frame so it moves and layers with it.
            RgSprite head1 = RgCreator.CreateSprite(name1.tf, "externalNGUI/Atlas/Head/Head" + girl1.mBattleData.mcdata.iconteam, girl1.mBattleData.mcdata.smallhead, -1, -1, name1.Depth + 1);
            head1.SetScale(0.68f);

            RgSprite name2;
            if (girl2.mBattleData.mcdata.lvl < 3)
            {
                name2 = RgCreator.CreateSprite(btn2.tf, "internalNGUI/Atlas/Base5/Base5", "mg_j1", 200, 0, btn2.Depth + 1);
            }
            else if (girl2.mBattleData.mcdata.lvl < 5)
            {
                name2 = RgCreator.CreateSprite(btn2.tf, "internalNGUI/Atlas/Base5/Base5", "mg_j2", 200, 0, btn2.Depth + 1);
            }
            else
            {
                name2 = RgCreator.CreateSprite(btn2.tf, "internalNGUI/Atlas/Base5/Base5", "mg_j3", 200, 0, btn2.Depth + 1);
            }

            RgSprite head2 = RgCreator.CreateSprite(name2.tf, "externalNGUI/Atlas/Head/Head" + girl2.mBattleData.mcdata.iconteam, girl2.mBattleData.mcdata.smallhead, -1, -1, name2.Depth + 1);
            head2.SetScale(0.68f);

            // The percent comes only from the second comma field of girl1's mdata.fette; girl2's
            // data is not read for the text.
            RgLabel txt2 = RgCreator.CreateText(bg3.tf, "羁绊：双方战斗力均提升" + girl1.mBattleData.mdata.fette.Split(',')[1] + "%", 0, -75, bg3.Depth + 1, 20, UIWidget.Pivot.Center);
            txt2.SetColor(0x74553CFF);

            Effect mEffect;
            // The effect is re-parented to the bond icon and placed at its local origin, so it is
            // removed along with the popup's hierarchy.
            mEffect = new Effect(Vector3.zero, EffectType.SceneEffect, "jiban_chufa");
            mEffect.Go.transform.parent = btn2.tf;
            mEffect.Go.transform.localPosition = Vector3.zero;







        }

        /// <summary>
        /// The clicked listener's parameter selects the sort: 0 is ATK, 1 is GirlQ, 2 is Rare and 3
        /// is HP. Clicking the type that is already active returns early, so there is no re-sort
        /// and no recolor.
        /// </summary>
        private void OnClickHeadTpye(GameObject go)
        {
            int idx = (int)RgView.GetListener(go).parameter;
            

            // An index outside 0 to 3 matches no branch. The list is then re-sorted by the current
            // type and ChangeBtnColor gets that index.
            if (idx == 0)
            {
                if (mBattleHeadType == BattleHeadTpye.ATK)
                    return;
                else
                    mBattleHeadType = BattleHeadTpye.ATK;
            }
            else if (idx == 1)
            {
                if (mBattleHeadType == BattleHeadTpye.GirlQ)
                    return;
                else
                    mBattleHeadType = BattleHeadTpye.GirlQ;
            }
            else if (idx == 2)
            {
                if (mBattleHeadType == BattleHeadTpye.Rare)
                    return;
                else
                    mBattleHeadType = BattleHeadTpye.Rare;
            }
            else if (idx == 3)
            {
                if (mBattleHeadType == BattleHeadTpye.HP)
                    return;
                else
                    mBattleHeadType = BattleHeadTpye.HP;
            }
            // Sorting comes before recoloring; both use the newly stored mBattleHeadType and idx.
            AddHeadItem(mBattleHeadType);
            ChangeBtnColor(idx);
        }

        /// <summary>
        /// Maps each BattleHeadTpye value to its sort method. A value not listed here leaves mGirls
        /// unchanged.
        /// </summary>
        private void AddHeadItem(BattleHeadTpye headType)
        {

            if (headType == BattleHeadTpye.ATK)
            {
                SortByAtk();
            }
            else if (headType == BattleHeadTpye.GirlQ)
            {
                SortByQin();
            }
            else if (headType == BattleHeadTpye.Rare)
            {
                SortByStar();
            }
            else if (headType == BattleHeadTpye.HP)
            {
                SortByHp();
            }
        }

        /// <summary>
        /// Each SortBy method sorts mGirls in place on one mBattleData value and then calls
        /// UnitSort.
        /// </summary>
        void SortByAtk()
        {
            mGirls.Sort((m1, m2) =>
            {
                // Negating CompareTo gives a descending order, highest first. List.Sort is not
                // stable, so girls with equal values may change places.
                int compare = -(m1.mBattleData.mBaseAtk.CompareTo(m2.mBattleData.mBaseAtk));
                return compare;
            });
            UnitSort();
        }
        void SortByHp()
        {
            mGirls.Sort((m1, m2) =>
            {
                int compare = -(m1.mBattleData.mBaseHp.CompareTo(m2.mBattleData.mBaseHp));
                return compare;
            });
            UnitSort();
        }
        void SortByQin()
        {
            mGirls.Sort((m1, m2) =>
            {
                int compare = -(m1.mBattleData.qinmidulv.CompareTo(m2.mBattleData.qinmidulv));
                return compare;
            });
            UnitSort();
        }
        void SortByStar()
        {
            mGirls.Sort((m1, m2) =>
            {
                int compare = -(m1.mBattleData.mcdata.lvl.CompareTo(m2.mBattleData.mcdata.lvl));
                return compare;
            });
            UnitSort();
        }
        /// <summary>
        /// The button at idx gets the red sprite and every other button gets the gray one; an idx
        /// outside the list leaves all of them gray.
        /// </summary>
        void ChangeBtnColor(int idx)
        {
            for(int i = 0;i<mHeadBtnList.Count;i++)
            {
                if(i == idx)
                {
                    mHeadBtnList[i].mUISprite.spriteName = "redBtn_bg";
                }
                else
                {
                    mHeadBtnList[i].mUISprite.spriteName = "gray_btn";
                }
            }
        }

        /// <summary>
        /// The item and girl lists are closed first so only the crafting panel remains open over
        /// the team view.
        /// </summary>
        public void MakeKey(int id)
        {
            CloseItems();
            CloseGirls();
            tMakeKeyCont = RgCreator.CreateContainer(mTeamCont, "tMakeKeyCont", 0, 0, mMapsMask.Depth + 10);
            // The panel depth is a fixed 11, not one derived from mMapsMask like the container's
            // own depth argument.
            tMakeKeyCont.SetPanel().depth = 11;
            UtilUI.CreateCoverLayer(tMakeKeyCont, 255, 0.5f);
            RgTexture mBg = RgCreator.CreateTexture(tMakeKeyCont, "externalNGUI/Textures/jxl_girlbg", "jxl_girlbg", 0, 0);

            RgSprite clsoe = RgCreator.CreateSprite(mBg.tf, "internalNGUI/Atlas/Base4/Base4", "maintip_close", 365, 163, mBg.Depth + 1);
            RgSprite top = RgCreator.CreateSprite(mBg.tf, "internalNGUI/Atlas/Base4/Base4", "maintip_top", 0, 150, mBg.Depth + 1);
            RgLabel topTxt = RgCreator.CreateText(top.tf, "合成", 0, 0, top.Depth + 1, 30, UIWidget.Pivot.Center);
            topTxt.SetColor(0x2E5E7FFF);
            topTxt.SpacingX = 10;
            clsoe.GetEventLis(true, false, true).onClick = (_go) =>
            {
                CloseMake();
            };



            RgTexture itemBg = RgCreator.CreateTexture(mBg.tf, "externalNGUI/Textures/fight_20", "fight_20", -12, 0, mBg.Depth + 1);
            itemBg.SetWH(710, 228);

            // mm is the make entry for id. Its material2 string is split on commas: field 0 is the
            // material item id and field 2 is the count needed. For example, "501,x,3" means item
            // 501 with 3 needed.
            obdelin.CONFIG_MAKE mm = TableMgr.inst.GetMakeData(id);
            List<RDChoose.Ns> sdd = Dt.inst.dChoose.ns;
            int allNum = 0;
            int needNum = 0;
            // Two slots are built at x = -150 + i*300, that is -150 and 150. Slot 0 shows the
            // material with an owned/needed label. Slot 1 first loads the same material and then
            // replaces its name and icon with the item whose id equals the make id.
            for(int i = 0;i<2;i++)
            {
                RgSprite nameBg = RgCreator.CreateSprite(itemBg.tf, "internalNGUI/Atlas/Base5/Base5", "fight_29", -150 + i*300, 0, itemBg.Depth + 1);
                obdelin.CONFIG_ITEM bb = TableMgr.inst.GetItemData(int.Parse(mm.material2.Split(',')[0]));



                RgSprite icon = RgCreator.CreateSprite(nameBg.tf, "externalNGUI/Atlas/Item/Item" + bb.iconteam, bb.icon, 0, -10, nameBg.Depth + 1, UIWidget.Pivot.Center);
                icon.SetScale(0.8f);
                RgLabel nameTxt = RgCreator.CreateText(nameBg.tf, MultiLanguage.inst.Format(bb.name), 0, 50, nameBg.Depth + 1, 24, UIWidget.Pivot.Center);
                nameTxt.SetColor(0xA5683BFF);

                if (i == 0)
                {
                    needNum = int.Parse(mm.material2.Split(',')[2]);
                    // The owned count is the n of the first entry in Dt.inst.dChoose.ns whose i
                    // matches the material id.
                    for (int j = 0; j < sdd.Count; j++)
                    {
                        if (sdd[j].i == bb.id)
                        {
                            allNum = sdd[j].n;
                            RgLabel haveNumTxt = RgCreator.CreateText(nameBg.tf, allNum + "/" + needNum, 60, -58, nameBg.Depth + 2, 20, UIWidget.Pivot.Right);
                            haveNumTxt.SetColor(0xA5683BFF);
                            break;
                        }
                    }
                    // If no entry matched, allNum is still 0 and this writes a "0/needed" label.
                    if (allNum == 0)
                    {
                        RgLabel haveNumTxt = RgCreator.CreateText(nameBg.tf, allNum + "/" + needNum, 60, -58, nameBg.Depth + 2, 20, UIWidget.Pivot.Right);
                        haveNumTxt.SetColor(0xA5683BFF);
                    }
                }
                else 
                {
                    obdelin.CONFIG_ITEM bb2 = TableMgr.inst.GetItemData(id);
                    nameTxt.Text = MultiLanguage.inst.Format(bb2.name);
                    icon.mUISprite.spriteName = bb2.icon;
                }
            }
            RgSprite sd = RgCreator.CreateSprite(itemBg.tf, "internalNGUI/Atlas/Base3/Base3", "fight_11", 0, 0, itemBg.Depth + 1);


            RgSprite startBtn = RgCreator.CreateSprite(mBg.tf, "internalNGUI/Atlas/Base2/Base2", "gem_17", 0, -150, mBg.Depth + 1);
            RgLabel btnTxt = RgCreator.CreateText(startBtn.tf, "合成", 0, 0, startBtn.Depth + 1, 25, UIWidget.Pivot.Center);
            btnTxt.SpacingX = 10;

            // allNum and needNum are captured as computed when the panel was built. The check does
            // not re-read inventory while the panel stays open.
            startBtn.GetEventLis(true, false, true).onClick = (_go) =>
            {
                if (allNum >= needNum)
                {
                    StartMakeKey(id);
                }
                else
                {
                    UWinTool.ShowTextPrompt(mRt, "道具不足", 10);
                }
            };
        }


        public void CloseMake()
        {
            tMakeKeyCont = tMakeKeyCont.Destory();
        }

        /// <summary>
        /// Sends the same c12 action as the upgrade button in BagExpend, with a = id and c = 1. The
        /// calls differ only in the trailing argument, 8 here and 7 there.
        /// </summary>
        public void StartMakeKey(int id)
        {
            RgNetwork.SendHttp(mRt, "action", "&key=c12&a=" + id + "&c=1",8);
        }



        /// <summary>
        /// Raises the key count shown at mCurKeyIndex by one, parsing the label's current text. The
        /// label must hold a plain integer or int.Parse throws.
        /// </summary>
        public void UpdateMakeKey()
        {
            // For example, text "4" becomes "5".
            mKeyNumList[mCurKeyIndex].Text = (int.Parse(mKeyNumList[mCurKeyIndex].Text) + 1) + string.Empty;

           
            // The items container is destroyed and rebuilt, with a new background, close button,
            // clipped mask and vertical scroll view.
            mItemsCont = mItemsCont.Destory();

            mItemsCont = RgCreator.CreateContainer(mTeamCont, "mItemsCont", -70, 90, mMapsMask.Depth + 5);
            mItemsBg = RgCreator.CreateTexture(mTeamCont, "externalNGUI/Textures/battlebot_small", "battlebot_small", -70, 90, mMapsMask.Depth + 15);
            mItemsBg.SetWH(555, 350);
            RgSprite btn = RgCreator.CreateSprite(mItemsBg.tf, "internalNGUI/Atlas/Base/Base", "redBtn_bg", 0, -125, mGirlsBg.Depth + 1);
            btn.GetEventLis(true, false, true).onClick = (_go) =>
            {
                CloseItems();
            };
            RgLabel btnTxt = RgCreator.CreateText(btn.tf, "关闭", 0, 0, btn.Depth + 1, 30, UIWidget.Pivot.Center);
            btnTxt.SetOutline(0xAC4451FF, 2, 2);
            btnTxt.SpacingX = 15;

            RgSprite botSprite = RgCreator.CreateSprite(mItemsBg.tf, "internalNGUI/Atlas/Base2/Base2", "ready_outbot", 0, 30, mItemsBg.Depth + 1);
            botSprite.SetWH(500, 250);

            mItemsMask = UtilUI.CreateMask(mItemsCont, new Vector3(0, 30), new Vector4(0, 0, 490, 235), mMapsMask.Depth + 5, UIDrawCall.Clipping.SoftClip);
            mItemsScroll = mItemsMask.parent.SetDragScrollView(UIScrollView.Movement.Vertical, UIWidget.Pivot.Top, 5);
            mItems = new Dictionary<int, ItemForBattle>();
            mItems.Clear();
            int ttt = 0;
            // One ItemForBattle is created per entry of Dt.inst.dChoose.ts, except item id 3002.
            // ttt counts only the items actually added, so slot positions have no gap where 3002
            // was skipped. A repeated id would make Dictionary.Add throw.
            for (int i = 0; i < Dt.inst.dChoose.ts.Count; i++)
            {
                if (Dt.inst.dChoose.ts[i].i == 3002)
                {
                    continue;
                }
                mItems.Add(Dt.inst.dChoose.ts[i].i, new ItemForBattle(ttt, this, false, Dt.inst.dChoose.ts[i].i, Dt.inst.dChoose.ts[i].n, false));
                ttt++;
            }


            // The freshly rebuilt list and the crafting panel are then closed by CloseItems and
            // CloseMake.
            CloseItems();
            CloseMake();


        }






        /// <summary>
        /// Coroutine that creates the boss effect under mTeamCont at y = -200 and sets its render
        /// queue.
        /// </summary>
        private IEnumerator waitQueue()
        {
            bool isWaited = false;
            // The loop body sets the flag before its only yield, so it waits exactly one frame
            // before creating the effect.
            while (!isWaited)
            {
                isWaited = true;
                yield return null;
            }
            mBossEffect = EffectMgr.inst.AddEffect(new Vector3(), EffectType.SceneEffect, "boss_qixi");
            mBossEffect.Go.transform.parent = mTeamCont.tf;
            mBossEffect.Go.transform.localPosition = new Vector3(0, -200, 0);
            // wocaoQueue - 1 is passed because SetTexiaoQ adds 1. For example, 3000 gives 2999,
            // and the materials end at 3000.
            SetTexiaoQ(mTeamPanel.wocaoQueue - 1);
        }


        /// <summary>
        /// Sets the render queue of every renderer's material on mBossEffect to queue + 1.
        /// Renderers whose material is null are skipped.
        /// </summary>
        public void SetTexiaoQ(int queue)
        {
            for (int i = 0; i < mBossEffect.mRenders.Length; i++)
            {
                // Reading Renderer.material gives that renderer its own material instance, so
                // shared materials are not changed.
                if (mBossEffect.mRenders[i].material != null)
                {
                    mBossEffect.mRenders[i].material.renderQueue = queue + 1;
                }
            }
        }

        /// <summary>
        /// Coroutine behind the hold-to-repeat bread buttons; it calls UpBread once every 0.1
        /// seconds.
        /// </summary>
        private IEnumerator PutLotBread(int perNum)
        {
            // With perNum 1 the loop runs while mBreadNum is below mAllBreadNum and mNowHadItemNum
            // is below MAX_UPITEM_NUM. With perNum -1 it runs while mBreadNum is above 0. Any
            // other value skips the loop.
            while ((perNum == 1 && mBreadNum < mAllBreadNum && mNowHadItemNum < MAX_UPITEM_NUM) || (perNum == -1 && mBreadNum > 0))
            {
                UpBread(perNum);
                yield return new _Wait(0.1f);
            }
            // With no bread at all, the built buildings are searched for one whose data id is
            // 300004. If found, its key goes to mResBid and the dialog's action is
            // BackHomeGoBread; otherwise the action is BackHomeWhenMakeTeam.
            if (mAllBreadNum == 0)
            {
                bool have = false;
                if (UMain.mr.newBoard != null)
                {
                    foreach (KeyValuePair<int, Build> item in UMain.mr.newBoard.mDicHadBuild)
                    {
                        if (item.Value.mData.id == 300004)
                        {
                            have = true;
                            mResBid = item.Key;
                            break;
                        }
                    }
                }
                if (!have)
                {
                    UWinTool.ConfirmWinNew(mRt, "面包不足", "库存里没有面包了，您将无法在副本内进行战斗事件。(面包可以通过‘西餐店’进行生产)", () => { this.BackHomeWhenMakeTeam(); }, false, "返回学园", string.Empty, string.Empty, "我知道了");
                }
                else
                {
                    UWinTool.ConfirmWinNew(mRt, "面包不足", "库存里没有面包了，您将无法在副本内进行战斗事件。(面包可以通过‘西餐店’进行生产)", () => { this.BackHomeGoBread(); }, false, "前往生产", string.Empty, string.Empty, "我知道了");
                }
            }

            // These checks run after the loop ends in either direction. For example, lowering to 0
            // when mAllBreadNum is 0 still meets the first condition and shows its prompt.
            if (mBreadNum >= mAllBreadNum)
            {
                UWinTool.ShowTextPrompt(UMain.mr, "面包资源不足，请先获取面包");
            }
            if (mNowHadItemNum >= MAX_UPITEM_NUM)
            {
                UWinTool.ShowTextPrompt(UMain.mr, "背包空间不足，请先升级背包");
            }
        }
        /// <summary>
        /// Press handler whose listener parameter becomes perNum for PutLotBread.
        /// </summary>
        public void GetUpLotBread(GameObject _go, bool isPressed)
        {
            int perNum = (int)RgView.GetListener(_go).parameter;
            if (isPressed)
            {
                // Pressing starts the repeat loop as a task. The task is kept so that releasing
                // can stop it.
                mGetBreadTask = TaskManager.inst.RunSimpleTask(PutLotBread(perNum));
            }
            else
            {
                // Releasing stops the loop mid-way. The prompts after PutLotBread's loop are
                // reached only when the loop condition itself fails.
                if (mGetBreadTask != null)
                {
                    TaskManager.inst.StopTask(mGetBreadTask);
                    mGetBreadTask = null;
                }
            }
        }

        /// <summary>
        /// Guide progress is read from comma fields of Dt.inst.mguide. Field 1 equal to "14" forces
        /// the bread count to 1, and field 2 equal to "20" or "21" forces it to 5. Both forced
        /// cases also overwrite mNowHadItemNum.
        /// </summary>
        public void UpBread(int perNum)
        {

            if (Dt.inst.mguide.Split(',')[1] == "14")
            {
                mBreadNum = 1;
                tBreadNum.Text = "1";
                mNowHadItemNum = 1;
            }
            else if (Dt.inst.mguide.Split(',')[2] == "21" || Dt.inst.mguide.Split(',')[2] == "20")
            {

                mBreadNum = 5;
                tBreadNum.Text = "5";
                mNowHadItemNum = 5;
            }
            else
            {
                // Outside those guide states, the bread count and the held-item count move
                // together by perNum, so the loop limits in PutLotBread track both.
                mBreadNum += perNum;
                tBreadNum.Text = mBreadNum.ToString();
                mNowHadItemNum += perNum;
            }


            RefreshHadItemNum();
        }

        /// <summary>
        /// Other panels are closed first, then the tab state is reset before rebuilding.
        /// mCurExpendShow is set to -1 and the button and name lists are cleared, so StartBagExShow
        /// treats the first selection as a change.
        /// </summary>
        public void BagExpend()
        {
            CloseGirls();
            CloseItems();
            CloseMake();
            // mShouldRefresh starts false here; CloseExpend reads it to choose between a full
            // rebuild and a plain close.
            mCurExpendShow = -1;
         
            mShouldRefresh = false;
           
            mExpendBtns.Clear();
            mExpendNames.Clear();
            mExpendOn = mExpendOn.Destory();
            tExCont = RgCreator.CreateContainer(mTeamCont, "mExCont", 0, 0, mSelectedGirlsCont.Depth + 5);
            UtilUI.CreateCoverLayer(tExCont, 0xFFF9F0FF, 0.5f);
            UtilUI.WinScaleEffect2(null, tExCont);
            //大框
            RgTexture bg = RgCreator.CreateTexture(tExCont, "externalNGUI/Textures/tc7", "tc7", 0, 0, 1);
            RgSprite close = RgCreator.CreateSprite(bg.tf, "internalNGUI/Atlas/Base4/Base4", "maintip_close", 330, 253, bg.Depth + 1, UIWidget.Pivot.Center);
            close.GetEventLis(true, false, true).onClick = (_go) =>
            {
                CloseExpend();
            };

            tExShowBot = RgCreator.CreateSprite(bg.tf, "internalNGUI/Atlas/Base3/Base3", "adven_bg", -13f, 0, bg.Depth + 1, UIWidget.Pivot.Center);
            tExShowBot.SetStyle(UIBasicSprite.Type.Sliced);
            tExShowBot.SetWH(680, 360);


            // One tab is made per entry of Dt.inst.dMake.ts, at x = -220 + i*146; for example, i =
            // 2 sits at 72. The listener parameter holds the index read back by ChangeBagExShow.
            for (int i = 0; i < Dt.inst.dMake.ts.Count; i++)
            {
                RgSprite bg2 = RgCreator.CreateSprite(tExShowBot.tf, "internalNGUI/Atlas/Base2/Base2", "shop03", -220 + i * 146, 175, tExShowBot.Depth + 1, UIWidget.Pivot.Bottom);
                UIEventListener iid = bg2.GetEventLis(true, false, true);
                iid.parameter = i;
                iid.onClick = ChangeBagExShow;
                mExpendBtns.Add(bg2);
                string name = string.Empty;

                // Names are given only to indices 0 to 3; any later tab gets an empty label.
                if (i == 0)
                {
                    name = "飞毯";
                }
                if (i == 1)
                {
                    name = "背包";
                }
                if (i == 2)
                {
                    name = "面包";
                }
                if (i == 3)
                {
                    name = "矿镐";
                }
                RgLabel nameTxt = RgCreator.CreateText(tExShowBot.tf, name, -220 + i * 146, 210, tExShowBot.Depth + 3, 30, UIWidget.Pivot.Center);
                nameTxt.SetColor(0x2E5E7FFF);
                mExpendNames.Add(nameTxt);
            }

            //升级按钮
            RgSprite startBtn = RgCreator.CreateSprite(bg.tf, "internalNGUI/Atlas/Base/Base", "btn_04", 0, -230, bg.Depth + 1);
            RgLabel btnTxt = RgCreator.CreateText(startBtn.tf, "升级道具", 0, 0, startBtn.Depth + 1, 30, UIWidget.Pivot.Center);
            btnTxt.SetOutline(0xAC4451FF, 2, 2);
            // Upgrade click handler. It relies on mCurExpendShow having been set by a tab
            // selection, since it is -1 until then.
            startBtn.GetEventLis(true, false, true).onClick = (_go) =>
            {
                // An empty info list for the selected entry means the item is at its top level.
                // Otherwise the c12 request for mExpendDatas at the same index is sent, but only
                // when mCanExpend is true.
                if (Dt.inst.dMake.ts[mCurExpendShow].info.Count == 0)
                {
                    UWinTool.ShowTextPrompt(UMain.mr, "该道具已升至满级");
                    return;
                }
                else
                {
                    if (mCanExpend)
                    {
                        RgNetwork.SendHttp(mRt, "action", "&key=c12&a=" + mExpendDatas[mCurExpendShow].id + "&c=1",7);
                    }
                    else
                    {
                        UWinTool.ShowTextPrompt(UMain.mr, "道具不足,无法进行升级");
                    }
                }
            };


            tBgUp = RgCreator.CreateSprite(tExShowBot.tf, "internalNGUI/Atlas/Base5/Base5", "g5_2", 0, 90, tExShowBot.Depth + 1);
            tBgUp.SetStyle(UIBasicSprite.Type.Sliced);
            tBgUp.SetWH(655, 155);
            tBgDown = RgCreator.CreateSprite(tExShowBot.tf, "internalNGUI/Atlas/Base5/Base5", "g5_2", 0, -80, tExShowBot.Depth + 1);
            tBgDown.SetStyle(UIBasicSprite.Type.Sliced);
            tBgDown.SetWH(655, 170);

            tItemHdBg = RgCreator.CreateSprite(tBgUp.tf, "internalNGUI/Atlas/Base3/Base3", "fight_03", -250, 0, tBgUp.Depth + 1);
            tExItemName = RgCreator.CreateText(tBgUp.tf, string.Empty, -165, 30, tBgUp.Depth + 1, 25, UIWidget.Pivot.Left);
            tExItemName.SetColor(0x875B34FF);
            tExItemDesc = RgCreator.CreateText(tBgUp.tf, string.Empty, -165, 5, tBgUp.Depth + 1, 20, UIWidget.Pivot.TopLeft);
            tExItemDesc.SetMaxWidth(435);
            tExItemDesc.SetColor(0xA5825CFF);



            ChangeBagForLesson();

        }

        /// <summary>
        /// If mShouldRefresh was set while the panel was open, the whole make-team view is rebuilt
        /// for mCurShowFieldIdx. Otherwise only the upgrade container is destroyed.
        /// </summary>
        public void CloseExpend()
        {
            if (mShouldRefresh)
            {
                ShowMakeTeam(mCurShowFieldIdx, false);
            }
            else CloseBagEx();
        }
        /// <summary>
        /// Chooses the starting tab. Guide field 2 equal to "16" forces tab 1. Otherwise, when
        /// dMake.ts is not empty, clickMakeBeiBao picks tab 1 and its absence picks tab 0.
        /// </summary>
        public void ChangeBagForLesson()
        {
            if (Dt.inst.mguide.Split(',')[2] == "16")
            {
                StartBagExShow(1);
            }
            else if (Dt.inst.dMake.ts.Count != 0)
            {
                if (clickMakeBeiBao)
                {
                    StartBagExShow(1);
                }
                else
                {
                    StartBagExShow(0);
                }

            }
        }

        /// <summary>
        /// Linear scan of the make table; the first matching id is returned and null is returned
        /// when none matches.
        /// </summary>
        public obdelin.CONFIG_MAKE GetMakeDataByID(int id)
        {
            foreach (obdelin.CONFIG_MAKE config_make in TableMgr.inst.MakeArray.items)
            {
                if (config_make.id == id)
                {
                    return config_make;
                }
            }
            return null;
        }

        /// <summary>
        /// Same linear scan over the item table, returning the first match or null.
        /// </summary>
        public obdelin.CONFIG_ITEM GetItemDataByID(int id)
        {
            foreach (obdelin.CONFIG_ITEM config_item in TableMgr.inst.ItemArray.items)
            {
                if (config_item.id == id)
                {
                    return config_item;
                }
            }
            return null;

        }



        public void CloseBagEx()
        {
            tExCont = tExCont.Destory();
        }

        /// <summary>
        /// The clicked tab's listener parameter is its index in mExpendBtns, as set in BagExpend.
        /// </summary>
        public void ChangeBagExShow(GameObject _go)
        {
            int idx = (int)RgView.GetListener(_go).parameter;
            StartBagExShow(idx);
 
        }

        /// <summary>
        /// Re-selecting the shown tab returns at once, so RefreshNeedCont is not re-run.
        /// </summary>
        public void StartBagExShow(int id)
        {
            if (mCurExpendShow == id)
            {
                return;
            }
            // The old tab's button is shown again and its name returns to y = 210; the new tab's
            // button is hidden below.
            if (mCurExpendShow != -1)
            {
                mExpendBtns[mCurExpendShow].active = true;
                mExpendNames[mCurExpendShow].SetPos(-220 + mCurExpendShow * 146, 210);
            }
            mCurExpendShow = id;
            
            mExpendBtns[mCurExpendShow].active = false;


            // One shared highlight sprite is created on first use and then only moved to x = -220
            // + id*146. BagExpend destroys it so a rebuilt panel gets a new one.
            if(mExpendOn == null)
            {
                mExpendOn = RgCreator.CreateSprite(tExShowBot.tf, "internalNGUI/Atlas/Base2/Base2", "shop04", -220 + id * 146, 175, tExShowBot.Depth + 1, UIWidget.Pivot.Bottom);
            }
            else
            {
                mExpendOn.SetPos(-220 + id * 146, 175);
            }

            // The selected tab's name is raised from y = 210 to 220 so it sits on the highlight,
            // then RefreshNeedCont updates the details for the new index.
            mExpendNames[mCurExpendShow].SetPos(-220 + mCurExpendShow * 146, 220);

            RefreshNeedCont();
          
        }

    }
}
