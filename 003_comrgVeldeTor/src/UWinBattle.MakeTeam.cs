/*
 * Builds the pre-battle team setup screen for the map at index id. It reads map and choice data,
 * then creates a layered NGUI panel: area info, keys, boss preview, enter and back buttons, a girl
 * picker, team slots, an item picker and supply slots with a bread counter. It then re-applies the
 * saved girl and item selections. The UI pieces are stored in fields of the partial class
 * UWinBattle, and the handlers wired here (PutUp, StartPutItemUp, OpenItems, GetUpLotBread and
 * others) use them. The order matters: mGirls must exist before saved girls are matched,
 * mSelectedGirls before PutUp, and mSelectItems before saved items are re-added.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using com.rg.VeldeTor;
using obdelin;

namespace com.rg.VeldeTor
{
    public partial class UWinBattle : UWin
    {
        #region ***** 选择页面 *****
        /// <summary>
        /// id indexes both mMaps and Dt.inst.dField.ts, so it must be valid for both. HasUE chooses
        /// between tweening the team slots into place and placing them at once, and it moves the
        /// saved-girl restore into the leader tween's finish callback. When HasUE is false and
        /// mShowMonster is set, the method returns after the team section, so everything from the
        /// item picker onward is skipped.
        /// </summary>
        public void ShowMakeTeam(int id, bool HasUE)
        {
            // Both limits are read again on each call. The three counters are reset so that
            // reopening the screen does not carry counts over from the last time.
            CAN_UPGIRL_NUM = Dt.inst.dChoose.b;
            MAX_UPITEM_NUM = Dt.inst.dChoose.n;
            mNowHadMagicGirlNum = 0;
            mNowHasItemType = 0;
            mNowHadItemNum = 0;

            // Picture and name below use mFieldData when it is non-null and otherwise fall back to
            // mActFieldData. The boss id is chosen by BattleForm instead, so the data that form
            // reads must be set.
            mFieldData = mMaps[id].mData;
            mActFieldData = mMaps[id].mActData;
            mActFieldData = mMaps[id].mActData;
            // mFieldNetData.f is read in the BOSS region to pick between a monster preview and an
            // NPC preview.
            mFieldNetData = Dt.inst.dField.ts[id];

            mCurShowFieldIdx = id;

            // mAllBreadNum ends up with the n of the last ts entry whose i is 3002, and stays 0
            // when there is none.
            mAllBreadNum = 0;
            for (int i = 0; i < Dt.inst.dChoose.ts.Count; i++)
            {
                if (Dt.inst.dChoose.ts[i].i == 3002)
                {
                    mAllBreadNum = Dt.inst.dChoose.ts[i].n;
                }
            }
            string[] items = null;
            // The saved selection string is parsed only when it is non-empty and guide fields 1
            // and 2 are not "14" and "21". mguide must hold at least three comma-separated fields
            // or the indexing throws. If this block is skipped, mBreadNum keeps its previous value
            // and items stays null.
            if (!string.IsNullOrEmpty(Dt.inst.dChoose.s) && Dt.inst.mguide.Split(',')[1] != "14" && Dt.inst.mguide.Split(',')[2] != "21")
            {
                // The format is "id,count" pairs joined by ';'. For "3002,5;1001,2", mBreadNum
                // becomes 5 and mNowHadItemNum becomes 5. The loop stops at the first 3002 pair,
                // and the other pairs are re-added near the end of the method.
                items = Dt.inst.dChoose.s.Split(';');
                for (int i = 0; i < items.Length; i++)
                {
                    int tIdx = UtilG.ConvertToInt32(items[i].Split(',')[0]);
                    int tNum = UtilG.ConvertToInt32(items[i].Split(',')[1]);
                    if (tIdx == 3002)
                    {
                        mBreadNum = tNum;
                        mNowHadItemNum += mBreadNum;
                        break;
                    }
                }
            }

            // Both lists are filled again further down: mMagicGirlsList by the girl handlers and
            // mItemPluses by the supply slot loop.
            mMagicGirlsList.Clear();
            if (mItemPluses != null)
            {
                mItemPluses.Clear();
            }

            #region ======== 创建地图面板 ========
            // The old container is destroyed before a new one is made, so calling this again
            // replaces the screen instead of stacking a second one. The panel depth is two above
            // the map mask so it draws over the map.
            mTeamCont = UtilG.Destory(mTeamCont);
            mTeamCont = RgCreator.CreateContainer(mMapsCont, "mTeamCont", 0f, 0f, 3, 0f);
            mTeamPanel = mTeamCont.SetPanel();
            mTeamPanel.depth = mMapsMask.SetPanel().depth + 2;


            //××× 创建遮挡层 ×××
            RgSprite tMaskLayer = UtilUI.CreateCoverLayer(mTeamCont, 0xFF, 0.5f);

            //头像框
            RgTexture tTeamHeadBg = RgCreator.CreateTexture(mTeamCont, "externalNGUI/Textures/ready_bot", "ready_bot", 1f, -180f, 2);


            // The picb value is used both as the texture path suffix and as the texture name.
            string pic = string.Empty;
            if (mFieldData != null)
            {
                pic = mFieldData.picb.ToString();
            }
            else
            {
                pic = mActFieldData.picb.ToString();
            }
            tTeamBg = RgCreator.CreateTexture(mTeamCont, "externalNGUI/Textures/" + pic, pic, 0, 0, 1, UIWidget.Pivot.Center, false);

            // The time bar sits on the background's top-left. Its add button calls
            // ShowBuyPower(false).
            RgSprite tTimeBg = RgCreator.CreateSprite(tTeamBg.tf, "internalNGUI/Atlas/Base5/Base5", "d12", -385f, 200f, tTeamBg.Depth + 1);
            tTimeBg.SetStyle(UIBasicSprite.Type.Sliced);
            tTimeBg.SetWH(350f, 55f);

            RgSprite tAddPowerBtn = RgCreator.CreateSprite(tTimeBg.tf, "internalNGUI/Atlas/Base5/Base5", "tj", 148f, 0f, tTimeBg.Depth + 1);
            tAddPowerBtn.GetEventLis(true, false, true).onClick += (go) => { ShowBuyPower(false); };

            AddTimeCont(false);

            RgSprite tNowAreaBg = RgCreator.CreateSprite(mTeamCont, "internalNGUI/Atlas/Base2/Base2", "ready_msgbot", 1, 278, 3);
            // The background texture's material is swapped for mBuildMat after it is created.
            tTeamBg.uiTexture.material = UMain.mr.newBoard.mBuildMat;
            string name = string.Empty;
            if (mFieldData != null)
            {
                name = mFieldData.name;
            }
            else
            {
                name = mActFieldData.name;
            }
            RgLabel tMapName = RgCreator.CreateText(tNowAreaBg.tf, "地区：" + name, -500, 10, tNowAreaBg.Depth + 1, 30, UIWidget.Pivot.Left);
            tMapName.SetColor(0x2E5E7FFF);

            //背包容量
            RgSprite tBagBg = RgCreator.CreateSprite(tNowAreaBg.tf, "internalNGUI/Atlas/Base2/Base2","ready_numBot", 385, 10, tNowAreaBg.Depth + 1);
            RgLabel tMaxItemsTexter = RgCreator.CreateText(tBagBg.tf, "背包容量:", -50, 0, tBagBg.Depth + 1, 22, UIWidget.Pivot.Center);
            // The bag label starts as "had/max", for example "5/12" when 5 bread were restored and
            // dChoose.n is 12.
            tMaxItems = RgCreator.CreateText(tBagBg.tf,string.Format("{0}/{1}",mNowHadItemNum, MAX_UPITEM_NUM), 45, 0, tBagBg.Depth + 1, 22);


            RgSprite tIncreaseBag = RgCreator.CreateSprite(tBagBg.tf,"internalNGUI/Atlas/Base2/Base2", "green_btn", 135, -1.5f, tBagBg.Depth + 1);
            // The expand button sends the same "make" request with "&a=2" as the locked team
            // slot's icon further down. The only difference is clickMakeBeiBao, which is true here
            // and false there, so the flag tells the two sources apart.
            tIncreaseBag.GetEventLis(true, false, true).onClick += (go) =>
            {
                clickMakeBeiBao = true;
                RgNetwork.SendHttp(UMain.mr, "make", "&a=2", 5);
            };
            RgLabel tMoreOneGrid = RgCreator.CreateText(tIncreaseBag.tf, "扩充", 0, 0, tIncreaseBag.Depth + 1, 22);
            tMoreOneGrid.SetOutline(0x659D64FF, 1,1);
            
            //战斗力 血量
            RgSprite tFightBg = RgCreator.CreateSprite(tNowAreaBg.tf, "internalNGUI/Atlas/Base2/Base2", "ready_atkbot", -70, 10, tNowAreaBg.Depth + 1);
            RgLabel tFightTexter = RgCreator.CreateText(tFightBg.tf, "战斗力:", -90, 0, tFightBg.Depth + 1, 25, UIWidget.Pivot.Left);
            tFightTexter.SetColor(0x2E5E7FFF);
            // Attack and HP both start as "0" and are kept in fields, tMaxAtk and tMaxHp, so other
            // code can update them.
            tMaxAtk = RgCreator.CreateText(tFightBg.tf, "0", 45, -2, tFightBg.Depth + 1, 24);
            tMaxAtk.SetColor(Color.red);
            RgSprite tHpBg = RgCreator.CreateSprite(tNowAreaBg.tf, "internalNGUI/Atlas/Base2/Base2", "ready_atkbot", 160, 10, tNowAreaBg.Depth + 1);
            RgLabel tHpTexter = RgCreator.CreateText(tHpBg.tf, "血量:", -90, 0, tHpBg.Depth + 1, 25, UIWidget.Pivot.Left);
            tHpTexter.SetColor(0x2E5E7FFF);
            tMaxHp = RgCreator.CreateText(tHpBg.tf, "0", 32, -2, tHpBg.Depth + 1, 24);
            tMaxHp.SetColor(Color.red);

            #region ***** 钥匙 ******
            // There are three key slots, for ids 1001–1003, placed at x = -515 + 95*i, which gives
            // -515, -420 and -325. Each count label shows the n of the first ts entry with a
            // matching i, or "0" if there is none.
            List<RDChoose.Ts> tKeys = Dt.inst.dChoose.ts;
            List<int> tKeyIdList = new List<int>() { 1001, 1002, 1003 };
            mKeyNumList.Clear();
            for (int i = 0; i < tKeyIdList.Count; i++)
            {
                RgSprite tKeysBg = RgCreator.CreateSprite(tTeamBg.tf, "internalNGUI/Atlas/Base2/Base2", "binfo_03", -515 + 95 * i, -10, tTeamBg.Depth + 1);
                RgSprite tKeyBg = RgCreator.CreateSprite(tKeysBg.tf, "internalNGUI/Atlas/Base5/Base5", "fight_26", 0, 38, tKeysBg.Depth + 1);
                RgLabel keyNum = RgCreator.CreateText(tKeyBg.tf, "0", 0, 0, tKeyBg.Depth + 1, 18);
                keyNum.SetColor(0x4D4D4DFF);
                if (tKeys.Count > 0)
                {
                    for (int j = 0; j < tKeys.Count; j++)
                    {
                        if (tKeys[j].i == tKeyIdList[i])
                        {
                            keyNum.Text = tKeys[j].n + string.Empty;
                            break;
                        }
                    }
                }
                // mKeyNumList is filled in the same order as tKeyIdList, so index i in one matches
                // index i in the other.
                mKeyNumList.Add(keyNum);
                CONFIG_ITEM tItemData = TableMgr.inst.GetItemData(tKeyIdList[i]);
                RgSprite tKeyItem = RgCreator.CreateSprite(tKeysBg.tf, "externalNGUI/Atlas/Item/Item" + tItemData.iconteam, tItemData.icon, 0, -5, tKeysBg.Depth + 1);
                tKeyItem.SetScale(0.5f);
                UIEventListener UIteamHeadLis = tKeysBg.GetEventLis(true,false,true);
                UIteamHeadLis.parameter = i;
                // The slot index is read back from the listener's parameter. keyNum is declared
                // inside the loop, so each closure keeps its own label. The label text is parsed
                // as the key count: above zero opens the item picker, otherwise MakeKey is called
                // with that slot's key id.
                UIteamHeadLis.onClick += (go) =>
                {
                    mCurKeyIndex = (int)RgView.GetListener(go).parameter;
                    if (int.Parse(keyNum.Text) > 0)
                    {
                        OpenItems();
                    }
                    else
                    {
                        MakeKey(tKeyIdList[mCurKeyIndex]);
                    }
                };
            }
            #endregion

            #region ***** BOSS *****
            // When f is not 3, the boss is shown as a black monster silhouette at scale 0.4. When
            // f is 3, the boss id leads to a clothes entry, then to its acter, and an NPC is
            // created with mouth and eye task references kept in fields. The boss string goes
            // through int.Parse, which throws on text that is not a number.
            if (mFieldNetData.f != 3)
            {
                int tBossID;
                if (BattleMgr.inst.mBattleForm == BattleMgr.BattleForm.Battle)
                    tBossID = int.Parse(mFieldData.boss);
                else
                    tBossID = int.Parse(mActFieldData.boss);
                tBoss = UtilUI.CreateMonster(tTeamBg, 0f, 0f, tBossID, 0);
                tBoss.SetScale(0.4f);
                tBoss.SetColor(Color.black);
            }
            else
            {
                int tBossID;
                if (BattleMgr.inst.mBattleForm == BattleMgr.BattleForm.Battle)
                    tBossID = int.Parse(mFieldData.boss);
                else
                    tBossID = int.Parse(mActFieldData.boss);
                CONFIG_CLOTHES tClothData = TableMgr.inst.GetClothesData(tBossID);
                // mMonsterActorID is stored so other code can refer to the NPC that was created.
                CONFIG_ACTER tActerData = TalkMgr.inst.GetTalkActorData(int.Parse(tClothData.acter));
                mMonsterActorID = tActerData.ID;
                tBoss = UWinTool.CreatNpc(mTeamCont, 0f, 0f, mMonsterActorID, false, 0.5f, ref mMonsterMouth, ref mMonsterEyeTask, 2);
            }
            // Both branches leave tBoss set, and the same ping-pong tween makes the preview bob.
            tBoss.SetTweenPos(0f, 10f, 1f, UITweener.Style.PingPong, UITweener.Method.Linear);
            #endregion

            #region ***** 庆典 ******
            RgSprite tFestivalSp = RgCreator.CreateSprite(tTeamBg.tf, "internalNGUI/Atlas/Base3/Base3", "fight_23", 0, -25f, tTeamBg.Depth + 2);
            #endregion
            #region ***** 进入战斗 *****
            RgSprite tCreateBtn = RgCreator.CreateSprite(mTeamCont.tf, "internalNGUI/Atlas/Base2/Base2", "ready_btn", 470f, -140f, tTeamBg.Depth + 2);
            // With no bread, a confirm dialog warns first and only its confirm action enters. With
            // bread, the button enters at once. Both paths clear mItemPluses before calling
            // GetInArea(true).
            tCreateBtn.GetEventLis(true, false, true).onClick += go =>
            {
                if(mBreadNum <= 0)
                {
                    UWinTool.ConfirmWinNew(mTeamCont, "没有面包", "没有面包将无法进入房间战斗，确定不携带面包进入副本吗？" ,
                        () =>
                        {
                            if (mItemPluses != null)
                            {
                                mItemPluses.Clear();
                            }
                            GetInArea(true);
                        }, false, "确定", string.Empty, string.Empty, "取消", 0, string.Empty);
                }
                else
                {
                    if (mItemPluses != null)
                    {
                        mItemPluses.Clear();
                    }
                    GetInArea(true);
                }
            };

            RgSprite tCreateNeedPowerBg = RgCreator.CreateSprite(tCreateBtn.tf, "internalNGUI/Atlas/Base5/Base5", "mbd", 0, 16, tCreateBtn.Depth + 1);
            tCreateNeedPowerBg.SetStyle(UIBasicSprite.Type.Sliced);
            tCreateNeedPowerBg.SetWH(100f, 30);
            // The entry cost label is the fixed text "1".
            RgLabel tNeedNum = RgCreator.CreateText(tCreateNeedPowerBg.tf, "1", -17f, -2f, tCreateNeedPowerBg.Depth + 1, 24, UIWidget.Pivot.Center);
            tNeedNum.SetColor(0x2A1D15FF);
            RgSprite tPower = RgCreator.CreateSprite(tCreateNeedPowerBg.tf, "internalNGUI/Atlas/Base5/Base5", "css", 20, 0f, tCreateNeedPowerBg.Depth + 1, UIWidget.Pivot.Center);
            tPower.SetScale(0.4f);

            RgLabel tCreateBtnTexter = RgCreator.CreateText(tCreateBtn.tf, "进入地区", 0f, -15f, tCreateBtn.Depth + 1, 25, UIWidget.Pivot.Center);
            tCreateBtnTexter.SpacingX = 5;
            tCreateBtnTexter.SetOutline(0xAC4451FF, 2, 2);
            #endregion
            #region ***** 取消 *****
            RgSprite tCloseMakeBtn = RgCreator.CreateSprite(mTeamCont.tf, "internalNGUI/Atlas/Base2/Base2", "binfo_10", 470f, -250f, tTeamBg.Depth + 2);
            tCloseMakeBtn.SetStyle(UIBasicSprite.Type.Sliced);
            tCloseMakeBtn.SetWH(193f, 85f);
            // The back button is wired straight to CloseMakeTeam as the click delegate.
            tCloseMakeBtn.GetEventLis(true, false, true).onClick += CloseMakeTeam;
            RgLabel tCloseTextr = RgCreator.CreateText(tCloseMakeBtn.tf, "返回", 0f, 0f, tCloseMakeBtn.Depth + 1, 30, UIWidget.Pivot.Center);
            tCloseTextr.SpacingX = 10;
            tCloseTextr.SetOutline(0x1B71ABFF, 2, 2);
            #endregion
            #endregion

            #region ======== 选择魔女 ========
            // The picker's content container and its background use depths relative to mMapsMask,
            // at +5 and +15.
            mGirlsCont = RgCreator.CreateContainer(mTeamCont, "mGirlsCont", -40f, 133f, mMapsMask.Depth + 5, 0f);
            mGirlsBg = RgCreator.CreateTexture(mTeamCont, "externalNGUI/Textures/cm_bot1", "cm_bot1", -30f, 115f, mMapsMask.Depth + 15, UIWidget.Pivot.Center, false);

            RgLabel tGirlsTitleCn = RgCreator.CreateText(mGirlsBg.tf, "选择少女", -10f, 175f, mGirlsBg.Depth + 1, 30, UIWidget.Pivot.Center);
            tGirlsTitleCn.SetColor(0x15718AFF);
            RgSprite tCloseGirls = RgCreator.CreateSprite(mGirlsBg.tf, "internalNGUI/Atlas/Base4/Base4", "maintip_close", 315f, 167f, mGirlsBg.Depth + 1, UIWidget.Pivot.Center);
            tCloseGirls.GetEventLis(true, false, true).onClick += new UIEventListener.VoidDelegate((go) => { CloseGirls(); });

            // There are four sort buttons at x = -225 + 150*i, which gives -225, -75, 75 and 225.
            // The first starts red to match the ATK sort set at the end of the method, and each
            // passes its index to OnClickHeadTpye.
            string[] BtnTitleName = new string[] { "ATK", "亲密度", "稀有度", "HP" };
            mHeadBtnList.Clear();
            for (int i = 0; i < 4; i++)
            {
                RgSprite tHeadsCont = RgCreator.CreateSprite(mGirlsBg.tf, "internalNGUI/Atlas/Base2/Base2", "gray_btn", -225 + i * 150, -150f, mGirlsBg.Depth + 1,UIWidget.Pivot.Center);
                tHeadsCont.SetWH(132f, 57f);
                if (i == 0)
                {
                    tHeadsCont.mUISprite.spriteName = "redBtn_bg";
                }
                RgLabel tText = RgCreator.CreateText(tHeadsCont.tf, BtnTitleName[i], 0, 0, tHeadsCont.Depth + 1, 25);
                UIEventListener UIteamHeadLis = tHeadsCont.GetEventLis(true,false,true);
                UIteamHeadLis.parameter = i;
                UIteamHeadLis.onClick += new UIEventListener.VoidDelegate(OnClickHeadTpye);
                mHeadBtnList.Add(tHeadsCont);
            }

            //假背景
            RgSprite tGirlsFakeBg = RgCreator.CreateSprite(mGirlsBg.tf, "internalNGUI/Atlas/Base2/Base2", "ready_outbot", -10, 20, mGirlsBg.Depth + 1,UIWidget.Pivot.Center);
            tGirlsFakeBg.SetWH(620f, 260f);

            //**** 创建可拖动区域 ****
            mGirlsMask = UtilUI.CreateMask(mGirlsCont, new Vector3(0, 0), new Vector4(0, 0, 610, 245), mMapsMask.SetPanel().depth + 5, UIDrawCall.Clipping.SoftClip);
            mGirlsScroll = mGirlsMask.parent.SetDragScrollView(UIScrollView.Movement.Vertical, UIWidget.Pivot.Top, 5);


            tGirlsFakeBg.SetDrag(mGirlsScroll);
            mGirls = new List<MagicGirlForBattle>();
            mGirls.Clear();
            // One picker entry is created per dChoose.gs entry, using the loop index as its
            // position. mGirls is later searched by data ID to restore saved girls.
            for (int i = 0; i < Dt.inst.dChoose.gs.Count; i++)
            {
                CONFIG_CLOTHES tClotheData = TableMgr.inst.GetClothesData(Dt.inst.dChoose.gs[i].t);
                float tUpAtk = float.Parse(BattleMgr.inst.GetLvBattleData(Dt.inst.dChoose.gs[i].l, tClotheData.atks));
                float tUpHp = float.Parse(BattleMgr.inst.GetLvBattleData(Dt.inst.dChoose.gs[i].l, tClotheData.hps));

                mGirls.Add(new MagicGirlForBattle(i, this, false, Dt.inst.dChoose.gs[i], false, true));
            }
            #endregion
            #region ======== 已上阵魔女TEAM ========
            mSelectedGirlsCont = UtilG.Destory(mSelectedGirlsCont);
            mSelectedGirlsCont = RgCreator.CreateContainer(mTeamCont, "mSelectedGirlsCont", -120f, -190f, tTeamBg.Depth + 5, 0f);

            RgSprite tSelectedBg = RgCreator.CreateSprite(mSelectedGirlsCont, "internalNGUI/Atlas/Base2/Base2", "ready_cardbot",20f, 0, 0);
            tSelectedBg.SetStyle(UIBasicSprite.Type.Sliced);
            tSelectedBg.SetWH(930f, 245f);

            RgSprite tTeamForInArea = RgCreator.CreateSprite(tSelectedBg.tf, "internalNGUI/Atlas/Base2/Base2", "myTeam", -430, 0f, tSelectedBg.Depth + 1);

            // Every slot is created at x -400 and then either tweened or moved to its place. The
            // leader goes to -255, and slot i≥1 goes to -250 + 160*i, so slot 1 is at -90 and slot
            // 2 at 70.
            for (int i = 0; i < MAX_GIRL_NUM; i++)
            {
                RgSprite teamCont = RgCreator.CreateSprite(mSelectedGirlsCont, "internalNGUI/Atlas/Base2/Base2","di", -400f, 0f, 1);
                RgSprite tDefCardBg = RgCreator.CreateSprite(teamCont.tf, "internalNGUI/Atlas/Base/Base", "def_cardbot1", 0f, 0f, teamCont.Depth + 1, UIWidget.Pivot.Center);
                // Only slot 0 gets the leader badge and caption.
                if (i == 0)
                {
                    RgSprite tLeaderIcon = RgCreator.CreateSprite(teamCont.tf, "internalNGUI/Atlas/Base2/Base2", "ready_leader",-16, 0f, teamCont.Depth + 3, UIWidget.Pivot.Center);
                    RgLabel tLeaderTexer = RgCreator.CreateText(tLeaderIcon.tf, "队长", -80, 45, tLeaderIcon.Depth + 1, 25);
                    tLeaderTexer.SetOutline(0xAC4451FF, 2, 2);
                    tLeaderTexer.SetMaxWidth(30);//最大宽度
                    tLeaderTexer.SpacingY = 15;
                }
                // Slots at or beyond dChoose.b get a locked overlay. For example, with b = 3,
                // slots 0–2 get a plus button and higher slots are locked.
                if (i + 1 > Dt.inst.dChoose.b)
                {
                    RgSprite mSlaveBlackBg = RgCreator.CreateSprite(tDefCardBg.tf, "internalNGUI/Atlas/Base3/Base3", "battle_black", 0f, 0f, tDefCardBg.Depth + 1, UIWidget.Pivot.Center);
                    mSlaveBlackBg.SetStyle(UIBasicSprite.Type.Sliced);
                    mSlaveBlackBg.SetWH(130f, 196f);
                    RgSprite tUnlockLockIcon = RgCreator.CreateSprite(mSlaveBlackBg.tf, "internalNGUI/Atlas/Base/Base", "sign_lock", 0, 20f, mSlaveBlackBg.Depth + 1, UIWidget.Pivot.Center);
                    RgSprite tVipBtnBg = RgCreator.CreateSprite(mSlaveBlackBg.tf, "internalNGUI/Atlas/Base3/Base3", "fight_24", 0f, -60f, mSlaveBlackBg.Depth + 1, UIWidget.Pivot.Center);
                    RgLabel tUnlockVipTexter = RgCreator.CreateText(tVipBtnBg.tf, "解锁", 0f, 0f, tVipBtnBg.Depth + 1, 25, UIWidget.Pivot.Center);
                    tUnlockVipTexter.SetOutline(0xFF8302FF, 1, 1);

                    tUnlockLockIcon.GetEventLis(true, false, true).onClick += (go) =>
                    {
                        clickMakeBeiBao = false;
                        RgNetwork.SendHttp(UMain.mr, "make", "&a=2", 5);
                    };
                    // The lock icon's collider is enlarged and shifted down by 35, so taps on the
                    // unlock button below it also hit.
                    BoxCollider unlockCollider = tUnlockLockIcon.GetBoxCollider();
                    unlockCollider.center = new Vector3(0, -35, 0);
                    unlockCollider.size = new Vector3(100, 140, 0);
                }
                else
                {
                    RgSprite tAddSp = RgCreator.CreateSprite(tDefCardBg.tf, "internalNGUI/Atlas/Base2/Base2", "ready_plus", _depth: tDefCardBg.Depth + 1, _align: UIWidget.Pivot.Center);
                    // Open slots open the girl picker on click.
                    tDefCardBg.GetEventLis(false, false, true).onClick += (go) => { OpenGirls(); };
                }

                if (i == 0)
                {
                    if (HasUE)
                    {
                        // The saved-girl restore runs when the leader's tween finishes. The final
                        // true makes NGUI remove the callback after it fires once. The restore
                        // only runs when guide field 2 is above 26.
                        TweenPosition tTweenPos = teamCont.SetTweenTowardPos(-255, 0, 0.5f, UITweener.Style.Once, UITweener.Method.EaseOut);
                        EventDelegate.Add(tTweenPos.onFinished, () =>
                        {
                            if (UtilG.ConvertToInt32(Dt.inst.mguide.Split(',')[2]) > 26)
                            {
                                if (!string.IsNullOrEmpty(Dt.inst.dChoose.g))
                                {
                                    // dChoose.g is a comma list of girl IDs. Each ID is matched
                                    // against mGirls by mBattleData.mdata.ID, the first match is
                                    // put up, and IDs with no match are skipped. PutUp is called
                                    // in the list's order.
                                    string[] tGirlsIDStrs = Dt.inst.dChoose.g.Split(',');
                                    for (int ii = 0; ii < tGirlsIDStrs.Length; ii++)
                                    {
                                        for (int jj = 0; jj < mGirls.Count; jj++)
                                        {
                                            if (mGirls[jj].mBattleData.mdata.ID == UtilG.ConvertToInt32(tGirlsIDStrs[ii]))
                                            {
                                                PutUp(mGirls[jj], true);
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        },true);
                    }
                    else
                    {
                        // Without the tween, the leader is placed directly and the restore happens
                        // below, after mSelectedGirls exists.
                        teamCont.SetPos(new Vector3(-255, 0, 0), false);
                    }

                }
                else
                {
                    if (HasUE)
                    {
                        teamCont.SetTweenTowardPos(-250 + i * 160, 0, 0.5f, UITweener.Style.Once, UITweener.Method.EaseOut);
                    }
                    else
                    {
                        teamCont.SetPos(new Vector3(-250 + i * 160, 0, 0), false);
                    }
                }
                
            }
            // The array length and the loop bound are both set from dChoose.b at the top of the
            // method. Every entry starts as an empty placeholder, with null data and true for the
            // third argument, before any PutUp call.
            mSelectedGirls = new MagicGirlForBattle[Dt.inst.dChoose.b];
            for (int i = 0; i < CAN_UPGIRL_NUM; i++)
            {
                mSelectedGirls[i] = new MagicGirlForBattle(i, this, true, null, false, true);
            }
            if (!HasUE)
            {
                // This is the same guide check and ID matching as in the tween callback, run at
                // once because there is no tween to wait for.
                if (UtilG.ConvertToInt32(Dt.inst.mguide.Split(',')[2]) > 26)
                {
                    if (!string.IsNullOrEmpty(Dt.inst.dChoose.g))
                    {
                        string[] tGirlsIDStrs = Dt.inst.dChoose.g.Split(',');
                        for (int ii = 0; ii < tGirlsIDStrs.Length; ii++)
                        {
                            for (int jj = 0; jj < mGirls.Count; jj++)
                            {
                                if (mGirls[jj].mBattleData.mdata.ID == UtilG.ConvertToInt32(tGirlsIDStrs[ii]))
                                {
                                    PutUp(mGirls[jj], false);
                                    break;
                                }
                            }
                        }
                    }
                }

                // This return skips the item picker, supply slots, bread counter, picker closing,
                // saved items, lesson steps and sort setup.
                if (mShowMonster != null)
                {
                    return;
                }
            }
            #endregion

            #region ======== 选择道具 ========
            // The item picker's content container is rebuilt, then its background, which is sized
            // 555×350.
            mItemsCont = UtilG.Destory(mItemsCont); ;
            mItemsCont = RgCreator.CreateContainer(mTeamCont, "mItemsCont", -70f, 90f, mMapsMask.Depth + 5, 0f);

            mItemsBg = RgCreator.CreateTexture(mTeamCont, "externalNGUI/Textures/battlebot_small", "battlebot_small", -70, 90, mMapsMask.Depth + 15, UIWidget.Pivot.Center, false);
            mItemsBg.SetWH(555f, 350f);

            RgSprite tCloseItems = RgCreator.CreateSprite(mItemsBg.tf, "internalNGUI/Atlas/Base/Base", "redBtn_bg", 0f, -125f, mGirlsBg.Depth + 1, UIWidget.Pivot.Center);
            tCloseItems.GetEventLis(true, false, true).onClick += (go) => { CloseItems(); };

            RgLabel tCloseItemsTexter = RgCreator.CreateText(tCloseItems.tf, "关闭", 0f, 0f, tCloseItems.Depth + 1, 30, UIWidget.Pivot.Center);
            tCloseItemsTexter.SetOutline(0xAC4451FF, 2, 2);
            tCloseItemsTexter.SpacingX = 15;

            //假背景
            RgSprite tItemsFakeBg = RgCreator.CreateSprite(mItemsBg.tf, "internalNGUI/Atlas/Base2/Base2", "ready_outbot", 0, 30, mItemsBg.Depth + 1, UIWidget.Pivot.Center);
            tItemsFakeBg.SetWH(500f, 250f);

            //**** 创建可拖动区域 ****
            mItemsMask = UtilUI.CreateMask(mItemsCont, new Vector3(0, 30), new Vector4(0, 0, 490, 235), mMapsMask.Depth + 5, UIDrawCall.Clipping.SoftClip);
            mItemsScroll = mItemsMask.parent.SetDragScrollView(UIScrollView.Movement.Vertical, UIWidget.Pivot.Top, 5);


            tItemsFakeBg.SetDrag(mItemsScroll);
            // Entries with id 3002 are left out, since bread has its own counter. Dictionary.Add
            // throws on a duplicate key, so each id must appear once in ts. index only grows for
            // items that are added, so positions stay contiguous.
            mItems = new Dictionary<int, ItemForBattle>();
            mItems.Clear();
            int index = 0;
            for (int i = 0; i < Dt.inst.dChoose.ts.Count; i++)
            {
                if (Dt.inst.dChoose.ts[i].i == 3002)
                {
                    continue;
                }
                mItems.Add(Dt.inst.dChoose.ts[i].i, new ItemForBattle(index, this, false, Dt.inst.dChoose.ts[i].i, Dt.inst.dChoose.ts[i].n, false));
                index++;
            }
            #endregion

            #region ======== 离开副本选择道具 ========
            mSelectedItemsCont = UtilG.Destory(mSelectedItemsCont);
            mSelectedItemsCont = RgCreator.CreateContainer(mTeamCont, "mSelectedItemsCont", 450, 50, tTeamBg.Depth +5, 0f);

            // mSelectItems is recreated empty. Its Count gives the index of each saved item
            // re-added below.
            mSelectItems = new Dictionary<int, ItemForBattle>();
            mSelectItems.Clear();

            RgSprite tItemBg = RgCreator.CreateSprite(tTeamBg.tf, "internalNGUI/Atlas/Base3/Base3", "maze_itembot",450f, 95f, tTeamBg.Depth +1 , UIWidget.Pivot.Center);
            tItemBg.SetStyle(UIBasicSprite.Type.Sliced);
            tItemBg.SetWH(220f, 270f);

            RgLabel tSupplyTitle = RgCreator.CreateText(tItemBg.tf, "补给品", 0f, 117f, tItemBg.Depth + 1, 25, UIWidget.Pivot.Center);
            tSupplyTitle.SetOutline(0x077FB4FF, 1, 1);
            //道具栏
            for (int i = 0; i < 6; i++)
            {
                // The six supply slots form a 3×2 grid: x = -65 + 65*(i%3) gives -65, 0 or 65, and
                // y = 65 - 65*(i/3) gives 65 or 0. The plus icons go into mItemPluses in slot
                // order, and every slot opens the item picker.
                RgSprite tItemCont = RgCreator.CreateSprite(tItemBg.tf, "internalNGUI/Atlas/Base3/Base3", "maze_item",-65 + 65 * (i % 3), (65 - 65 * (i / 3)) , tItemBg.Depth + 1, UIWidget.Pivot.Center);
                RgSprite tAdd = RgCreator.CreateSprite(tItemCont.tf, "internalNGUI/Atlas/Base2/Base2", "ready_plus", _depth: tItemCont.Depth + 1, _align: UIWidget.Pivot.Center);
                mItemPluses.Add(tAdd);
                tAdd.SetScale(0.5f);
                tItemCont.GetEventLis(true, false, true).onClick += (go) => { OpenItems(); };
            }
            
            RgLabel tBreadTileTexter = RgCreator.CreateText(tItemBg.tf, "面包", 0, -45f, tItemBg.Depth+1,20, UIWidget.Pivot.Center);
            tBreadTileTexter.SetColor(0x077FB4FF);
            RgSprite tBreadBg = RgCreator.CreateSprite(tItemBg.tf, "internalNGUI/Atlas/Base3/Base3", "maze_item",0, -90, tItemBg.Depth + 1, UIWidget.Pivot.Center);
            // The bread label starts at mBreadNum, which the parse at the top of the method filled
            // in.
            tBreadNum = RgCreator.CreateText(tBreadBg.tf, mBreadNum.ToString(), 20, -20, tBreadBg.Depth + 2, 18, UIWidget.Pivot.Right);
            tBreadNum.SetColor(0x555555FF);
            tBreadNum.SetOutline(Color.white, 1, 1);
            RgSprite tBreadItem = RgCreator.CreateSprite(tBreadBg.tf, "externalNGUI/Atlas/Item/Item", "bread", _depth: tBreadBg.Depth + 1, _align: UIWidget.Pivot.Center);
            tBreadItem.SetScale(0.7f);


            //加减按钮
            RgSprite tBreadPlus = RgCreator.CreateSprite(tItemBg.tf, "internalNGUI/Atlas/Base/Base", "num_add", 65, -90, tItemBg.Depth + 1, UIWidget.Pivot.Center);
            // Plus and minus share GetUpLotBread on press and pass +1 or -1 as the listener
            // parameter.
            UIEventListener plusListener = tBreadPlus.GetEventLis(true, false, true);
            plusListener.parameter = 1;
            plusListener.onPress += GetUpLotBread;
            RgSprite tBreadSub = RgCreator.CreateSprite(tItemBg.tf, "internalNGUI/Atlas/Base/Base", "num_dec", -65, -90, tItemBg.Depth + 1, UIWidget.Pivot.Center);
            UIEventListener subListener = tBreadSub.GetEventLis(true, false, true);
            subListener.parameter = -1;
            subListener.onPress += GetUpLotBread;
            #endregion

            // Both pickers are built visible and then closed, so the screen opens showing only the
            // team setup.
            CloseGirls();
            CloseItems();
            // Saved pairs other than 3002 are re-added as selected items, each with index
            // mSelectItems.Count at the time of the call. items is null when the parse condition
            // at the top failed, and then nothing is restored.
            if (items != null)
            {
                for (int i = 0; i < items.Length; i++)
                {
                    int tIdx = UtilG.ConvertToInt32(items[i].Split(',')[0]);
                    int tNum = UtilG.ConvertToInt32(items[i].Split(',')[1]);
                    if (tIdx != 3002)
                    {
                        StartPutItemUp(new ItemForBattle(mSelectItems.Count, this, true, tIdx, tNum, true), tNum);
                    }
                }
            }
            RefreshHadItemNum();

            //不展示的人物展示出来
            TaskManager.inst.RunSimpleTask(waitQueue(), 0U);
            SetSceneCam(false);
            // The lesson tries step (2,20) first and falls back to (2,25) only when that call
            // returns false.
            if(!LessonMgr.inst.LessonContinue(2, 20))
            {
                LessonMgr.inst.LessonContinue(2, 25);
            }

            // 初始化排序类型
            mBattleHeadType = BattleHeadTpye.ATK;
            AddHeadItem(mBattleHeadType);

        }
        #endregion

    }

}
