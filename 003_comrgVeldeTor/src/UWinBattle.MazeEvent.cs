/*
 * Builds the maze battle-event popup and carries a click on it through to the battle setup.
 * ShowMazeEvent locks maze input and draws the event card from either the current maze grid or the
 * visited friend's building. It wires a close button and an enter button; the enter handler checks
 * for selected girls, bread and the needed key before calling Ready2Battle or opening the BlendKey
 * dialog. Ready2Battle spends the key through RemoveKey, replaces mWinCont with a fresh battle
 * container and sets up the monster, talk group and cameras. The popups share mWinCont, mEventCont
 * and the MazeMgr singleton's input and readiness flags, which the close paths reset.
 */
using System.Collections.Generic;
using UnityEngine;
using obdelin;
using System;

namespace com.rg.VeldeTor
{
    public partial class UWinBattle : UWin
    {
        #region 战斗方法
        /// <summary>
        /// 战斗方法
        /// </summary>
        public void ShowMazeEvent(int battleID)
        {
            // The entrust config only drives the star row here; the card's name and description
            // come from the grid or the building.
            CONFIG_ENTRUST e = GetEntrustDataByID(battleID);

            // An existing mWinCont is kept, so the popup is built under the window's current
            // container.
            if (mWinCont == null)
            {
                mWinCont = RgCreator.CreateContainer(this, "mWinCont");
            }
            // Maze input stays blocked until a close handler calls CanInput or the battle takes
            // over.
            MazeMgr.inst.CantInput();
            // The grid the player is on; its mData supplies the name, icon, lock and after-battle
            // event.
            MazeGrid g = MazeMgr.inst.mNowEventGrid;

            mEventCont = RgCreator.CreateContainer(mWinCont, "mEventCont", 0, 0, 1);
            UtilUI.CreateCoverLayer(mEventCont, 0x000000FFu, 0.01f);
            mEventCont.SetPanel().depth = 10; //为了关卡的阴影不会把tip图盖上

            RgTexture tMainBg = RgCreator.CreateTexture(mEventCont, "externalNGUI/Textures/tc2", "tc2", 0, 0, 1);
            UtilUI.WinScaleEffect2(null, tMainBg);

            RgContainer ShowCont = RgCreator.CreateContainer(tMainBg.tf, "tShowCont", -13, 0, tMainBg.Depth + 1);

            RgTexture tMainContBg = RgCreator.CreateTexture(ShowCont.tf, "externalNGUI/Textures/tc1", "tc1", 0, 50, tMainBg.Depth + 1);
            RgSprite tBot = RgCreator.CreateSprite(tMainContBg.tf, "internalNGUI/Atlas/Base5/Base5", "g5_11", 0, -33, tMainContBg.Depth + 1);
            tBot.SetWHScale(0.8f);
            // The second ribbon reuses the same sprite, mirrored by a 180-degree Y rotation and
            // drawn one depth above the title.
            RgSprite tRibbon1 = RgCreator.CreateSprite(tBot.tf, "internalNGUI/Atlas/Base5/Base5", "g5_12", -108, 50, tBot.Depth + 1);
            RgSprite tRibbon2 = RgCreator.CreateSprite(tBot.tf, "internalNGUI/Atlas/Base5/Base5", "g5_12", 90, 8, tBot.Depth + 3);
            tRibbon2.RY = 180;

            string name = string.Empty;
            string desc = string.Empty;
            // In a friend's home the card describes the friend's building instead of the maze
            // grid, and its texts go through MultiLanguage.
            if (!MazeMgr.inst.mIsFriend)
            {
                name = g.mData.name;
                desc = g.mData.desc;
                RgSprite tTitle = RgCreator.CreateSprite(tBot.tf, "externalNGUI/Atlas/MazeBuild/MazeBuild", g.mData.icon, 0, 52, tBot.Depth + 2);
                tTitle.SetScale(1.2f);
            }
            else
            {
                Build build = mRt.uWinFriendHome.mBuild;
                name = MultiLanguage.inst.Format(build.mData.name);
                desc = MultiLanguage.inst.Format(build.mData.desc);
                RgTexture tBuildIcon;
                // buildskin holds one skin name per level separated by ';', picked by mLevel - 1;
                // for example "a;b;c" at level 2 gives "b", used as both path suffix and texture
                // name. Without a skin the texture is build_ followed by the building id.
                if (!string.IsNullOrEmpty(build.mData.buildskin)) // 建筑皮肤
                    tBuildIcon = RgCreator.CreateTexture(tBot.tf, "externalNGUI/Textures/Build/" + build.mData.buildskin.Split(';')[build.mLevel - 1], build.mData.buildskin.Split(';')[build.mLevel - 1], 0, 40, tBot.Depth + 2);
                else
                    tBuildIcon = RgCreator.CreateTexture(tBot.tf, "externalNGUI/Textures/Build/build_" + build.mId, "build_" + build.mId, 0, 40, tBot.Depth + 2);
                tBuildIcon.SetScale(UtilG.ConvertToFloat(mRt.uWinFriendHome.mBuild.mData.iconsize));
            }

            // difficulty is a number stored as text; an empty value hides the whole star row.
            if (!string.IsNullOrEmpty(e.difficulty))                        // 星级
            {
                RgContainer tStarCont = RgCreator.CreateContainer(ShowCont, "tHardCont", -110, 150, tMainBg.Depth + 1);
                RgSprite tHard = RgCreator.CreateSprite(tStarCont, "internalNGUI/Atlas/Base5/Base5", "g5_7", -20, 12, 1);

                // Stars step 28 units right from x = -70, so a difficulty of 3 places them at -70,
                // -42 and -14.
                for (int i = 0; i < UtilG.ConvertToInt32(e.difficulty); i++)
                {
                    RgSprite tStar = RgCreator.CreateSprite(tStarCont, "internalNGUI/Atlas/Base2/Base2", "battle2_stars", -70 + i * 28, 10, 2);
                    tStar.SetScale(0.7f);
                }
            }

            RgLabel tTitleName = RgCreator.CreateText(ShowCont, name, 0, 205, tMainBg.Depth + 1, 40, UIWidget.Pivot.Center, true);
            tTitleName.SetColor(Color.white);
            tTitleName.SetOutline(0x358CB9FFu, 2, 2);
            tTitleName.SpacingX = 5;

            RgSprite tDescBg = RgCreator.CreateSprite(tMainContBg.tf, "internalNGUI/Atlas/Base/Base", "atk_bot", 0, -160, tMainContBg.Depth + 1);
            tDescBg.SetStyle(UIBasicSprite.Type.Sliced);
            tDescBg.SetWH(440, 80);

            RgLabel tTitleDes = RgCreator.CreateText(tDescBg.tf, desc, -205, 0, tDescBg.Depth + 1, 24, UIWidget.Pivot.Left);
            tTitleDes.SetMaxWidth(410);
            tTitleDes.SpacingY = 5;

            tTitleDes.SetColor(0x2AAACFFFu);
            tTitleDes.SetOutline(Color.white, 1, 1);

            bool bShowKey = false;
            RgSprite tKeyCloese  = null;
            RgSprite tEnter  = null;
            // A locked value other than "0" is the item id of the key the event needs.
            if (g != null && g.mData != null && g.mData.locked != "0")
            {
                bShowKey = true;
            }

            tKeyCloese = RgCreator.CreateSprite(tMainBg.tf, "internalNGUI/Atlas/Base4/Base4", "maintip_close", 225, 238, tMainBg.Depth + 1);

            tEnter = RgCreator.CreateSprite(ShowCont, "internalNGUI/Atlas/Base/Base", "btn_04", 0, -205, tMainBg.Depth + 1);
            tEnter.SetStyle(UIBasicSprite.Type.Sliced);
            tEnter.SetWH(180, 77);

            if (tKeyCloese != null)
            {
                // Closing clears the ready and get-over flags and re-enables input so the maze can
                // move again; in a friend's home the building's event sign is also turned off.
                tKeyCloese.GetEventLis(true, false, true).onClick += (_go) =>
                {
                    MazeMgr.inst.SetClickBtn(true);
                    if (MazeMgr.inst.mIsFriend)
                    {
                        UMain.mr.uWinFriendHome.BuildEventSign(false);
                    }
                    MazeMgr.inst.CanInput();
                    MazeMgr.inst.mIsReady2Battle = false;
                    MazeMgr.inst.mIsGetOver = false;
                    mEventCont = UtilG.Destory(mEventCont);
                };
            }

            if (tEnter != null)
            {
                RgLabel tOk = RgCreator.CreateText(tEnter.tf, "进入", 0, 0, tEnter.Depth + 1, 35);
                tOk.SpacingX = 5;
                tOk.SetOutline(0xAC4451FFu, 2, 2);

                // bHasKey stays true when no key is needed, so an unlocked grid goes straight to
                // battle.
                bool bHasKey = true;
                string key = string.Empty;
                if (g != null && g.mData != null)
                {
                    // Bag keys are item ids with an "i" suffix; locked "1002" gives "1002i" and an
                    // unlocked grid gives "0i".
                    key = g.mData.locked + "i";
                }

                // 钥匙
                if (bShowKey) // 解锁用钥匙
                {
                    RgSprite tKeyCost = RgCreator.CreateSprite(tEnter.tf, "externalNGUI/Atlas/Item/Item", g.mData.locked, 65, 0, tEnter.Depth + 1);
                    tKeyCost.SetScale(0.5f);

                    // Only presence in mBagItems is checked, not the count.
                    if (!mBagItems.ContainsKey(key))
                    {
                        bHasKey = false;
                    }
                }

                tEnter.GetEventLis(true, false, true).onClick += (_go) =>
                {
                    // The girl check applies only when uHomeInfo exists and is in the ask-friend
                    // state; with no girl selected the click ends after the prompt.
                    if (mRt.uHomeInfo != null)
                        if (mRt.uHomeInfo.IsAskFriend)
                            if (mRt.uWinFriendHome.mSelectGirlList.Count == 0)
                            {
                                UWinTool.ShowTextPrompt(mRt, "学园长, 当前您没有魔女去参加战斗哦");
                                return;
                            }

                    // Running out of bread blocks maze battles but not friend battles. Built
                    // buildings are scanned for id 300004; if one exists its key is stored in
                    // mResBid and the dialog offers BackHomeFromMazeToBread, otherwise BackHome.
                    // Either way the click ends here.
                    if (MazeMgr.inst.mBreadNum <= 0 && !MazeMgr.inst.mIsFriend)
                    {
                        bool isHaveBread = false;
                        if (UMain.mr.newBoard != null)
                            foreach (KeyValuePair<int, Build> a in UMain.mr.newBoard.mDicHadBuild)
                                if (a.Value.mData.id == 300004)
                                {
                                    isHaveBread = true;
                                    mResBid = a.Key;
                                    break;
                                }

                        if (!isHaveBread)
                            UWinTool.ConfirmWinNew(mRt, "面包不足", "您携带的面包不足, 无法进入战斗事件。(面包可以通过‘西餐店’进行生产)", BackHome, false, "返回学园", string.Empty, string.Empty, "取消", 0, string.Empty);
                        else
                            UWinTool.ConfirmWinNew(mRt, "面包不足", "您携带的面包不足, 无法进入战斗事件。(面包可以通过‘西餐店’进行生产)", BackHomeFromMazeToBread, false, "前往生产", string.Empty, string.Empty, "取消", 0, string.Empty);

                        return;
                    }

                    // The click is recorded only once every check above has passed.
                    MazeMgr.inst.SetClickBtn(true);
                    if (!MazeMgr.inst.mIsFriend)
                    {
                        if (bHasKey)
                        {
                            // After the battle is prepared, the grid's event is replaced by the
                            // event id parsed from its afterwar field.
                            Ready2Battle(battleID, 0, key);
                            MazeMgr.inst.mMazeGridDic[MazeMgr.inst.mNowEventGrid.mCoordinate].SetEvent
                                (UtilG.ConvertToInt32(MazeMgr.inst.mMazeGridDic[MazeMgr.inst.mNowEventGrid.mCoordinate].mData.afterwar));
                        }
                        else if (g.mData.locked != "0") // 混合钥匙
                        {
                            int blendKey = int.Parse(g.mData.locked);
                            BlendKey(blendKey);
                        }
                    }
                    else
                    {
                        // Friend battles spend no key and draw the battle background at depth
                        // 8010.
                        Ready2Battle(battleID, 8010, "0i");
                    }
                };
            }
        }
        #endregion

        #region 窗口操作方法
        /// <summary>
        /// 返回房间
        /// </summary>
        void BackHome()
        {
            // Acts only while a maze is running; CloseMaze receives 0 here, 4 in the bread variant
            // and 1 from the blend-key dialog.
            if (MazeMgr.inst.mIsMazeStart)
                MazeMgr.inst.CloseMaze(0);
        }
        /// <summary>
        /// 返回学园生产面包
        /// </summary>
        void BackHomeFromMazeToBread()
        {
            if (MazeMgr.inst.mIsMazeStart)
                MazeMgr.inst.CloseMaze(4);
        }

        void BackHomeWhenMakeTeam()
        {
            // Closes the team screen and then this window, passing a new GameObject to CloseWin.
            CloseMakeTeam();
            CloseWin(new GameObject());
        }

        void BackHomeGoBread()
        {
            CloseMakeTeam();
            CloseWin(new GameObject());
            // mResBid is the building key found by the bread scan in the enter handler, so the
            // request names that bread building.
            RgNetwork.SendHttp(UMain.mr, "bdata", "&a=" + mResBid);
        }
        #endregion

        #region 钥匙方法
        /// <summary>
        /// 混合钥匙
        /// </summary>
        public void BlendKey(int key)
        {
            // The event popup is removed first so only the blend dialog stays over the maze.
            if (mEventCont != null)
            {
                mEventCont = UtilG.Destory(mEventCont);
            }

            RgContainer tBlendKeyCont = RgCreator.CreateContainer(mWinCont, "tBlendKeyCont", 0, 0, 0);
            // Panel depth 11 puts this dialog above the event popup's depth 10.
            tBlendKeyCont.SetPanel().depth = 11;
            UtilUI.CreateCoverLayer(tBlendKeyCont, 0x000000FFu, 0.5f);

            RgTexture tBack = RgCreator.CreateTexture(tBlendKeyCont, "externalNGUI/Textures/battlebot_small", "battlebot_small", 0, 0, 0);
            RgSprite tKeyBg = RgCreator.CreateSprite(tBack.tf, "internalNGUI/Atlas/Base4/Base4", "blendkey_01", 0, 15, tBack.Depth + 1, UIWidget.Pivot.Center);
            RgSprite tMaoBg = RgCreator.CreateSprite(tBack.tf, "internalNGUI/Atlas/Base2/Base2", "beibao_05", 320, 170, tBack.Depth + 1, UIWidget.Pivot.Center);
            // The corner sprite acts as a close button and resets the same MazeMgr input and flags
            // as the event popup's close.
            tMaoBg.GetEventLis(true, false, true).onClick += (a) =>
            {
                tBlendKeyCont = UtilG.Destory(tBlendKeyCont);
                MazeMgr.inst.CanInput();
                MazeMgr.inst.mIsReady2Battle = false;
                MazeMgr.inst.mIsGetOver = false;
            };

            RgLabel tMainTitle = RgCreator.CreateText(tBack.tf, "缺少钥匙", 0, 125, tBack.Depth + 1, 35);
            tMainTitle.SetOutline(0x2097B7FFu, 1, 1);

            RgSprite tKeyImageBg = RgCreator.CreateSprite(tKeyBg.tf, "internalNGUI/Atlas/Base2/Base2", "make_starbot1", 0, 25, tKeyBg.Depth + 1);
            // The icon sprite name is the key's item id, the same id passed to TableMgr for the
            // item name.
            RgSprite tKeyImage = RgCreator.CreateSprite(tKeyImageBg.tf, "externalNGUI/Atlas/Item/Item", key.ToString(), 0, 0, tKeyImageBg.Depth + 1);

            CONFIG_ITEM item = TableMgr.inst.GetItemData(key);
            RgLabel tKeyName = RgCreator.CreateText(tKeyImageBg.tf, MultiLanguage.inst.Format(item.name), 0, -66, tKeyImageBg.Depth + 1, 20, UIWidget.Pivot.Center);
            tKeyName.SetColor(0x2C5F7EFFu);

            RgLabel tTip = RgCreator.CreateText(tKeyBg.tf, "是否返回学园合成钥匙？", 0, -68, tKeyBg.Depth + 1, 20);
            tTip.SetOutline(0x6D3100FFu, 1, 1);

            RgSprite bgbg = RgCreator.CreateSprite(tBack.tf, "internalNGUI/Atlas/Base3/Base3", "maze_btnb", 0, -115, tBack.Depth + 1, UIWidget.Pivot.Center);
            bgbg.SetStyle(UIBasicSprite.Type.Sliced);
            bgbg.SetWH(170, 67);
            RgLabel tGo = RgCreator.CreateText(bgbg.tf, "返回合成", 0, 0, bgbg.Depth + 1, 30, UIWidget.Pivot.Center);
            tGo.SetOutline(0xAC4451FFu, 2, 2);

            bgbg.GetEventLis(true, false, true).onClick += (a) =>
            {
                // Closing the maze with code 1 sends the player back to blend the key.
                MazeMgr.inst.CloseMaze(1);
            };
        }

        /// <summary>
        /// 安雷
        /// </summary>
        /// <param name="battleID"></param>
        public void StartAnLei(int battleID)
        {
            // Marks the battle as AnLei before preparing it; no event popup is shown and the
            // default key "0i" is passed on.
            SetBattleIsAnLei(true);

            if (mWinCont == null)
            {
                mWinCont = RgCreator.CreateContainer(this, "mWinCont");
            }

            Ready2Battle(battleID, 0);
        }


        /// <summary>
        /// 扣除钥匙
        /// </summary>
        public void RemoveKey(string needKey)
        {
            // Keys not in the bag are ignored.
            if (mBagItems != null && mBagItems.ContainsKey(needKey))
            {
                // For example "1002i" with a count of 1 drops to 0, mBagKeyList[1] shows "0" and
                // the entry is removed; only these three ids have a counter label.
                mBagItems[needKey].mNum--;

                if (needKey == "1001i")
                { mBagKeyList[0].Text = mBagItems[needKey].mNum.ToString(); }
                else if (needKey == "1002i")
                { mBagKeyList[1].Text = mBagItems[needKey].mNum.ToString(); }
                else if (needKey == "1003i")
                { mBagKeyList[2].Text = mBagItems[needKey].mNum.ToString(); }

                if (mBagItems[needKey].mNum <= 0)
                {
                    mBagItems.Remove(needKey);
                }
            }
        }
        #endregion

        #region 战斗

        /// <summary>
        /// 战斗
        /// </summary>
        public void Ready2Battle(int battleId, int baseDepth, string needKey = "0i")
        {
            // The key is spent before the old container is destroyed.
            RemoveKey(needKey);
            // mWinCont, under which the event popup was built, is replaced by a new container
            // named mAttackNewCont.
            mWinCont = UtilG.Destory(mWinCont);
            mWinCont = RgCreator.CreateContainer(this, "mAttackNewCont");

            string tPic = string.Empty;
            // The activity field's picture overrides the normal field's when both are set; with
            // neither, tPic stays empty.
            if(mFieldData != null)
                tPic = mFieldData.picb;
            if (mActFieldData != null)
                tPic = mActFieldData.picb;  //活动战场使用图片

            tSceneeBg = RgCreator.CreateTexture(mWinCont, "externalNGUI/Textures/" + tPic, tPic, 0, 0, baseDepth);
            UtilUI.CreateCoverLayer(mWinCont, 0x000000FFu, 0.5f);

            mNowE = GetEntrustDataByID(battleId);

            mSendMonster = new FightMonster(UtilG.ConvertToInt32(mNowE.monster), mNowE);

            mHasSkip = true;
            // The talk group is told not to return maze input when it ends.
            TalkGroup tTalkGroup = TalkMgr.inst.AddTalkGroups(UtilG.ConvertToInt32(mNowE.talk));
            tTalkGroup.mShouldReturnMazeInput = false;

            // The scene camera is switched off only outside a friend's home; the maze camera is
            // switched off in both cases.
            if (!MazeMgr.inst.mIsFriend)
            {
                SetSceneCam(false);
            }

            SetMazeCam(false);
        }
        #endregion
    }
}
