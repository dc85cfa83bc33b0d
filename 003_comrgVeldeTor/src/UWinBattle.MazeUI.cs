/*
 * Builds and refreshes the maze screen of the battle window: the level and exploration panel, exit
 * and bag buttons, the animated lead-actor portrait, a scrolling event log, and the bread and key
 * counters. The screen is built by ShowMazeUI and later updated in place through the labels it
 * stores in fields. RefreshMazeMsg, KeyNumInfo and AddMazeLog therefore expect ShowMazeUI to have
 * run first. InitBag rebuilds the mBagItems dictionary from the selected items and the bread
 * count, and the bag popup, key counters and GetInArea's request all read from those selections.
 * Separate helpers play the treasure-box open and shake animations, mark a first-clear gift as
 * claimed, and send the enter-area request.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using protobuf = global::ProtoBuf;
using UnityEngine;

namespace com.rg.VeldeTor
{
    public partial class UWinBattle : UWin
    {
        //开宝箱相关方法
        private void OpenBox()
        {
            //开宝箱效果

            this.mOpenBoxEffect = EffectMgr.inst.AddEffect(new Vector3(0, 0, 1f), EffectType.SceneEffect, "chou_daoju_openbox", 0);
            // The effect is created at (0,0,1) as a scene effect, and 1f is passed to RemoveEffect
            // so it does not stay in the scene.
            this.mOpenBoxEffect.RemoveEffect(1f);
            //宝箱背景框
            RgSprite sGiftBg = RgCreator.CreateSprite(this.mBox.tf, "internalNGUI/Atlas/Base2/Base2", "choose_card06", -20f, 40f, this.mBox.Depth + 1);

            //宝箱里的奖励图片
            RgSprite btnGift = RgCreator.CreateSprite(sGiftBg.tf, "externalNGUI/Atlas/Item/Item" + this.mMapData.mItemData.iconteam, this.mMapData.mItemData.icon, 0f, 0, sGiftBg.Depth + 1, UIWidget.Pivot.Center);
            // The reward icon is a child of the frame, so the frame's scale animation below also
            // scales the icon.
            btnGift.SetScale(0.9f);
            // The frame starts shrunk to 0.1 and SetTweenScale animates it for 0.5 seconds with
            // EaseOut.
            sGiftBg.SetScale(0.1f);
            sGiftBg.SetTweenScale(10f, 0.5f, global::UITweener.Style.Once, global::UITweener.Method.EaseOut);
            // Six star slots sit 20 units apart from x = -50, at -50, -30, -10, 10, 30 and 50, so
            // the row is centred on the frame.
            for (int i = 0; i < 6; i++)
            {
                RgSprite sGiftBg2 = RgCreator.CreateSprite(sGiftBg.tf, "internalNGUI/Atlas/Base2/Base2", "choose_card09", -50f + i * 20, -50f, sGiftBg.Depth + 2);
                RgSprite sGiftBg3 = RgCreator.CreateSprite(sGiftBg2.tf, "internalNGUI/Atlas/Base2/Base2", "choose_card07", 0f, 0f, sGiftBg2.Depth + 1);
                // Each slot's filled star starts hidden and is shown only when its index is below
                // the item's star count. For example, a star value of "3" lights slots 0 to 2.
                sGiftBg3.active = false;
                // The star string is parsed on every pass, and a non-numeric value throws
                // FormatException before any star is lit.
                if (i < int.Parse(this.mMapData.mItemData.star))
                {
                    sGiftBg3.active = true;
                }
            }

            //宝箱里的奖励名称
            RgLabel labelGiftName = RgCreator.CreateText(sGiftBg.tf, MultiLanguage.inst.Format(this.mMapData.mItemData.name, null), 0f, 90f, sGiftBg.Depth + 1, 24);
            labelGiftName.SetOutline(7981823u, 2f, 2f);
        }
        /// <summary>
        /// Coroutine that rocks the sprite count times. Each rock rotates to +dir.z and then back
        /// to -dir.z, each turn lasting time seconds. It then swaps the box art, runs the callback,
        /// waits two seconds and destroys the gift container.
        /// </summary>
        private IEnumerator BoxRock(RgSprite sprite, Vector3 dir, int count = 2, float time = 0.05f, MDele.MCallback _dele = null)
        {
            // Set by the second tween's finish handler, this flag is the only link between the
            // tween callbacks and the coroutine loop.
            bool isFinish = false;
            while (count > 0)
            {
                RgTweenRotation tween = sprite.SetTweenRot(0f, 0f, dir.z, time, UITweener.Style.Once);
                // Both handlers are added as one-shot, so each one fires once and is removed. The
                // return swing is chained to the end of the outward swing.
                EventDelegate.Add(tween.onFinished, delegate
                    {
                        RgTweenRotation tween2 = sprite.SetTweenRot(0f, 0f, -dir.z, time, UITweener.Style.Once);
                        EventDelegate.Add(tween2.onFinished, delegate
                            {
                                isFinish = true;
                            }, true);
                    }, true);
                // The coroutine polls once per frame until the return tween reports completion.
                // Only then does the next rock start, so rocks never overlap.
                while (!isFinish)
                {
                    yield return null;
                }
                // The flag is reset before the next rock; otherwise the next wait would end
                // immediately.
                isFinish = false;
                count--;
                yield return null;
            }
            // The sprite is changed on mBox after rocking, not on the sprite argument, and mBox is
            // lifted to Y = 50.
            this.mBox.mUISprite.spriteName = "choose_card05";
            this.mBox.Y = 50f;
            if (_dele != null)
            {
                _dele();
            }
            // The two-second pause keeps the opened box visible before its container is destroyed.
            yield return new _Wait(2f);
            this.tFieldGiftCont = UtilG.Destory<RgContainer>(this.tFieldGiftCont);
        }

        #region  领取首次通关资源
        /// <summary>
        /// Marks the current map's first-clear gift as taken. When close is true, the gift popup
        /// container is destroyed first.
        /// </summary>
        public void ReFreshMapGift(bool close)
        {
            if (close)
                tFieldGiftCont = UtilG.Destory<RgContainer>(tFieldGiftCont);
            mMaps[mMapData.mid].tGetOver.mUISprite.spriteName = "ylq";
            // Unhooking ShowFieldGift makes a later click on the gift base do nothing, so the
            // claim cannot be repeated through it.
            mMaps[mMapData.mid].tGiftBot.GetEventLis(true, false, true).onClick -= ShowFieldGift;
            mMaps[mMapData.mid].tCanGet = UtilG.Destory<RgSprite>(mMaps[mMapData.mid].tCanGet);
            UMain.mr.newBoard.CantInputForUI();
        }
        #endregion

        #region 方舟内相关方法
        /// <summary>
        /// Sends the request to enter the chosen area, carrying the selected items and the magic
        /// girls. It does nothing, apart from a prompt, when no magic girl is present. isStarting
        /// blocks a second send.
        /// </summary>
        public void GetInArea(bool isFirst)
        {
            if (mNowHadMagicGirlNum < 1)//当魔女数量为0时
            {
                UWinTool.ShowTextPrompt(UMain.mr, "需要至少一个魔女");
                return;
            }

            //发送协议进入选择的方舟
            isFirstInArea = isFirst;
            // Items are encoded as "id,count;" pairs and the final semicolon is trimmed. For
            // example, item 5 with count 2 plus 3 bread gives "5,2;3002,3".
            string selectItemsStr = string.Empty;//物品
            foreach (KeyValuePair<int, ItemForBattle> item in mSelectItems)
            {
                selectItemsStr += item.Key + "," + item.Value.mBattleData.mNum + ";";
            }
            // Bread is carried as mBreadNum rather than in mSelectItems, so it is appended here
            // under id 3002.
            if (mBreadNum > 0)
            {
                selectItemsStr += "3002" + "," + mBreadNum + ";";
            }
            // The trim is skipped when nothing was added, because Substring on an empty string
            // with length -1 would throw.
            if (!string.IsNullOrEmpty(selectItemsStr))
            {
                selectItemsStr = selectItemsStr.Substring(0, selectItemsStr.Length - 1);
            }

            // Girl ids are joined as "mid,mid," and the trailing comma is cut off below.
            string selectMagicGirlsStr = string.Empty;
            for (int i = 0; i < mMagicGirlsList.Count; i++)
            {
                selectMagicGirlsStr += mMagicGirlsList[i].mid + ",";
            }
            selectMagicGirlsStr = selectMagicGirlsStr.Substring(0, selectMagicGirlsStr.Length - 1);
            if (mFieldData != null)
            {
                // The start talk id is set only when the guide step equals id*2-1. For example,
                // field 3 triggers at guide value 5.
                if (Dt.inst.fguide == (mFieldData.id * 2 - 1))
                {
                    MazeMgr.inst.mTalkID = int.Parse(mFieldData.start);
                }
            }
            // isStarting is set after the first send and is not cleared here, so repeated taps
            // send only one request.
            if (!isStarting)
            {
                // A normal battle sends key k4 with mFieldData.id. Any other battle form sends key
                // j4 with mActFieldData.id.
                if (BattleMgr.inst.mBattleForm == BattleMgr.BattleForm.Battle)
                {
                    RgNetwork.SendHttp(mRt, "action", "&key=k4" + "&a=" + mFieldData.id + "&b=" + selectItemsStr + "&d=" + selectMagicGirlsStr);
                }
                else
                {
                    RgNetwork.SendHttp(mRt, "action", "&key=j4" + "&a=" + mActFieldData.id + "&b=" + selectItemsStr + "&d=" + selectMagicGirlsStr);
                }
                isStarting = true;
            }
        }
        /// <summary>
        /// Stops the idle animations of the displayed monster, which are the eye wink and the float
        /// task, and destroys the monster sprite before the area starts.
        /// </summary>
        public void StartInArea()
        {
            if (mMonsterEyeTask != null)
            {
                TalkMgr.inst.StopWinkTask(mMonsterEyeTask);
                // The actor id is also removed from the wink registry, so TalkMgr stops tracking
                // its eyes.
                TalkMgr.inst.mWinkEyes.Remove(mMonsterActorID);
            }
            if (mMonsterFloatTask != null)
            {
                TaskManager.inst.StopTask(mMonsterFloatTask);
            }
            if (mShowMonster != null)
            {
                mShowMonster = UtilG.Destory(mShowMonster);
            }
        }
        #endregion

        /// <summary>
        /// Opens the bag popup. It rebuilds the container, blocks maze input, and lists every bag
        /// entry whose count is non-zero in a vertically dragged scroll view.
        /// </summary>
        private void AddMazeBagWin()
        {
            // When a maze is running, input is blocked and mIsGetOver is cleared before the popup
            // appears.
            if (MazeMgr.inst.mIsMazeStart)
            {
                MazeMgr.inst.CantInput();
                MazeMgr.inst.mIsGetOver = false;
            }
            // Any previous bag container is destroyed first, so opening the bag twice does not
            // stack two popups.
            tBagCont = UtilG.Destory(tBagCont);
            tBagCont = RgCreator.CreateContainer(mWinCont, "tBagCont");
            tBagCont.SetPanel().depth = 2;
            BoxCollider box = tBagCont.GetBoxCollider();
            // The 1136x640 collider covers the whole screen and catches clicks meant for the maze
            // behind the popup.
            box.size = new Vector3(1136f, 640f, 0f);
            UtilUI.CreateCoverLayer(tBagCont, 255u, 0.01f, -1);
            MazeMgr.inst.CantInput();
            RgTexture tBagBg1 = RgCreator.CreateTexture(tBagCont, "externalNGUI/Textures/tc7", "tc7", 0f, 0f, tBagCont.Depth + 1, UIWidget.Pivot.Center, false);
            RgTexture tBagBg = RgCreator.CreateTexture(tBagBg1.tf, "externalNGUI/Textures/maintip_listbot", "maintip_listbot", -10f, -30f, tBagBg1.Depth + 1, UIWidget.Pivot.Center, false);
            tBagBg.SetWH(660f, 470f);
            RgSprite tTopTitle = RgCreator.CreateSprite(tBagBg1.tf, "internalNGUI/Atlas/Base4/Base4", "maintip_top", -10f, 260f, tBagBg1.Depth + 1);
            RgSprite tBagSpriteBg = RgCreator.CreateSprite(tBagBg1.tf, "internalNGUI/Atlas/Base3/Base3", "maze_03", -265f, 230f, tBagBg1.Depth + 1);
            tBagSpriteBg.SetStyle(UIBasicSprite.Type.Sliced);
            tBagSpriteBg.SetWH(150f, 40f);
            // The header shows the current bag count against the capacity dChoose.n.
            RgLabel tBagTitle = RgCreator.CreateText(tBagSpriteBg.tf, tNowBagHadNum + "/" + Dt.inst.dChoose.n, 0f, 0f, tBagSpriteBg.Depth + 1, 25);
            RgLabel tBagLabel = RgCreator.CreateText(tTopTitle.tf, "背 包", 0f, 0f, tTopTitle.Depth + 1, 30);
            tBagLabel.SetColor(444121343u);
            RgSprite tMazeBagItemsBg = RgCreator.CreateSprite(tBagBg.tf, "internalNGUI/Atlas/Base2/Base2", "make_itembot", 0f, 0f, tBagBg.Depth + 1);
            tMazeBagItemsBg.SetStyle(UIBasicSprite.Type.Sliced);
            tMazeBagItemsBg.SetWH(636f, 440f);
            RgSprite tCloseMazeBag = RgCreator.CreateSprite(tBagBg1.tf, "internalNGUI/Atlas/Base4/Base4", "maintip_close", 330, 254, tBagBg1.Depth + 2);
            tCloseMazeBag.GetEventLis(true, false, true).onClick += delegate (GameObject a)
            {
                CloseMazeBag();
            };
            // The mask and the drag background below share the centre (-10,-30) and the size
            // 620x430, so drags anywhere in the visible list area scroll it.
            mBagItemMask = UtilUI.CreateMask(tBagCont, new Vector3(-10f, -30f, 0f), new Vector4(0f, 0f, 620f, 430f), 3);
            this.mBagShowScrollView = mBagItemMask.parent.SetDragScrollView(UIScrollView.Movement.Vertical, UIWidget.Pivot.Top, 5, true);
            RgSprite tBagDraggBg = RgCreator.CreateSprite(tBagCont, "internalNGUI/Atlas/Base/Base", "bg_white", -10f, -30f, mBagItemMask.Depth + 1);
            tBagDraggBg.SetStyle(UIBasicSprite.Type.Sliced);
            tBagDraggBg.SetWH(620f, 430f);
            // The near-invisible sprite (alpha 0.01) gets a collider so it can receive drag events
            // and pass them to mBagShowScrollView.
            tBagDraggBg.GetCollider();
            tBagDraggBg.SetAlpha(0.01f);
            tBagDraggBg.SetDrag(mBagShowScrollView);
            // backYnum counts only the entries that are shown, so empty entries leave no gaps in
            // the rows handed to ItemsForMaze.
            int backYnum = 0;
            foreach (KeyValuePair<string, FightItem> item in mBagItems)
            {
                if (item.Value.mNum == 0)
                {
                }
                else
                {
                    ItemsForMaze item1 = new ItemsForMaze(backYnum, this, item.Value, true, false, item.Key);
                    backYnum++;
                }
            }
        }

        /// <summary>
        /// Closes the bag popup and restores maze input. Input is re-enabled only when a popup
        /// actually existed, so a second call changes nothing.
        /// </summary>
        public void CloseMazeBag()
        {
            if (mWinCont != null)
            {
                if (tBagCont != null)
                {
                    tBagCont = UtilG.Destory(tBagCont);
                    MazeMgr.inst.CanInput();
                }
            }
        }

        /// <summary>
        /// Rebuilds the whole maze HUD inside a fresh mWinCont. It switches the maze camera on at
        /// the start and the scene camera off at the end.
        /// </summary>
        public void ShowMazeUI()
        {
            SetMazeCam(true);
            mWinCont = UtilG.Destory<RgContainer>(mWinCont);
            mWinCont = RgCreator.CreateContainer(this, "mMazeCont");
            RgSprite tMazeToI = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "dorm_02", -440f, 270f, 1);
            string levelNameStr = string.Empty;
            // The name comes from mFieldData when it is set and from mActFieldData otherwise,
            // matching the two forms used in GetInArea.
            if (mFieldData != null)
            {
                levelNameStr = mFieldData.name;
            }
            else
            {
                levelNameStr = mActFieldData.name;
            }
            RgLabel levelName = RgCreator.CreateText(tMazeToI.tf, "地区:" + levelNameStr, 0f, 0f, tMazeToI.Depth + 1, 25);
            levelName.SetColor(816571647u);
            levelName.SpacingX = 2;

            RgSprite tMezaLevelInfo = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base5/Base5", "fight_28", -440f, 170f, mWinCont.Depth + 1);//探索值和解锁BOSS说明框
            RgLabel tVigourTips = RgCreator.CreateText(tMezaLevelInfo.tf, "探索值:", -35f, 20f, tMezaLevelInfo.Depth + 1, 25);
            tVigourTips.SetColor(1118355967u);
            tSearchNum = RgCreator.CreateText(tMezaLevelInfo.tf, Dt.inst.dMaze.a + "%", 50f, 20f, tMezaLevelInfo.Depth + 1, 20);
            tSearchNum.SetColor(Color.black);
            tSearchNum.SpacingX = 2;
            RgLabel tResultTips = RgCreator.CreateText(tMezaLevelInfo.tf, "解锁BOSS:", -35f, -20f, tMezaLevelInfo.Depth + 1, 25);
            tResultTips.SetColor(3831897343u);
            tGotNum = RgCreator.CreateText(tMezaLevelInfo.tf, Dt.inst.dMaze.d, 60, -20, tMezaLevelInfo.Depth + 1, 20);
            tGotNum.SetColor(Color.black);
            tGotNum.SpacingX = 2;

            RgSprite tExit = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base5/Base5", "fight_31", 520f, 270f, 0);//退出
            // Exit closes the maze with 0 and then closes this window, passing a newly created
            // GameObject as the sender.
            tExit.GetEventLis(true, false, true).onClick += delegate (GameObject go)
            {
                MazeMgr.inst.CloseMaze(0);
                CloseWin(new GameObject());
            };
            // The exit button also reports presses through BtnPress, which tells MazeMgr that a
            // button was pressed.
            tExit.GetEventLis(true, false, true).onPress += BtnPress;

            RgSprite tMazeBar = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base5/Base5", "fight_30", 520f, 180f, 1);//背包
            tMazeBar.GetEventLis(true, false, true).onClick += delegate (GameObject _go)
            {
                Debug.Log("背包");
                AddMazeBagWin();
            };
            tVolume = RgCreator.CreateText(tMazeBar.tf, tNowBagHadNum + "/" + Dt.inst.dChoose.n, 0f, -50f, tMazeBar.Depth + 1, 22);
            tVolume.SetOutline(3745595647u, 1f, 1f);

            //初始化主角头像及行为
            obdelin.CONFIG_ACTER tActerData = TalkMgr.inst.GetTalkActorData(UtilG.ConvertToInt32(mMagicGirlsList[0].mcdata.acter));
            string leaderStand = tActerData.route;
            string leaderDir = tActerData.flip;
            string[] leaderFeels = tActerData.feeldesc.Split(new char[] { ',' });
            // Index 0 of the comma-separated feeldesc list is the default expression. AddMazeLog
            // later picks other indexes.
            obdelin.CONFIG_BROW leaderFeel = TalkMgr.inst.GetBrowData(UtilG.ConvertToInt32(leaderFeels[0]));
            // The atlas folder is the route with "_stand" removed. For example, route "abc_stand"
            // loads from "ActorTalk/abc/abc", and its sprite is still "abc_stand".
            string leaderStandStr = leaderStand.Replace("_stand", string.Empty);
            string routeDir = "ActorTalk/" + leaderStandStr + "/" + leaderStandStr;
            mLeaderActorCont = UtilG.Destory(mLeaderActorCont);
            mLeaderActorCont = RgCreator.CreateContainer(mWinCont, "mLeaderActorCont", 0f, 0f, 1);
            mLeaderActor = RgCreator.CreateSprite(mLeaderActorCont, "externalNGUI/Atlas/" + routeDir, leaderStand, 450f, -180f, 1);
            mActorMouth = TalkMgr.inst.GetFace(mLeaderActor, routeDir, leaderFeel.mouth, leaderFeel.flipm, leaderFeel.positionm, false);
            // A flip value of "1" mirrors the actor horizontally with an x scale of -1.
            if (leaderDir == "1")
            {
                mLeaderActor.SetScale(new Vector3(-1f, 1f, 1f));
            }
            mActorEye = TalkMgr.inst.GetFace(mLeaderActor, routeDir, leaderFeel.eye, leaderFeel.flipe, leaderFeel.positione, false);
            TalkMgr.inst.GetDecorations(mLeaderActor, routeDir, tActerData.decorations, tActerData.flipf, tActerData.position);
            mLeaderActor.SetScale(0.5f);
            // Starts the endless bobbing loop on the portrait container.
            NPCUpDown(mLeaderActorCont);

            //战斗记录log文字
            mLogText = new List<LogTextItem>();
            mMazeLogCont = UtilG.Destory<RgContainer>(mMazeLogCont);
            mMazeLogCont = RgCreator.CreateContainer(mWinCont, "mMazeLogCont", 398, -208, 0, 0);
            UIPanel tPanelBoard = mMazeLogCont.SetPanel();
            // The log panel soft-clips its content, so lines pushed above the box fade out at the
            // edge instead of spilling over.
            tPanelBoard.clipping = global::UIDrawCall.Clipping.SoftClip;
            tPanelBoard.depth = 1;
            mLogBg = RgCreator.CreateSprite(mMazeLogCont, "internalNGUI/Atlas/Base3/Base3", "fight_08", 0, 0, mLeaderActor.Depth + 1);
            // The clip rect uses the size of the log background, offset 40 units down.
            tPanelBoard.SetRect(0, -40, mLogBg.Width, mLogBg.Height);
            tPanelBoard.clipSoftness = new Vector2(4, 40);
            // Existing log history is drawn only outside friend mazes.
            if (!MazeMgr.inst.mIsFriend)
            {
                InitMazeLog();
            }
            //缩小版的面包和钥匙数
            RgSprite tMazeInfoBg = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base2/Base2", "binfo_02", -510, -260, mWinCont.Depth + 1);
            RgSprite breadInfoBg = RgCreator.CreateSprite(tMazeInfoBg.tf, "internalNGUI/Atlas/Base5/Base5", "fight_26", 0, 38, tMazeInfoBg.Depth + 1);
            tMazeBreadNum = RgCreator.CreateText(breadInfoBg.tf, MazeMgr.inst.mBreadNum + "", 0, 0, breadInfoBg.Depth + 1, 20);
            tMazeBreadNum.SetColor(1118355967u);
            RgSprite breadIconBg = RgCreator.CreateSprite(tMazeInfoBg.tf, "externalNGUI/Atlas/Item/Item", "bread", 0, -5, tMazeInfoBg.Depth + 1);
            breadIconBg.SetScale(0.8f);
            // The key labels are collected fresh on every rebuild, because KeyNumInfo writes to
            // indexes 0, 1 and 2 of this list.
            mBagKeyList.Clear();
            for (int i = 0; i < 3; i++)
            {
                // Key slots sit 100 units apart at x = -410, -310 and -210. Their icons are
                // "1001", "1002" and "1003".
                RgSprite keyInfoBg = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base2/Base2", "binfo_03", -410 + i * 100, -260, mWinCont.Depth + 1);
                RgSprite keyNumInfoBg = RgCreator.CreateSprite(keyInfoBg.tf, "internalNGUI/Atlas/Base5/Base5", "fight_26", 0, 38, keyInfoBg.Depth + 1);
                RgLabel keyNumInfo = RgCreator.CreateText(keyNumInfoBg.tf, 0 + "", 0, 0, keyNumInfoBg.Depth + 1, 20);
                keyNumInfo.SetOutline(1118355967u, 1f, 1f);
                mBagKeyList.Add(keyNumInfo);
                RgSprite keyIconBg = RgCreator.CreateSprite(keyInfoBg.tf, "externalNGUI/Atlas/Item/Item", "100" + (i + 1), 0, -5, keyInfoBg.Depth + 1);
                keyIconBg.SetScale(0.6f);
            }
            KeyNumInfo();
            SetSceneCam(false);
        }
        /// <summary>
        /// Resets every key counter to 0 and then copies the counts stored under bag keys "1001i",
        /// "1002i" and "1003i" into slots 0, 1 and 2.
        /// </summary>
        private void KeyNumInfo()
        {
            foreach (RgLabel item in mBagKeyList)
            {
                item.Text = "0";
            }
            foreach (KeyValuePair<string, FightItem> item in mBagItems)
            {
                if (item.Key == "1001i")
                {
                    mBagKeyList[0].Text = item.Value.mNum + string.Empty;
                }
                else if (item.Key == "1002i")
                {
                    mBagKeyList[1].Text = item.Value.mNum + string.Empty;
                }
                else if (item.Key == "1003i")
                {
                    mBagKeyList[2].Text = item.Value.mNum + string.Empty;
                }
            }
        }
        /// <summary>
        /// Loops the container forever. It scales to 1 over 0.2 s, drifts 3 units down over 2.3 s,
        /// scales again, drifts 3 units back up, and then calls itself.
        /// </summary>
        public void NPCUpDown(RgContainer npc)
        {
            TweenScale tween1 = npc.SetTweenTowardScale(1f, 0.2f, global::UITweener.Style.Once, global::UITweener.Method.EaseOut);
            // Each step is a one-shot handler that starts the next tween, so every cycle registers
            // fresh handlers instead of stacking old ones.
            EventDelegate.Add(tween1.onFinished, delegate
                {
                    TweenPosition tween2 = npc.SetTweenPos(0f, -3f, 2.3f, global::UITweener.Style.Once, global::UITweener.Method.EaseOut);
                    EventDelegate.Add(tween2.onFinished, delegate
                        {
                            TweenScale tween21 = npc.SetTweenTowardScale(1f, 0.2f, global::UITweener.Style.Once, global::UITweener.Method.EaseOut);
                            EventDelegate.Add(tween21.onFinished, delegate
                                {
                                    TweenPosition tween3 = npc.SetTweenPos(0f, 3f, 2.3f, global::UITweener.Style.Once, global::UITweener.Method.EaseOut);
                                    EventDelegate.Add(tween3.onFinished, delegate
                                        {
                                            NPCUpDown(npc);
                                        }, true);
                                }, true);
                        }, true);
                }, true);
        }
        /// <summary>
        /// 迷宫log
        /// </summary>
        public void InitMazeLog()
        {
            // Draws the stored log with the newest entry at the bottom. It walks the list from the
            // end and stacks older entries upward by their cumulative line count.
            List<MazeLogItem> logList = MazeMgr.inst.mMazeLogs;
            int lines = 0;
            for (int i = logList.Count - 1; i >= 0; i--)
            {
                int lineNum = 1;
                string logNewStr = MultiLanguage.inst.Format(logList[i].mLog, new string[] { logList[i].mParam });
                // Lines are estimated at 18 px per character within a 330 px width. For example,
                // 40 characters give 720/330 = 2.18, which rounds up to 3 lines.
                lineNum = Mathf.CeilToInt(logNewStr.Length * 18 / 330f);
                lines += lineNum;
                // The y value is (lines - 1) * 23 - 90. For example, a 1-line newest entry sits at
                // -90, and a 2-line entry above it reaches lines = 3 and sits at -44.
                RgLabel logText = RgCreator.CreateText(mLogBg.tf, logNewStr, -165, (lines - 1) * 23 - 90, mLogBg.Depth + 1, 18, UIWidget.Pivot.TopLeft);
                logText.SetColor(new Color(0.1764706f, 0.1764706f, 0.1764706f));
                logText.SetMaxWidth(330);
                // Each item stores its cumulative line count, which AddMazeLog increases when
                // newer entries push it up.
                LogTextItem item = new LogTextItem(logText, lines);
                mLogText.Add(item);
            }
        }
        /// <summary>
        /// Appends one log entry. It pushes the older lines up by the new entry's height, slides
        /// the new label into the bottom slot, and changes the portrait's face to the entry's
        /// expression and bubble.
        /// </summary>
        public void AddMazeLog(MazeLogItem mli)
        {
            // The call returns quietly when the log box has not been built or has been destroyed.
            if (mLogBg == null || mLogBg.tf == null)
            {
                return;
            }
            //先计算新加文字面板的高度来判断是否会逸出面板，但NGUI每行宽度有问题必须设置一种字体一个字占用的像素大小
            string newLogStr = MultiLanguage.inst.Format(mli.mLog, new string[] { mli.mParam });
            int lineNum = Mathf.CeilToInt(newLogStr.Length * 18 / 330f);
            // Once more than six entries exist, the oldest one, at index 0, is destroyed and
            // removed before the new one is added.
            if (mLogText.Count > 6)
            {
                if (mLogText[0] != null)
                {
                    mLogText[0].mLogText = UtilG.Destory(mLogText[0].mLogText);
                    mLogText[0] = null;
                    mLogText.RemoveAt(0);
                }
            }
            for (int i = 0; i < mLogText.Count; i++)
            {
                if (mLogText[i].mLogText == null || mLogText[i].mLogText.tf == null)
                {
                    continue;
                }
                mLogText[i].mLines += lineNum;
                int y = (mLogText[i].mLines - 1) * 23 - 90;
                float x = mLogText[i].mLogText.X;
                mLogText[i].mLogText.SetTweenTowardPos(x, y, 0.5f, global::UITweener.Style.Once, global::UITweener.Method.EaseOut);
            }
            // The new label starts at y = -113 and tweens to its slot. For example, a 1-line entry
            // rises to -90.
            RgLabel logText = RgCreator.CreateText(mLogBg.tf, newLogStr, -165, -113, mLogBg.Depth + 1, 18, UIWidget.Pivot.TopLeft);
            logText.SetColor(new Color(0.1764706f, 0.1764706f, 0.1764706f));
            logText.SetMaxWidth(330);
            logText.SetTweenTowardPos(-165, (lineNum - 1) * 23 - 90, 0.5f, global::UITweener.Style.Once, global::UITweener.Method.EaseOut);
            LogTextItem item = new LogTextItem(logText, lineNum);
            mLogText.Add(item);
            //表情显示
            if (mLeaderWinTasks != null)
            {
                TalkMgr.inst.StopWinkTask(mLeaderWinTasks);
            }
            // The old mouth, eye and feeling icon are destroyed before new ones are created on the
            // same actor sprite.
            mActorMouth = UtilG.Destory(mActorMouth);
            mActorEye = UtilG.Destory(mActorEye);
            mMazeActorFeelIcon = UtilG.Destory(mMazeActorFeelIcon);
            //初始化主角头像及行为
            obdelin.CONFIG_ACTER tActerData = TalkMgr.inst.GetTalkActorData(UtilG.ConvertToInt32(mMagicGirlsList[0].mcdata.acter));
            string leaderStand = tActerData.route;
            string leaderDir = tActerData.flip;
            string[] leaderFeels = tActerData.feeldesc.Split(new char[] { ',' });
            // The entry's expression value is an index into the actor's feeldesc list and picks
            // the brow data for this line.
            obdelin.CONFIG_BROW leaderFeel = TalkMgr.inst.GetBrowData(UtilG.ConvertToInt32(leaderFeels[int.Parse(mli.mData.expression)]));
            string leaderStandStr = leaderStand.Replace("_stand", string.Empty);
            string routeDir = "ActorTalk/" + leaderStandStr + "/" + leaderStandStr;
            // The horizontal flip is applied in both directions here, because the actor sprite is
            // reused across calls.
            if (leaderDir == "1")
            {
                mLeaderActor.SetScale(new Vector3(-1f, 1f, 1f));
            }
            else
            {
                mLeaderActor.SetScale(new Vector3(1f, 1f, 1f));
            }
            mLeaderActor.SetScale(0.5f);
            mActorMouth = TalkMgr.inst.GetFace(mLeaderActor, routeDir, leaderFeel.mouth, leaderFeel.flipm, leaderFeel.positionm, false);
            mActorEye = TalkMgr.inst.GetFace(mLeaderActor, routeDir, leaderFeel.eye, leaderFeel.flipe, leaderFeel.positione, false);
            // The bubble value picks the feeling icon, which is placed relative to the new eye.
            mMazeActorFeelIcon = TalkMgr.inst.GetFaceIcon(int.Parse(mli.mData.bubble), mLeaderActor, mActorEye, TalkDirection.Right);
        }

        #region 初始化数据并刷新显示状态
        /// <summary>
        /// Rebuilds mBagItems from the current selection and the bread count, using keys of the
        /// form id plus "i" for items or "r" otherwise. It then recounts the bag total.
        /// </summary>
        public void InitBag()
        {
            mSelectItemsList.Clear();
            foreach (KeyValuePair<int, ItemForBattle> item in mSelectItems)
            {
                mSelectItemsList.Add(item.Value.mBattleData);
            }//只为拿数据用
            if (mBagItems != null)
            {
                mBagItems.Clear();
                mBagItems = null;
            }
            // The dictionary is replaced rather than updated, so no entry survives from a previous
            // selection.
            mBagItems = new Dictionary<string, FightItem>(); //这个mBagItems是已选物品的信息显示
            if (mBreadNum > 0)//面包
            {
                mBagItems.Add("3002i", new FightItem(3002, mBreadNum, true));
            }
            for (int i = 0; i < mSelectItemsList.Count; i++)
            {
                string key = string.Empty;
                if (mSelectItemsList[i].mIsItem)
                {
                    key = mSelectItemsList[i].mid + "i";
                }
                else
                {
                    // Non-item entries get the suffix "r", so an item and a non-item with the same
                    // id get different keys.
                    key = mSelectItemsList[i].mid + "r";
                }
                // Dictionary.Add throws if two selections produce the same key, for example a
                // selected item whose mid is 3002 when bread is also present.
                mBagItems.Add(key, new FightItem(mSelectItemsList[i].mid, mSelectItemsList[i].mNum, mSelectItemsList[i].mIsItem));
            }
            RefreshNowBagHadNum();

        }
        /// <summary>
        /// Updates the HUD labels made by ShowMazeUI from MazeMgr and Dt. tMiddleBag is the only
        /// optional label.
        /// </summary>
        public void RefreshMazeMsg()
        {
            tMazeBreadNum.Text = MazeMgr.inst.mBreadNum + "";
            tSearchNum.Text = Dt.inst.dMaze.a + "%";
            tGotNum.Text = Dt.inst.dMaze.d;
            RefreshNowBagHadNum();
            tVolume.Text = tNowBagHadNum + "/" + Dt.inst.dChoose.n;
            if (tMiddleBag != null)
            {
                tMiddleBag.Text = "背包 " + tNowBagHadNum + "/" + Dt.inst.dChoose.n;
            }
        }
        /// <summary>
        /// Shows the count of items being chosen instead of the bag count, against the same
        /// capacity.
        /// </summary>
        public void RefreshWhenChoosing()
        {
            RefreshNowSelectNum();
            tVolume.Text = tNowSelectNum + "/" + Dt.inst.dChoose.n;
            if (tMiddleBag != null)
            {
                tMiddleBag.Text = "背包 " + tNowSelectNum + "/" + Dt.inst.dChoose.n;
            }
        }
        #region 面包数减少提示
        /// <summary>
        /// Plays a floating "-" and bread icon near the bread counter. It rises 50 units and fades
        /// over 0.5 s, then destroys itself.
        /// </summary>
        public void ShowBreadDown()
        {
            RgContainer tBreadDownCont = RgCreator.CreateContainer(this.mWinCont, "tBreadDownCont", -525f, -200f, 1, 0f);
            RgLabel sign = RgCreator.CreateText(tBreadDownCont, "-", 0f, 0f, 1, 40, UIWidget.Pivot.Right, true);
            sign.SetColor(Color.black);
            RgSprite iconBread = RgCreator.CreateSprite(tBreadDownCont, "externalNGUI/Atlas/Item/Item", "bread", 0f, 0f, 1, UIWidget.Pivot.Left);
            iconBread.SetScale(0.5f);
            TweenPosition tween = tBreadDownCont.SetTweenPos(0, 50, 0.5f, global::UITweener.Style.Once, global::UITweener.Method.Linear);
            iconBread.SetTweenTowardAlpha(0f, 0.5f, global::UITweener.Style.Once);
            sign.SetTweenTowardAlpha(0f, 0.5f, global::UITweener.Style.Once);
            // The handler captures its own local container, so overlapping calls each clean up
            // only their own popup.
            EventDelegate.Add(tween.onFinished, delegate
                {
                    if (tBreadDownCont != null)
                    {
                        tBreadDownCont = UtilG.Destory(tBreadDownCont);
                    }
                }, true);
        }
        #endregion
        #endregion

        /// <summary>
        /// Only the press-down edge is forwarded to MazeMgr, and the release is ignored.
        /// </summary>
        public void BtnPress(GameObject _go, bool onPress)
        {
            if (onPress)
            {
                MazeMgr.inst.SetClickBtn(true);
            }
        }
    }
}
