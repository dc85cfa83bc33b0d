/*
 * Builds the pre-battle screen of the battle window and sends the chosen team to the server when
 * the player confirms. GetStartBattle fades in a background; only after that fade finishes does it
 * build the monster panel, the reward slots, the team entries in mTeamGirls and the buttons for
 * team layout, start, restraint chart and return. The start button leads to SureToStartBattle,
 * which rebuilds mMagicGirlsList from mTeamGirls, joins the girl ids and picks one of five request
 * forms from friend mode, mIsAnLei and BattleMgr's battle form. InitEventBag copies mBagItems into
 * per-event entries, and PutEventBagItemsToBag writes their counts back; RefreshNowBagHadNum and
 * RefreshNowSelectNum total each side.
 */
namespace com.rg.VeldeTor {
    using obdelin;
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    public partial class UWinBattle : UWin {

        /// <summary>
        /// Rebuilds mTeamMsgCont from scratch, so a second call discards the previous panel.
        /// Everything after the background fade runs in its onFinished callback, so mTeamGirls,
        /// mRestrainCont and mSendMonster.mActor are only filled once the 0.5 s fade has ended.
        /// </summary>
        public void GetStartBattle(bool isFirst) {
            this.mTeamMsgCont = UtilG.Destory<RgContainer>(this.mTeamMsgCont);
            this.mTeamMsgCont = RgCreator.CreateContainer(this.mWinCont, "mGirlsCont", 0f, 0f, 10, 0f);
            UtilUI.CreateCoverLayer(this.mTeamMsgCont, 255u, 0.01f, -1);
            this.mTeamMsgCont.SetPanel().depth = 10;
            // While a maze run is active, maze input is blocked for as long as this screen is up.
            if (MazeMgr.inst.mIsMazeStart) {
                MazeMgr.inst.CantInput();
            }
            // Any earlier sound task is stopped before a new one starts, so mSoundTask tracks a
            // single background-music fade; CloseWin stops it the same way.
            if (this.mSoundTask != null) {
                TaskManager.inst.StopTask(this.mSoundTask, null);
                this.mSoundTask = null;
            }
            this.mSoundTask = TaskManager.inst.RunSimpleTask(Sound.instance.PlaySoundByFadeOut(3f, "internalSound/bgm_pvp_page"), 0);
            // The background sits one depth above tSceneeBg. It starts almost transparent at 0.01
            // and tweens to alpha 1 over 0.5 s.
            this.tBattleBg = RgCreator.CreateTexture(this.mWinCont, "externalNGUI/Textures/battle2_mesh", "battle2_mesh", 0f, 0f, (this.tSceneeBg.Depth + 1), UIWidget.Pivot.Center, false);
            this.tBattleBg.SetAlpha(0.01f);
            TweenColor col = this.tBattleBg.SetTweenTowardAlpha(1f, 0.5f, UITweener.Style.Once);
            // The whole panel is built inside this callback. The trailing true passed to NGUI's
            // EventDelegate.Add registers it as one-shot, so it runs once per fade.
            EventDelegate.Add(col.onFinished, delegate {
                RgSprite _sprite = RgCreator.CreateSprite(this.mTeamMsgCont, "internalNGUI/Atlas/Base2/Base2", "battle2_msgbot", -50f, -205f, (this.tBattleBg.Depth + 1), UIWidget.Pivot.Center);
                _sprite.SetStyle(UIBasicSprite.Type.Sliced);
                _sprite.SetWH(700f, 210f);
                RgSprite _sprite2 = RgCreator.CreateSprite(_sprite.tf, "internalNGUI/Atlas/Base2/Base2", "battle2_numbot", -225f, -65f, (_sprite.Depth + 1), UIWidget.Pivot.Center);
                // Three stat boxes, for HP, ATK and SPD, sit at x = -225, 0 and 225 on the bottom
                // panel. Each shows the monster's value in red with a white outline.
                RgLabel _label = RgCreator.CreateText(_sprite2.tf, "HP : " + this.mSendMonster.mHp, 0f, 0f, (_sprite2.Depth + 1), 0x19, UIWidget.Pivot.Center);
                _label.SetColor(0xfb4146ff);
                _label.SetOutline(Color.white, 2f, 2f);
                RgSprite _sprite3 = RgCreator.CreateSprite(_sprite.tf, "internalNGUI/Atlas/Base2/Base2", "battle2_numbot", 0f, -65f, (_sprite.Depth + 1), UIWidget.Pivot.Center);
                RgLabel _label2 = RgCreator.CreateText(_sprite3.tf, "ATK : " + this.mSendMonster.mAtk, 0f, 0f, (_sprite2.Depth + 1), 0x19, UIWidget.Pivot.Center);
                _label2.SetColor(0xfb4146ff);
                _label2.SetOutline(Color.white, 2f, 2f);
                RgSprite _sprite4 = RgCreator.CreateSprite(_sprite.tf, "internalNGUI/Atlas/Base2/Base2", "battle2_numbot", 225f, -65f, (_sprite.Depth + 1), UIWidget.Pivot.Center);
                RgLabel _label3 = RgCreator.CreateText(_sprite4.tf, "SPD : " + this.mSendMonster.mSpd, 0f, 0f, (_sprite2.Depth + 1), 0x19, UIWidget.Pivot.Center);
                _label3.SetColor(0xfb4146ff);
                _label3.SetOutline(Color.white, 2f, 2f);
                RgLabel _label4 = RgCreator.CreateText(_sprite.tf, MultiLanguage.inst.Format(this.mSendMonster.mdata.name, null), -330f, 70f, (_sprite.Depth + 1), 30, UIWidget.Pivot.Left);
                _label4.SetColor(0x2596cbff);
                _label4.SetOutline(Color.white, 2f, 2f);
                // Seven empty star slots are placed at x = -80 + 45*i, from -80 to 190. A filled
                // star is laid over each of the first mstar slots, so mstar 3 fills slots 0 to 2,
                // and any value of 7 or more fills all of them.
                for (int i = 0; i < 7; i++) {
                    RgSprite _sprite5 = RgCreator.CreateSprite(_sprite.tf, "internalNGUI/Atlas/Base3/Base3", "battle_blackstar", (float) (-80 + (i * 0x2d)), 70f, (_sprite.Depth + 1), UIWidget.Pivot.Center);
                    if (i < this.mSendMonster.mstar) {
                        RgSprite _sprite6 = RgCreator.CreateSprite(_sprite5.tf, "internalNGUI/Atlas/Base2/Base2", "battle2_stars", 0f, 0f, (_sprite5.Depth + 1), UIWidget.Pivot.Center);
                    }
                }
                // The ';'-separated item string gives at most 5 reward slots. itemLength is then
                // raised by one so the elseitem slot lands right after them. For "a,1;b,2" there
                // are 2 entries and itemLength becomes 3, so slots are drawn at x -280 and -180
                // and elseitem at -280 + 2*100 = -80. With 8 entries, 5 are shown and elseitem
                // goes to 220.
                int itemLength = 0;
                if (this.mNowE.item.Split(new char[] { ';' }).Length > 5) {
                    itemLength = 5;
                }
                else {
                    itemLength = this.mNowE.item.Split(new char[] { ';' }).Length;
                }
                itemLength++;
                for (int j = 0; j < (itemLength - 1); j++) {
                    // Only the part of each entry before its first comma is used, as the item id
                    // for GetItemData. The icon atlas path is the Item atlas name with the item's
                    // iconteam appended.
                    string[] tStringArray = this.mNowE.item.Split(new char[] { ';' })[j].Split(new char[] { ',' });
                    CONFIG_ITEM tCI = TableMgr.inst.GetItemData(UtilG.ConvertToInt32(tStringArray[0]));
                    RgSprite _sprite7 = RgCreator.CreateSprite(_sprite.tf, "internalNGUI/Atlas/Base2/Base2", "binfo_03", (float) (-280 + (j * 100)), 5f, (_sprite.Depth + 1), UIWidget.Pivot.Center);
                    RgSprite _sprite8 = RgCreator.CreateSprite(_sprite7.tf, "externalNGUI/Atlas/Item/Item" + tCI.iconteam, tCI.icon, 0f, 0f, (_sprite7.Depth + 1), UIWidget.Pivot.Center);
                    _sprite8.SetScale(0.6f);
                }
                // elseitem is read as a single item id. Its slot always follows the listed
                // entries.
                CONFIG_ITEM tCI3 = TableMgr.inst.GetItemData(UtilG.ConvertToInt32(this.mNowE.elseitem));
                RgSprite _sprite9 = RgCreator.CreateSprite(_sprite.tf, "internalNGUI/Atlas/Base2/Base2", "binfo_03", (float) (-280 + ((itemLength - 1) * 100)), 5f, (_sprite.Depth + 1), UIWidget.Pivot.Center);
                RgSprite _sprite10 = RgCreator.CreateSprite(_sprite9.tf, "externalNGUI/Atlas/Item/Item" + tCI3.iconteam, tCI3.icon, 0f, 0f, (_sprite9.Depth + 1), UIWidget.Pivot.Center);
                _sprite10.SetScale(0.6f);
                // The type/nature badge for the monster sits at the top right of the info panel.
                RgSprite _sprite11 = BattleMgr.inst.CreateProSprite(_sprite.tf, this.mSendMonster.mdata.type.ToString(), this.mSendMonster.mdata.nature, 300f, 55f, (_sprite.Depth + 1));
                // In friend mode the team is rebuilt from the selected girls of the friend home
                // window, but only when that window exists; otherwise mTeamGirls keeps whatever it
                // held before. Outside friend mode mTeamGirls is built from the current
                // mMagicGirlsList. Each MagicGirlForMsg gets its index and this window.
                if (MazeMgr.inst.mIsFriend) {
                    UMain.mr.newBoard.CantInputForUI();
                    if (UMain.mr.uWinFriendHome != null) {
                        this.mMagicGirlsList.Clear();
                        List<SelectGirlItem> _sd = UMain.mr.uWinFriendHome.mSelectGirlList;
                        for (int i2 = 0; i2 < _sd.Count; i2++) {
                            this.mMagicGirlsList.Add(new MagicGirlsForFight(_sd[i2].netData));
                        }
                        this.mTeamGirls = new MagicGirlForMsg[this.mMagicGirlsList.Count];
                        for (int j = 0; j < this.mTeamGirls.Length; j++) {
                            this.mTeamGirls[j] = new MagicGirlForMsg(j, this.mMagicGirlsList[j], this);
                        }
                    }
                }
                else {
                    this.mTeamGirls = new MagicGirlForMsg[this.mMagicGirlsList.Count];
                    for (int k = 0; k < this.mTeamGirls.Length; k++) {
                        this.mTeamGirls[k] = new MagicGirlForMsg(k, this.mMagicGirlsList[k], this);
                    }
                }
                // A monster with an animgroup gets its portrait from the talk-actor row whose ID
                // matches, using the atlas path "ActorTalk/route/route", and flip "1" applies a
                // horizontal mirror. A monster without one gets a static actor built from
                // mcdata.acter; its wink tasks go into mWinkTasks, which Dispose stops.
                if (!string.IsNullOrEmpty(this.mSendMonster.mdata.animgroup)) {
                    CONFIG_ACTER tActerD = this.GetActerDataByID(this.mSendMonster.mdata.animgroup);
                    string tMosterPath = "ActorTalk/" + tActerD.route + "/" + tActerD.route;
                    this.mSendMonster.mActor = RgCreator.CreateSprite(this.mTeamMsgCont, "externalNGUI/Atlas/" + tMosterPath, tActerD.route, 0f, 0f, (this.tBattleBg.Depth + 1), UIWidget.Pivot.Center);
                    if (tActerD.flip == "1") {
                        this.mSendMonster.mActor.SetScale(new Vector3(-1f, 1f, 1f));
                    }
                    this.mSendMonster.mActor.SetScale(0.5f);
                }
                else {
                    this.mSendMonster.mActor = UtilUI.CreateStaticActor(this.mTeamMsgCont.tf, -50f, 0f, (this.tBattleBg.Depth + 1), null, ref this.mWinkTasks, UtilG.ConvertToInt32(this.mSendMonster.mcdata.acter), 2);
                    this.mSendMonster.mActor.SetScale(0.5f);
                }
                RgSprite _sprite12 = RgCreator.CreateSprite(this.mTeamMsgCont, "externalNGUI/Atlas/Names/Names", this.mSendMonster.mdata.iconname, 300f, -50f, (this.tBattleBg.Depth + 2), UIWidget.Pivot.Right);
                RgSprite _sprite13 = RgCreator.CreateSprite(this.mTeamMsgCont, "internalNGUI/Atlas/Base/Base", "blueBtn_bg", 430f, -175f, (this.tBattleBg.Depth + 1), UIWidget.Pivot.Center);
                RgLabel _lab = RgCreator.CreateText(_sprite13.tf, "队形调整", 0f, 0f, (_sprite13.Depth + 1), 0x18, UIWidget.Pivot.Center);
                _lab.SetOutline(0x1b71abff, 1f, 1f);
                // The layout button toggles the team entries in and out through OpenTeam.
                _sprite13.GetEventLis(true, false, true).onClick += (_go) => {
                    this.OpenTeam();
                };
                RgSprite _sprite14 = RgCreator.CreateSprite(this.mTeamMsgCont, "internalNGUI/Atlas/Base2/Base2", "battle2_startbtn", 430f, -260f, (this.tBattleBg.Depth + 1), UIWidget.Pivot.Center);
                RgLabel _label5;
                // The bread-cost badge appears only for ordinary fights, meaning not mIsAnLei and
                // not a friend request from uHomeInfo. Without the badge the start label is
                // centred and drawn at size 30 instead of 25.
                if (!(this.mIsAnLei || ((UMain.mr.uHomeInfo != null) && UMain.mr.uHomeInfo.IsAskFriend))) {
                    _label5 = RgCreator.CreateText(_sprite14.tf, "开始战斗", 50f, 0f, (_sprite14.Depth + 1), 0x19, UIWidget.Pivot.Center);
                    RgSprite _sprite15 = RgCreator.CreateSprite(_sprite14.tf, "internalNGUI/Atlas/Base5/Base5", "mbd", -50f, 0f, (_sprite14.Depth + 1), UIWidget.Pivot.Center);
                    RgSprite _sprite16 = RgCreator.CreateSprite(_sprite15.tf, "externalNGUI/Atlas/Item/Item", "bread", -20f, 0f, (_sprite15.Depth + 1), UIWidget.Pivot.Center);
                    RgLabel _label6 = RgCreator.CreateText(_sprite15.tf, "×" + this.mNowE.cost, 20f, -2f, (_sprite15.Depth + 2), 20, UIWidget.Pivot.Center);
                    _label6.SetColor(0xf0739bff);
                    _sprite16.SetScale(0.7f);
                }
                else {
                    _label5 = RgCreator.CreateText(_sprite14.tf, "开始战斗", 0f, 0f, (_sprite14.Depth + 1), 30, UIWidget.Pivot.Center);
                }
                _label5.SetOutline(0xac4451ff, 2f, 2f);
                // If the check below passes, MazeMgr is told the button was pressed and
                // SureToStartBattle runs; that method sends nothing unless isBattleOver is true.
                _sprite14.GetEventLis(true, false, true).onClick += delegate (GameObject _go) {
                    // The check compares the locally cached bread count with the event cost;
                    // friend-request fights skip it. This handler reads uHomeInfo with the same null
                    // check used above.
                    if ((this.mBreadNum < UtilG.ConvertToInt32(this.mNowE.cost)) && !((UMain.mr.uHomeInfo != null) && UMain.mr.uHomeInfo.IsAskFriend)) {
                        UWinTool.ShowTextPrompt(UMain.mr, "面包不足，请返回学园生产", 10, 0f);
                    }
                    else {
                        MazeMgr.inst.SetClickBtn(true);
                        this.SureToStartBattle();
                    }
                };
                // These locals are captured by the restraint button's closure and persist across
                // clicks. isProperty records which chart is showing, isCanChange blocks clicks
                // while a scale tween runs, and propertyRestrain is created on the first swap.
                bool isProperty = false;
                bool isCanChange = true;
                RgSprite propertyRestrain = null;
                this.mRestrainCont = UtilG.Destory<RgContainer>(this.mRestrainCont);
                // The restraint container starts off to the left at x -720; the first press of the
                // check button slides it in to -430.
                this.mRestrainCont = RgCreator.CreateContainer(this.mTeamMsgCont, "mRestrainCont", -720f, 0f, 3, 0f);
                RgSprite propertyBg = RgCreator.CreateSprite(this.mRestrainCont, "internalNGUI/Atlas/Base4/Base4", "restrain_01", 0f, 80f, (this.mRestrainCont.Depth + 1), UIWidget.Pivot.Center);
                RgLabel _lab2 = RgCreator.CreateText(propertyBg.tf, "属性克制", 0f, 155f, (propertyBg.Depth + 1), 0x19, UIWidget.Pivot.Center);
                RgSprite restrain = RgCreator.CreateSprite(propertyBg.tf, "internalNGUI/Atlas/Base4/Base4", "restrain_02", 0f, -20f, (propertyBg.Depth + 1), UIWidget.Pivot.Center);
                RgSprite restrain_shui = RgCreator.CreateSprite(restrain.tf, "internalNGUI/Atlas/Base2/Base2", "shui", 4f, 77f, (restrain.Depth + 1), UIWidget.Pivot.Center);
                RgLabel _lab3 = RgCreator.CreateText(restrain_shui.tf, "水", 0f, 0f, (restrain_shui.Depth + 1), 0x19, UIWidget.Pivot.Center);
                RgSprite restrain_huo = RgCreator.CreateSprite(restrain.tf, "internalNGUI/Atlas/Base2/Base2", "huo", 92.5f, 1f, (restrain.Depth + 1), UIWidget.Pivot.Center);
                RgLabel _lab4 = RgCreator.CreateText(restrain_huo.tf, "火", 0f, 0f, (restrain_huo.Depth + 1), 0x19, UIWidget.Pivot.Center);
                RgSprite restrain_feng = RgCreator.CreateSprite(restrain.tf, "internalNGUI/Atlas/Base2/Base2", "feng", 4f, -77f, (restrain.Depth + 1), UIWidget.Pivot.Center);
                RgLabel _lab5 = RgCreator.CreateText(restrain_feng.tf, "风", 0f, 0f, (restrain_feng.Depth + 1), 0x19, UIWidget.Pivot.Center);
                RgSprite restrain_tu = RgCreator.CreateSprite(restrain.tf, "internalNGUI/Atlas/Base2/Base2", "tu", -93f, 1f, (restrain.Depth + 1), UIWidget.Pivot.Center);
                RgLabel _lab6 = RgCreator.CreateText(restrain_tu.tf, "土", 0f, 0f, (restrain_tu.Depth + 1), 0x19, UIWidget.Pivot.Center);
                RgSprite check = RgCreator.CreateSprite(this.mTeamMsgCont, "internalNGUI/Atlas/Base2/Base2", "btn_yellow", -475f, -210f, (this.tBattleBg.Depth + 1), UIWidget.Pivot.Center);
                RgLabel tRestrainTxt = RgCreator.CreateText(check.tf, "属性克制", 0f, 0f, (check.Depth + 1), 0x19, UIWidget.Pivot.Center);
                tRestrainTxt.SetOutline(0x877231ff, 1f, 1f);
                check.GetEventLis(true, false, true).onClick += delegate (GameObject _go) {
                    // While the container is still left of -435, a press only slides it into view
                    // and never swaps the chart. Later presses swap only when isCanChange is true,
                    // and each swap sets it back to true in the onFinished of its last tween.
                    if (this.mRestrainCont.X < -435f) {
                        tRestrainTxt.Text = "职业克制";
                        this.mRestrainCont.SetTweenTowardPos(-430f, 0f, 0.5f, UITweener.Style.Once, UITweener.Method.EaseOut);
                    }
                    else if (isCanChange) {
                        isCanChange = false;
                        isProperty = !isProperty;
                        // Swapping to the second chart shrinks restrain to 0.1 over 0.3 s, hides
                        // it, then either creates propertyRestrain at 0.1 or re-shows it, and
                        // grows it to 1. The button text always names the chart the next press
                        // will show.
                        if (isProperty) {
                            tRestrainTxt.Text = "属性克制";
                            _lab2.Text = "职业克制";
                            TweenScale _tws = restrain.SetTweenTowardScale(0.1f, 0.3f, UITweener.Style.Once, UITweener.Method.EaseOut);
                            EventDelegate.Add(_tws.onFinished, delegate {
                                restrain.active = false;
                                if (propertyRestrain == null) {
                                    propertyRestrain = RgCreator.CreateSprite(propertyBg.tf, "internalNGUI/Atlas/Base4/Base4", "restrain_03", 0f, -20f, (propertyBg.Depth + 1), UIWidget.Pivot.Center);
                                    RgSprite _sprite23 = RgCreator.CreateSprite(propertyRestrain.tf, "internalNGUI/Atlas/Base2/Base2", "jian", 0f, 96f, (propertyRestrain.Depth + 1), UIWidget.Pivot.Center);
                                    RgSprite _sprite24 = RgCreator.CreateSprite(propertyRestrain.tf, "internalNGUI/Atlas/Base2/Base2", "fa", 102f, 11f, (propertyRestrain.Depth + 1), UIWidget.Pivot.Center);
                                    RgSprite _sprite25 = RgCreator.CreateSprite(propertyRestrain.tf, "internalNGUI/Atlas/Base2/Base2", "dun", 61f, -96f, (propertyRestrain.Depth + 1), UIWidget.Pivot.Center);
                                    RgSprite _sprite26 = RgCreator.CreateSprite(propertyRestrain.tf, "internalNGUI/Atlas/Base2/Base2", "long", -58f, -100f, (propertyRestrain.Depth + 1), UIWidget.Pivot.Center);
                                    RgSprite _sprite27 = RgCreator.CreateSprite(propertyRestrain.tf, "internalNGUI/Atlas/Base2/Base2", "gong", -102f, 11f, (propertyRestrain.Depth + 1), UIWidget.Pivot.Center);
                                    propertyRestrain.SetScale(0.1f);
                                    TweenScale _tws2 = propertyRestrain.SetTweenTowardScale(1f, 0.3f, UITweener.Style.Once, UITweener.Method.EaseOut);
                                    EventDelegate.Add(_tws2.onFinished, () => isCanChange = true, true);
                                }
                                else {
                                    propertyRestrain.active = true;
                                    TweenScale _tws3 = propertyRestrain.SetTweenTowardScale(1f, 0.3f, UITweener.Style.Once, UITweener.Method.EaseOut);
                                    EventDelegate.Add(_tws3.onFinished, () => isCanChange = true, true);
                                }
                            }, true);
                        }
                        else {
                            tRestrainTxt.Text = "职业克制";
                            _lab2.Text = "属性克制";
                            // propertyRestrain is non-null here. isProperty only turns false on a
                            // second swap, and isCanChange only returns to true after the first
                            // swap has created propertyRestrain.
                            TweenScale _tws4 = propertyRestrain.SetTweenTowardScale(0.1f, 0.3f, UITweener.Style.Once, UITweener.Method.EaseOut);
                            EventDelegate.Add(_tws4.onFinished, delegate {
                                propertyRestrain.active = false;
                                if (restrain != null) {
                                    restrain.active = true;
                                    TweenScale _tws2 = restrain.SetTweenTowardScale(1f, 0.3f, UITweener.Style.Once, UITweener.Method.EaseOut);
                                    EventDelegate.Add(_tws2.onFinished, () => isCanChange = true, true);
                                }
                            }, true);
                        }
                    }
                };
                RgSprite _sprite17 = RgCreator.CreateSprite(this.mTeamMsgCont, "internalNGUI/Atlas/Base/Base", "blueBtn_bg", -475f, -275f, (this.tBattleBg.Depth + 1), UIWidget.Pivot.Center);
                RgLabel _label9 = RgCreator.CreateText(_sprite17.tf, "返 回", 0f, 0f, (_sprite17.Depth + 1), 0x19, UIWidget.Pivot.Center);
                _label9.SetOutline(0x1b71abff, 1f, 1f);
                // The return button hands control back to MazeMgr and sets isBattleOver, the flag
                // SureToStartBattle checks before sending.
                _sprite17.GetEventLis(true, false, true).onClick += delegate (GameObject _go) {
                    MazeMgr.inst.BattleWinBack(false);
                    this.isBattleOver = true;
                };
            }, true);
        }
        /// <summary>
        /// Rebuilds the restraint container at x -720, slides it to -430 over 0.5 s and adds only
        /// its background sprite.
        /// </summary>
        private void ShowRestrain() {
            this.mRestrainCont = UtilG.Destory<RgContainer>(this.mRestrainCont);
            this.mRestrainCont = RgCreator.CreateContainer(this.mTeamMsgCont, "mRestrainCont", -720f, 0f, 3, 0f);
            this.mRestrainCont.SetTweenTowardPos(-430f, 0f, 0.5f, UITweener.Style.Once, UITweener.Method.EaseOut);
            RgSprite _sprite = RgCreator.CreateSprite(this.mRestrainCont, "internalNGUI/Atlas/Base4/Base4", "restrain_01", 0f, 80f, (this.mRestrainCont.Depth + 1), UIWidget.Pivot.Center);
        }

        /// <summary>
        /// Linear scan of the talk-actor table that compares each ID's string form with id. The
        /// first match wins, and null is returned when none matches.
        /// </summary>
        public CONFIG_ACTER GetActerDataByID(string id) {
            foreach (CONFIG_ACTER data in TableMgr.inst.TalkActorArray.items) {
                if (data.ID.ToString() == id) {
                    return data;
                }
            }
            return null;
        }

        /// <summary>
        /// mIsAnLei is read when the start button is built and again in SureToStartBattle, so it
        /// must be set before the background fade ends to affect the cost badge.
        /// </summary>
        public void SetBattleIsAnLei(bool isAnLei) {
            this.mIsAnLei = isAnLei;
        }

        /// <summary>
        /// Guarded by isBattleOver, which is cleared at once so repeated presses send only one
        /// request until something sets it again.
        /// </summary>
        public void SureToStartBattle() {
            if (this.isBattleOver) {
                int i;
                if (MazeMgr.inst.mIsMazeStart) {
                    MazeMgr.inst.CantInput();
                }
                this.isBattleOver = false;
                // mMagicGirlsList is refilled from the net data of mTeamGirls, so the ids sent
                // follow the order of mTeamGirls.
                this.mMagicGirlsList.Clear();
                for (i = 0; i < this.mTeamGirls.Length; i++) {
                    this.mMagicGirlsList.Add(new MagicGirlsForFight(this.mTeamGirls[i].mbattledata.mNetData));
                }
                // The girl ids are joined with commas and the trailing comma is cut off. Ids 12, 7
                // and 30 give "12,7,30", and an empty team leaves the string empty.
                string _bid = string.Empty;
                if (this.mMagicGirlsList != null) {
                    for (i = 0; i < this.mMagicGirlsList.Count; i++) {
                        _bid = _bid + this.mMagicGirlsList[i].mid.ToString() + ",";
                    }
                }
                if (!string.IsNullOrEmpty(_bid)) {
                    _bid = _bid.Substring(0, _bid.Length - 1);
                }
                this.isShowingItem = false;
                this.isShowingTeam = false;
                // The showing flags are reset and attack values refreshed before the request goes
                // out.
                this.ReFreshGirlsAtk();
                // Friend mode sends key i12 with the friend id, the friend home's mBid and the
                // ids. An AnLei fight sends k14 or j14, chosen by battle form. Any other fight
                // sends k1 or j1 with the current event grid coordinate as "x,y". Every request
                // goes through mRt as an "action" call.
                if (MazeMgr.inst.mIsFriend) {
                    RgNetwork.SendHttp(this.mRt, "action", "&key=i12&fid=" + Dt.inst.dFhome.fid + "&a=" + UMain.mr.uWinFriendHome.mBid + "&d=" + _bid, 0);
                }
                else if (this.mIsAnLei) {
                    if (BattleMgr.inst.mBattleForm == BattleMgr.BattleForm.Battle) {
                        RgNetwork.SendHttp(this.mRt, "action", "&key=k14&d=" + _bid, 0);
                    }
                    else {
                        RgNetwork.SendHttp(this.mRt, "action", "&key=j14&d=" + _bid, 0);
                    }
                }
                else if (BattleMgr.inst.mBattleForm == BattleMgr.BattleForm.Battle) {
                    RgNetwork.SendHttp(this.mRt, "action", "&key=k1&b=" + MazeMgr.inst.mNowEventGrid.mCoordinate.x + "," + MazeMgr.inst.mNowEventGrid.mCoordinate.y + "&d=" + _bid, 0);
                }
                else {
                    RgNetwork.SendHttp(this.mRt, "action", "&key=j1&b=" + MazeMgr.inst.mNowEventGrid.mCoordinate.x + "," + MazeMgr.inst.mNowEventGrid.mCoordinate.y + "&d=" + _bid, 0);
                }
            }
        }
        /// <summary>
        /// Toggles isShowingTeam. Each entry slides to x 430 to show or 1000 to hide, keeping its
        /// Y, over 0.3 + 0.1*i s, so entry 2 takes 0.5 s. The first entry's skill background moves
        /// to -240 or back to 0. The flag is set inside the loop, so with zero entries it stays
        /// unchanged.
        /// </summary>
        public void OpenTeam() {
            if (!this.isShowingTeam) {
                for (int i = 0; i < this.mTeamGirls.Length; i++) {
                    this.mTeamGirls[i].mCont.SetTweenTowardPos(430f, this.mTeamGirls[i].mCont.Y, 0.3f + (i * 0.1f), UITweener.Style.Once, UITweener.Method.EaseOut);
                    this.mTeamGirls[0].tSkillBg.SetTweenTowardPos(-240f, 0f, 0.6f, UITweener.Style.Once, UITweener.Method.EaseOut);
                    this.isShowingTeam = true;
                }
            }
            else {
                for (int i = 0; i < this.mTeamGirls.Length; i++) {
                    this.mTeamGirls[i].mCont.SetTweenTowardPos(1000f, this.mTeamGirls[i].mCont.Y, 0.3f + (i * 0.1f), UITweener.Style.Once, UITweener.Method.EaseOut);
                    this.mTeamGirls[0].tSkillBg.SetTweenTowardPos(0f, 0f, 0.3f, UITweener.Style.Once, UITweener.Method.EaseOut);
                    this.isShowingTeam = false;
                }
            }
        }
        /// <summary>
        /// Releases what the window holds: event subscriptions, the result and window containers,
        /// the result effect, both wink task sets and the bread task. Each step is null-checked
        /// first.
        /// </summary>
        public void Dispose() {
            if (this.mBattleEndSub != null) {
                this.mBattleEndSub.Unsubscribe();
            }
            if (this.mResultCont != null) {
                this.mResultCont = UtilG.Destory<RgContainer>(this.mResultCont);
            }
            if (this.mWinCont != null) {
                this.mWinCont = UtilG.Destory<RgContainer>(this.mWinCont);
            }
            if (this.eForResult != null) {
                EffectMgr.inst.DestroyEffect(this.eForResult, 0f);
            }
            if (this.mBattleEndSub != null) {
                this.mBattleEndSub.Unsubscribe();
            }
            if (this.mChooseEndSub != null) {
                this.mChooseEndSub.Unsubscribe();
            }
            if (this.mWinkTasks != null) {
                TalkMgr.inst.StopWinkTask(this.mWinkTasks);
            }
            if (this.mLeaderWinTasks != null) {
                TalkMgr.inst.StopWinkTask(this.mLeaderWinTasks);
            }
            if (this.mGetBreadTask != null) {
                TaskManager.inst.StopTask(this.mGetBreadTask, null);
                this.mGetBreadTask = null;
            }
        }

        /// <summary>
        /// Replaces mEventBagItems with a new dictionary keyed like mBagItems. Each ItemsForMaze
        /// gets a running index in mBagItems' enumeration order, plus the battleEnd flag.
        /// </summary>
        public void InitEventBag(bool battleEnd) {
            if (this.mEventBagItems != null) {
                this.mEventBagItems.Clear();
                this.mEventBagItems = null;
            }
            this.mEventBagItems = new Dictionary<string, ItemsForMaze>();
            int i = 0;
            foreach (KeyValuePair<string, FightItem> item in this.mBagItems) {
                this.mEventBagItems.Add(item.Key, new ItemsForMaze(i, this, item.Value, false, battleEnd, item.Key));
                i++;
            }
        }
        /// <summary>
        /// Writes event counts back into mBagItems. An existing key whose count is 0 or less is
        /// removed, otherwise its count is updated, and a new key is added only when its count is
        /// positive. Key "3002i" also copies its count into MazeMgr's mBreadNum.
        /// </summary>
        public void PutEventBagItemsToBag() {
            foreach (KeyValuePair<string, ItemsForMaze> item in this.mEventBagItems) {
                if (item.Key == "3002i") {
                    MazeMgr.inst.mBreadNum = item.Value.mBattleData.mNum;
                }
                if (this.mBagItems.ContainsKey(item.Key)) {
                    if (item.Value.mBattleData.mNum <= 0) {
                        this.mBagItems.Remove(item.Key);
                    }
                    else {
                        this.mBagItems[item.Key].mNum = item.Value.mBattleData.mNum;
                    }
                }
                else if (item.Value.mBattleData.mNum > 0) {
                    this.mBagItems.Add(item.Key, new FightItem(item.Value.mBattleData.mid, item.Value.mBattleData.mNum, item.Value.mBattleData.mIsItem));
                }
            }
            // Both event collections are cleared and nulled, so InitEventBag must run again before
            // RefreshNowSelectNum or another write-back. mBagItems' total is then recomputed.
            this.mEventBagItems.Clear();
            this.mEventBagItems = null;
            this.mEventItems.Clear();
            this.mEventItems = null;
            this.RefreshNowBagHadNum();
        }
        /// <summary>
        /// Closes in order: base close, Dispose, removal from mRt, stopping the battle music, then
        /// restarting the weather sound.
        /// </summary>
        public override void CloseWin(GameObject _go) {
            base.CloseWin(_go);
            this.Dispose();
            this.mRt.RemoveWinBattle();
            if (this.mSoundTask != null) {
                TaskManager.inst.StopTask(this.mSoundTask, null);
                this.mSoundTask = null;
            }
            WeatherEffect.inst.StartSoundTask();
        }

        /// <summary>
        /// Linear scan of the entrust table by id. The first match wins, and null is returned when
        /// none matches.
        /// </summary>
        public CONFIG_ENTRUST GetEntrustDataByID(int id) {
            foreach (CONFIG_ENTRUST data in TableMgr.inst.EntrustArray.items) {
                if (data.id == id) {
                    return data;
                }
            }
            return null;
        }
        /// <summary>
        /// Sums mNum over every bag entry; an empty bag gives 0.
        /// </summary>
        public void RefreshNowBagHadNum() {
            int tBagAllNum = 0;
            foreach (KeyValuePair<string, FightItem> item in this.mBagItems) {
                tBagAllNum += item.Value.mNum;
            }
            this.tNowBagHadNum = tBagAllNum;
        }
        /// <summary>
        /// Sums the event-bag counts, so mEventBagItems must be set by InitEventBag first. When the
        /// end-of-battle label exists it shows the result as "selected/limit" with
        /// Dt.inst.dChoose.n as the limit, so 3 selected against 8 reads "3/8".
        /// </summary>
        public void RefreshNowSelectNum() {
            int tBagAllNum = 0;
            foreach (KeyValuePair<string, ItemsForMaze> item in this.mEventBagItems) {
                tBagAllNum += item.Value.mBattleData.mNum;
            }
            this.tNowSelectNum = tBagAllNum;
            if (this.tBattleEndBagNum != null) {
                this.tBattleEndBagNum.Text = this.tNowSelectNum + "/" + Dt.inst.dChoose.n;
            }
        }
    }
}
