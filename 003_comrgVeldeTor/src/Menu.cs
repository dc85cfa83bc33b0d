/*
 * Builds and drives the home-screen menu: a set of corner buttons inside mMenuCont (task tip,
 * book, main tip, quit-move, airship and an optional activity button), plus a row of feature
 * buttons parented to the book sprite. Most buttons call RgNetwork.SendHttp with a fixed key or
 * open a confirm dialog, and many choices compare comma-separated fields of Dt.inst.mguide against
 * fixed thresholds. AddStatic creates mMenuCont first, because ShowMainTip, AddMenuBtns and
 * CreatAriShipBtn attach to it or to the book sprite. ClickBook toggles OpenMenu and CloseMenu,
 * which animate tMenus with staggered tweens and record the result in mIsOpenMenu. CheckCbbNewSign
 * adds or removes "new" badges from flags in Dt.inst.dCbb, and the storage rows keep one entry per
 * item id.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using com.rg.VeldeTor;

namespace com.rg.VeldeTor
{
    /// <summary>
    /// Window that owns the menu widgets. It keeps references to the created sprites so later calls
    /// can rebuild, badge or destroy them without searching the scene.
    /// </summary>
    public class Menu : UWin
    {
        private UMain mRt;//方便调用

        // 功能
        public RgContainer mMenuCont;// 主界面菜单栏
        /// <summary>
        /// Containers animated by OpenMenu and CloseMenu, in list order. Each index gets its own
        /// tween duration, so the order sets the stagger.
        /// </summary>
        public List<RgContainer> tMenus = new List<RgContainer>();
        private RgContainer mSkillMenuCont;// 技能菜单栏
        private RgContainer mSkillMenuMask;// 技能菜单栏遮罩
        private RgContainer mBuildSetMenuCont;//建造布置菜单栏
        private RgContainer mBuildSetMenuMask;//建造布置菜单栏遮罩
        public RgContainer mMenuBtnsCont;
        /// <summary>
        /// Set by OpenMenu and cleared by CloseMenu. ClickBook reads it to decide which of the two
        /// to call.
        /// </summary>
        public bool mIsOpenMenu;////是否打开了菜单栏
        private RgSprite tArrow;
        public RgSprite tMenuTaskTip;
        public RgSprite tGuideTip;
        public RgSprite tMail;
        public RgSprite tMenuActCopy;
        public RgSprite tMenuBuild;
        public RgSprite tMenuMove;
        public RgSprite tMenuFriend;
        public RgSprite tMenuPaihang;
        public RgSprite tMenuDormitory;
        public RgSprite tMenuChoose;
        public RgSprite tMenuMake;

        /// <summary>
        /// Feature buttons built by AddMenuBtns and the Unlock methods. The list is replaced, not
        /// cleared, each time AddMenuBtns runs.
        /// </summary>
        public List<MenuBtns> tMenuBtns;
        /// <summary>
        /// Passed to every MenuBtns constructor. AddMenuBtns resets it to 0 before the first button
        /// is built.
        /// </summary>
        public int BtnNums;
        private int unlockNum = 8;

        private List<SKillItemMenu> skillMenuList = new List<SKillItemMenu>();// 技能菜单列表
        private List<RgSprite> heartList = new List<RgSprite>();
        private RgTexture mStoreBg;
        List<RgLabel> mStoreItemNumList = new List<RgLabel>();
        /// <summary>
        /// Item counts in the same order as mStoreItemIDList. UpdateStoreData reads both lists by
        /// one shared index.
        /// </summary>
        List<int> mCrbItemList = new List<int>();
        List<int> mStoreItemIDList = new List<int>();
        /// <summary>
        /// One storage row per item id. A row is created the first time its id appears, and later
        /// updates only change its count label.
        /// </summary>
        public Dictionary<int, StoreItem> mStoreItemDic = new Dictionary<int, StoreItem>();
        public RgSprite tMenuBook;
        public RgSprite tMenuActivity;
        public RgSprite tAirShip;    
        public RgSprite tMenuMainTip;
        public RgSprite tQuitMove;
        RgSprite tMenuHustle;
        RgSprite tMenuSell;
        RgSprite tMenuHaunt;
        private RgContainer tCont;
        private RgContainer tStoreMask;
        private UIScrollView scrollView;

        public RgSprite mNewBookSign;
        public RgSprite mNewBuildSign;
        RgSprite mNewMakeSign;
        RgSprite mNewFriendSign;
        RgSprite mNewItemShopSign;
        RgSprite mNewMailSign;
        /// <summary>
        /// When true, the quit-move button only shows a prompt instead of leaving move mode.
        /// SetCantOut sets it.
        /// </summary>
        public bool mCantOut;

        bool isSetBuildMenu = true;
        public RgTexture tTaskBg1;
        public RgSprite TipForDorm;
        public bool mIsHasShip;
        public bool mIsSwitchShopBtn;
        private RgLabel mShipComeTime;
        /// <summary>
        /// Seconds left on the airship countdown. It is loaded from Dt.inst.dCbb.tp8 and lowered
        /// each frame by UpdateCall.
        /// </summary>
        private float mCurTimeCount;
        /// <summary>
        /// The running countdown task. It is kept so CreatAriShipBtn can stop it before starting a
        /// new one.
        /// </summary>
        private ITask mCDTimeTask;

        public void Init(UMain _rt, bool isFriend, bool SetMenuBtns)
        {
            // The base window is initialised before anything else so that the sprites created in
            // AddStatic have a parent. The isFriend argument is not read here.
            base.Init(_rt);
            mRt = _rt;
            AddStatic(SetMenuBtns);
        }

        public void AddStatic(bool SetMenuBtns)
        {
            // Destroying the old container first lets AddStatic run again without leaving a second
            // copy of every corner button on screen.
            mMenuCont = UtilG.Destory<RgContainer>(mMenuCont);
            mMenuCont = RgCreator.CreateContainer(this, "mMenuCont", 0, 0, 0);

            // 新手任务提示
            tMenuTaskTip = RgCreator.CreateSprite(mMenuCont, "internalNGUI/Atlas/Base5/Base5", "menu_UnFiniTask", -516, 65, 2, UIWidget.Pivot.Center);
            // Tapping the task tip opens the pop-up built by TaskTipInfo, which only appears when
            // Dt.inst.dCbb.tp12 is not empty.
            tMenuTaskTip.GetEventLis(true, false, true).onClick += delegate(GameObject _go)
            {
                UnityEngine.Debug.Log("点击了  任务提示按钮==============");
                TaskTipInfo();
            };

            tMenuBook = RgCreator.CreateSprite(mMenuCont, "internalNGUI/Atlas/Base/Base", "menu_book02", 506, -260, 10, UIWidget.Pivot.Center);
            tMenuBook.GetEventLis(false, false, true).onClick += delegate(GameObject _go)
            {
                ClickBook();
            };
            // ShowMainTip returns early while mMenuCont is null, so it has to run after the
            // container exists.
            ShowMainTip();
            // AddMenuBtns parents its container to tMenuBook.tf, so the book sprite has to be
            // created first.
            if (SetMenuBtns)
                AddMenuBtns();

            tQuitMove = RgCreator.CreateSprite(mMenuCont, "internalNGUI/Atlas/Base/Base", "quitmove", 460, 230, 2, UIWidget.Pivot.Center);
            // While mCantOut is set, the tap only shows a prompt and move mode stays active.
            // Otherwise QuitMove ends editing.
            tQuitMove.GetEventLis(true, false, true).onClick += delegate(GameObject go)
            {
                if (mCantOut)
                {
                    UWinTool.ShowTextPrompt(UMain.mr, "请先建设建筑", 10);
                    return;
                }
                QuitMove();
            };
            // Hidden at start. ShowQuitMove turns it on after the home UI slides out for move
            // mode.
            tQuitMove.active = false;







            // 飞艇
            CreatAriShipBtn();





        }

        /// <summary>
        /// Shows, swaps or removes the activity button from activity id tp18, then asks the
        /// home-info window to refresh its exchange button.
        /// </summary>
        public void UpdateActivityBtn()
        {
            if (Dt.inst.dCbb.tp18 != 0)
            {
                int mActivityID = Dt.inst.dCbb.tp18;
                obdelin.CONFIG_ACTIVITY tConfigActivity = TableMgr.inst.GetActivityData(mActivityID);
                // The button is rebuilt only when no button exists yet or the configured icon
                // differs from the current sprite name. Repeated calls with the same activity
                // therefore keep the same button and its single click handler.
                if (tConfigActivity != null && (tMenuActCopy == null || tConfigActivity.buttonicon != tMenuActCopy.mUISprite.spriteName))
                {
                    tMenuActCopy = UtilG.Destory<RgSprite>(tMenuActCopy);
                    // If the configured icon name is empty, the old button is still destroyed and
                    // no new one is created.
                    if (!string.IsNullOrEmpty(tConfigActivity.buttonicon))
                    {
                        tMenuActCopy = RgCreator.CreateSprite(mMenuCont, "externalNGUI/Atlas/BaseActivity/BaseActivity", tConfigActivity.buttonicon, 506, -20, 2, UIWidget.Pivot.Center);
                        tMenuActCopy.GetEventLis(true, false, true).onClick += delegate(GameObject a)
                        {
                            UnityEngine.Debug.Log("副本!!!");
                            // While the third mguide field is below 26, the tap shows a progress
                            // dialog instead of opening the activity.
                            if (Int32.Parse((Dt.inst.mguide).Split(',')[2]) < 26)
                            {
                                // Progress step shown as "tInt/3". For mguide "x,20,24": the
                                // second field 20 is not below 15, and the third field 24 is not
                                // below 23 but is below 26, so tInt becomes 2 and the dialog shows
                                // "2/3".
                                int tInt = 0;
                                if (Int32.Parse((Dt.inst.mguide).Split(',')[1]) < 15)
                                {
                                    tInt = 0;
                                }
                                else if (Int32.Parse((Dt.inst.mguide).Split(',')[2]) < 23)
                                {
                                    tInt = 1;
                                }
                                else if (Int32.Parse((Dt.inst.mguide).Split(',')[2]) < 26)
                                {
                                    tInt = 2;
                                }
                                UWinTool.ConfirmWinNew(mRt, "提示",
                                    MultiLanguage.inst.Format("15855"),
                                    delegate()
                                    {
                                        if (UtilG.ConvertToInt32(Dt.inst.mguide.Split(',')[1]) < 13)
                                        {
                                            UWinTool.ShowTextPrompt(UMain.mr, "请先建造魔法商店", 10);
                                        }
                                        else
                                        {
                                            RgNetwork.SendHttp(mRt, "field", string.Empty, 0);
                                        }
                                    },
                                    true,
                                    "前往战斗", "", "", "确定", 0,
                                    "磨练进度: " + tInt + "/3");
                                return;
                            }
                            // Past the dialog, the action depends on the activity id first (1001
                            // and 1002), then on tp14 (1 or 2). Any other combination does
                            // nothing.
                            if (mActivityID == 1001)
                            {
                                RgNetwork.SendHttp(mRt, "bag", "&a=101", 10);
                            }
                            else if (mActivityID == 1002)
                            {
                                RgNetwork.SendHttp(UMain.mr, "yibihua", string.Empty, 0);
                            }
                            else if (Dt.inst.dCbb.tp14 == 1)
                            {
                                mRt.UpdateWinBeach();
                            }
                            else if (Dt.inst.dCbb.tp14 == 2)
                            {
                                RgNetwork.SendHttp(mRt, "actfield", string.Empty, 0);
                            }
                        };
                    }
                }
            }
            else if (tMenuActCopy != null)
            {
                tMenuActCopy = UtilG.Destory<RgSprite>(tMenuActCopy);
            }


            if (mRt.uHomeInfo != null)
            {
                mRt.uHomeInfo.UpdateExchangeBtn();
            }
        }

        /// <summary>
        /// Blocks the quit-move button through mCantOut and marks the building currently being
        /// moved so it cannot be closed.
        /// </summary>
        public void SetCantOut()
        {
            mCantOut = true;
            UMain.mr.newBoard.mCurMoveBuild.mCanClose = false;
        }

        public void ClickBook()
        {
            UnityEngine.Debug.Log("点击了  书按钮==============");
            UnityEngine.Debug.Log("mIsOpenMenu" + mIsOpenMenu);
            // When the menu is closed, it opens with an unlock callback if a feature qualifies but
            // has no button yet. Make is checked before choose, so only one is added per opening.
            if (!mIsOpenMenu)
            {
                // Second mguide field at 13 or more with no make button: UnlockMake runs after the
                // open animation finishes.
                if (UtilG.ConvertToInt32(Dt.inst.mguide.Split(',')[1]) >= 13 && tMenuMake == null)
                {
                    OpenMenu(UnlockMake);
                }
                else if (UtilG.ConvertToInt32(Dt.inst.mguide.Split(',')[2]) >= 23 && tMenuChoose == null)
                {
                    OpenMenu(UnlockChoose);
                }
                else
                {
                    OpenMenu();
                }

            }
            else
            {
                CloseMenu();
            }
        }

        /// <summary>
        /// Creates the airship button once and restarts its countdown on every call. The old label
        /// and task are removed first, so repeated calls never run two countdowns on one button.
        /// </summary>
        public void CreatAriShipBtn()
        {
            if (mShipComeTime != null)
            {
                mShipComeTime = UtilG.Destory(mShipComeTime);
            }
            if (mCDTimeTask != null)
            {
                TaskManager.inst.StopTask(mCDTimeTask);
                mCDTimeTask = null;
            }
            if (tAirShip == null)
            {
                // The click handler is only attached inside this branch, when the sprite is first
                // created, so repeat calls do not add more handlers.
                tAirShip = RgCreator.CreateSprite(mMenuCont, "internalNGUI/Atlas/Base4/Base4", "airship_10", 506, 120, 2, UIWidget.Pivot.Center);
                
                // A countdown label is added only when tp8 parses to a positive number of seconds
                // and the player level in dCub.l is at least 16.
                if (int.Parse(Dt.inst.dCbb.tp8) > 0 && Dt.inst.dCub.l >= 16)
                {
                    mCurTimeCount = int.Parse(Dt.inst.dCbb.tp8);
                    mShipComeTime = RgCreator.CreateText(tAirShip.tf, string.Empty, 0, -62, tAirShip.Depth + 1, 18, UIWidget.Pivot.Center);
                    mShipComeTime.SetOutline(0x4D4D4DFF, 1, 1);
                    // UpdateCall runs while the countdown is active and FinishedCall runs at the
                    // end. The label passed in is the one FinishedCall later destroys.
                    mCDTimeTask = UtilUI.NewCountDown(mShipComeTime, mCurTimeCount, FinishedCall, UpdateCall);
                }

                tAirShip.GetEventLis(true, false, true).onClick += delegate(GameObject _go)
                    {
                        // Below level 16 the tap only explains the level requirement.
                        if (Dt.inst.dCub.l < 16)
                        {
                            UWinTool.ConfirmWinNew(mRt, "等级不足", "该功能16级开放", null, true, "确定", "", "", "", 0, "飞艇能够赚取大量的金钱和经验值");
                            return;
                        }
                        // Both branches send "shipping" unless the home info is in friend mode.
                        // When the airship already exists, the build-placement menu is closed
                        // first.
                        if (!mIsHasShip)
                        {
                            if (!UMain.mr.uHomeInfo.IsAskFriend)
                            {
                                RgNetwork.SendHttp(mRt, "shipping", string.Empty);
                            }
                        }
                        else
                        {
                            if (UMain.mr.uHomeInfo != null)
                            {
                                if (UMain.mr.uSetHadBuildMenu != null)
                                {
                                    UMain.mr.RemoveSetHadBuildMenu();
                                }
                                if (!UMain.mr.uHomeInfo.IsAskFriend)
                                {
                                    RgNetwork.SendHttp(mRt, "shipping", string.Empty);
                                }
                            }
                        }
                    };
            }
            else
            {
                // Button already exists: only the countdown label and task are rebuilt from the
                // current tp8 value.
                if (int.Parse(Dt.inst.dCbb.tp8) > 0 && Dt.inst.dCub.l >= 16)
                {
                    mCurTimeCount = int.Parse(Dt.inst.dCbb.tp8);
                    mShipComeTime = RgCreator.CreateText(tAirShip.tf, string.Empty, 0, -62, tAirShip.Depth + 1, 18, UIWidget.Pivot.Center);
                    mShipComeTime.SetOutline(0x4D4D4DFF, 1, 1);
                    mCDTimeTask = UtilUI.NewCountDown(mShipComeTime, mCurTimeCount, FinishedCall, UpdateCall);
                }
            }
        }


        /// <summary>
        /// Lowers the remaining seconds by the frame time and stops lowering at 0. For example, 10
        /// s at 0.02 s per frame reaches 0 after about 500 frames.
        /// </summary>
        public void UpdateCall()
        {
            if (mCurTimeCount > 0)
            {
                mCurTimeCount -= Time.deltaTime;
            }
        }

        /// <summary>
        /// Clears the task reference before destroying the label, so the next CreatAriShipBtn call
        /// does not try to stop a finished task.
        /// </summary>
        public void FinishedCall()
        {
            mCDTimeTask = null;
            if (mShipComeTime != null)
            {
                mShipComeTime = UtilG.Destory(mShipComeTime);
            }
        }

        /// <summary>
        /// Creates the main-tip button at most once. It does nothing while the button exists or
        /// while mMenuCont has not been built.
        /// </summary>
        public void ShowMainTip()
        {
            if (tMenuMainTip != null || mMenuCont == null)
                return;
            tMenuMainTip = RgCreator.CreateSprite(mMenuCont, "internalNGUI/Atlas/Base5/Base5", "menu_mine", -508, -260, 10, UIWidget.Pivot.Center);
            tMenuMainTip.GetEventLis(true, false, true).onClick += delegate(GameObject _go)
            {
                // While the second mguide field is below 15, the tap opens a confirm dialog
                // instead of sending "maintip". In that dialog, the "field" request is only sent
                // once the same field reaches 13.
                if (int.Parse(Dt.inst.mguide.Split(',')[1]) < 15)
                {

                    UWinTool.ConfirmWinNew(mRt, "矿山",
                        MultiLanguage.inst.Format("15859"),
                        delegate()
                        {
                            if (UtilG.ConvertToInt32(Dt.inst.mguide.Split(',')[1]) < 13)
                            {
                                UWinTool.ShowTextPrompt(UMain.mr, "请先建造魔法商店", 10);
                            }
                            else
                            {
                                RgNetwork.SendHttp(mRt, "field", string.Empty, 0);
                            }
                        },
                        true,
                        "前往传送门", "", "", "取消", 0, "矿山能够持续生产各种材料");
                    return;
                }
                RgNetwork.SendHttp(mRt, "maintip", string.Empty, 0);
            };
        }


        /// <summary>
        /// Builds a pop-up from tp12, which is split on ';' and needs at least three parts: a
        /// title, a body line and a third text placed at the right.
        /// </summary>
        public void TaskTipInfo()
        {
            if (!string.IsNullOrEmpty(Dt.inst.dCbb.tp12))
            {
                // This local tCont is separate from the field of the same name. The click handler
                // below destroys only this pop-up's container.
                RgContainer tCont = RgCreator.CreateContainer(mRt, "priceCont", 0, 0, 5, 0);
                tCont.SetPanel().depth = 10;
                UtilUI.CreateCoverLayer(tCont, 0x000000ff, 0.01f, -1);

                tTaskBg1 = UtilG.Destory(tTaskBg1);
                tTaskBg1 = RgCreator.CreateTexture(tCont, "externalNGUI/Textures/price_up", "price_up", 0, -145, 10, UIWidget.Pivot.Center, false);
                // The background starts at scale 0 and grows to 1 over 0.5 s, so the pop-up pops
                // in.
                tTaskBg1.SetScale(0);
                tTaskBg1.SetTweenTowardScale(1, 0.5f, UITweener.Style.Once, UITweener.Method.EaseOut);

                string[] showTip = Dt.inst.dCbb.tp12.Split(';');
                RgLabel tTipLabel0 = RgCreator.CreateText(tTaskBg1.tf, showTip[0], 80, 50, tTaskBg1.Depth + 1, 30, UIWidget.Pivot.Center);
                tTipLabel0.SetColor(0x4d4d4dff);
                RgLabel tTipLabel1 = RgCreator.CreateText(tTaskBg1.tf, showTip[1], 80, 0, tTaskBg1.Depth + 1, 24, UIWidget.Pivot.Center);
                tTipLabel1.SetColor(Color.black);
                RgLabel tTipLabel2 = RgCreator.CreateText(tTaskBg1.tf, showTip[2], 350, 50, tTaskBg1.Depth + 1, 25, UIWidget.Pivot.Center);
                tTipLabel2.SetColor(0xf54d69ff);

                // A near-transparent 1136x600 sprite drawn above the pop-up catches a tap anywhere
                // on screen to dismiss it.
                RgSprite tShowMask = RgCreator.CreateSprite(tCont, "internalNGUI/Atlas/Base/Base", "white_bg", 0, 0, tTaskBg1.Depth + 10, UIWidget.Pivot.Center);
                tShowMask.SetWH(1136, 600);
                tShowMask.SetAlpha(0.01f);
                tShowMask.GetEventLis(true, false, true).onClick += delegate(GameObject a)
                {
                    // The container is destroyed only after the shrink tween ends, so the closing
                    // animation plays out.
                    TweenScale tts = tTaskBg1.SetTweenTowardScale(0, 0.5f, UITweener.Style.Once, UITweener.Method.EaseOut);
                    EventDelegate.Add(tts.onFinished, delegate()
                    {
                        tCont = UtilG.Destory(tCont);
                    }, true);
                };
            }
        }

        // 添加菜单项
        public void AddMenuBtns()
        {
            // During a maze run no feature buttons are built, and the existing ones are left as
            // they are.
            if (MazeMgr.inst.mIsMazeStart)
                return;
            
            // The button container is recreated under the book sprite, so the whole row moves with
            // the book button.
            mMenuBtnsCont = UtilG.Destory<RgContainer>(mMenuBtnsCont);
            mMenuBtnsCont = RgCreator.CreateContainer(tMenuBook.tf, "mMenuBtnsCont", 0, 0, 0);

            // The lists and the counter are reset before any button is constructed, so rebuilding
            // starts from an empty row.
            tMenuBtns = new List<MenuBtns>();
            tMenus = new List<RgContainer>();
            BtnNums = 0;

            #region 建造
            // The captured value is always 2, so this button always requests "bshop" with "&a=2".
            int BuildIndex = 2;
            tMenuBtns.Add(new MenuBtns(BtnNums, this, "menu_build", delegate()
            {
                RgNetwork.SendHttp(mRt, "bshop", "&a=" + BuildIndex);
            }, out tMenuBuild));

            #endregion

            #region 移动
            tMenuBtns.Add(new MenuBtns(BtnNums, this, "menu_move", delegate()
            {
                // Slides the home UI out before entering edit mode. The IS_SET_BUILD check keeps a
                // second tap from restarting an edit that is already running.
                BackShow(false);

                if (!Cf.IS_SET_BUILD)
                {
                    Cf.IS_SET_BUILD = true;
                    UMain.mr.newBoard.StartEdit();
                    UMain.mr.UpdateWinMiniDepot();
                }
            }, out tMenuMove));

            #endregion

            #region 好友

            tMenuBtns.Add(new MenuBtns(BtnNums, this, "menu_friend", delegate()
            {
                // While the sixth mguide field is below 29, a mailbox dialog replaces the friend
                // list. In that dialog, a second mguide field below 11 leads to another dialog
                // whose target shop page depends on whether the first field has reached 6.
                if (int.Parse((Dt.inst.mguide).Split(',')[5]) < 29)
                {
                    UWinTool.ConfirmWinNew(mRt, "邮箱",
                        MultiLanguage.inst.Format("15860"),
                        delegate()
                        {

                            if (int.Parse((Dt.inst.mguide).Split(',')[1]) < 11)
                            {
                                UWinTool.ConfirmWinNew(UMain.mr, "提示",
                                    MultiLanguage.inst.Format("15850"),
                                    delegate()
                                    {
                                        if (UtilG.ConvertToInt32(Dt.inst.mguide.Split(',')[0]) >= 6)
                                        {
                                            RgNetwork.SendHttp(UMain.mr, "bshop", "&a=3", 5);
                                        }
                                        else
                                        {
                                            RgNetwork.SendHttp(UMain.mr, "bshop", "&a=2");
                                        }
                                    },
                                    true, "前往建设", "", "", "确定",
                                    0,
                                    "");
                            }
                            else
                            {
                                RgNetwork.SendHttp(UMain.mr, "mail");
                            }
                        },
                        true, "前往邮箱", "", "", "取消",
                        0,
                        "邮箱内会收到各方发送的感谢信");
                    return;
                }
                RgNetwork.SendHttp(mRt, "friendlist");
            }, out tMenuFriend));

            #endregion

            #region 宿舍

            tMenuBtns.Add(new MenuBtns(BtnNums, this, "menu_dorm", delegate()
            {
                RgNetwork.SendHttp(mRt, "dorm", string.Empty, 1);
            }, out tMenuDormitory));
            #endregion

            #region 排行
            tMenuBtns.Add(new MenuBtns(BtnNums, this, "menu_paihang", delegate()
            {
                RgNetwork.SendHttp(mRt, "ranking", "&a=3");
            }, out tMenuPaihang));
            #endregion

            #region 锻造

            // The make button is only built once the second mguide field reaches 13. Before that,
            // ClickBook adds it later through UnlockMake.
            if (UtilG.ConvertToInt32(Dt.inst.mguide.Split(',')[1]) >= 13)
            {
                tMenuBtns.Add(new MenuBtns(BtnNums, this, "menu_make", delegate()
                {
                    // With the second field at 14 or more and the third below 26, the tap opens a
                    // portal dialog instead of "make".
                    if ( int.Parse((Dt.inst.mguide).Split(',')[1]) >= 14 && int.Parse((Dt.inst.mguide).Split(',')[2]) < 26 )
                    {
                        UWinTool.ConfirmWinNew(UMain.mr, "提示",
                            MultiLanguage.inst.Format("15851"),
                            delegate()
                            {
                                if (UtilG.ConvertToInt32(Dt.inst.mguide.Split(',')[1]) < 13)
                                {
                                    UWinTool.ShowTextPrompt(UMain.mr, "请先建造魔法商店", 10);
                                }
                                else
                                {
                                    RgNetwork.SendHttp(mRt, "field", string.Empty, 0);
                                }
                            },
                            true, "前往传送门", "", "", "确定",
                            0,
                            "传送门能够获取大量打造素材");
                        return;
                    }
                    RgNetwork.SendHttp(mRt, "make", "&a=1");
                }, out tMenuMake));
            }
            #endregion

            #region 幸运boss
            // The choose button is built only when the third mguide field is at least 24.
            if (UtilG.ConvertToInt32(Dt.inst.mguide.Split(',')[2]) >= 24)
            {
                tMenuBtns.Add(new MenuBtns(BtnNums, this, "menu_choose", delegate()
                {
                    RgNetwork.SendHttp(mRt, "gacha");
                }, out tMenuChoose));
            }
            #endregion

            // Refreshes the "new" badges now that the button sprites, and mMenuBtnsCont, exist.
            CheckCbbNewSign();
        }

        //宿舍
        public void UnlockDorm()
        {
            // Adds the dorm button only if it is missing, so repeated calls add at most one.
            if (tMenuDormitory == null)
            {
                tMenuBtns.Add(new MenuBtns(BtnNums, this, "menu_dorm", delegate()
                {
                    RgNetwork.SendHttp(mRt, "dorm", string.Empty, 1);
                }, out tMenuDormitory));
            }
        }

        //锻造
        public void UnlockMake()
        {
            // Adds the make button if it is missing. Unlike the one built in AddMenuBtns, its
            // click always sends "make" directly, and it passes the extra true flag to MenuBtns.
            if (tMenuMake == null)
            {
                tMenuBtns.Add(new MenuBtns(BtnNums, this, "menu_make", delegate()
                {
                    RgNetwork.SendHttp(mRt, "make", "&a=1");
                }, out tMenuMake, true));
            }
        }

        //幸运boss
        public void UnlockChoose()
        {
            // Adds the choose button if it is missing, with the same extra true flag as
            // UnlockMake.
            if (tMenuChoose == null)
            {
                tMenuBtns.Add(new MenuBtns(BtnNums, this, "menu_choose", delegate()
                {
                    RgNetwork.SendHttp(mRt, "gacha");
                }, out tMenuChoose, true));
            }
        }

        #region 仓库 StoreMenu
        public void UpdateStoreData()
        {
            // This relies on mCrbItemList being at least as long as mStoreItemIDList, with
            // matching order. New rows are added for each id not yet in the dictionary.
            for (int i = 0; i < mStoreItemIDList.Count; i++)
            {
                if (mStoreItemDic.ContainsKey(mStoreItemIDList[i]))
                {
                    mStoreItemDic[mStoreItemIDList[i]].itemNum.Text = "" + mCrbItemList[i];
                }
                else
                {
                    StoreItem tStoreItem = new StoreItem();
                    obdelin.CONFIG_RESOURCE tConfigResource = TableMgr.inst.GetResDataById(mStoreItemIDList[i]);
                    tStoreItem.itemId = mStoreItemIDList[i];
                    // Rows stack downward by the number already in the dictionary: the first row
                    // sits at y 250, the second at 180, the third at 110.
                    tStoreItem.itemCont = RgCreator.CreateContainer(tStoreMask, "itemCont", 0, 250 - 70 * mStoreItemDic.Count, tStoreMask.Depth + 1, 0);

                    // 按下时 信息背景
                    tStoreItem.itemBgCase = RgCreator.CreateSprite(tStoreItem.itemCont, "internalNGUI/Atlas/Base2/Base2", "store_01", -5, 0, tStoreItem.itemCont.Depth + 1, UIWidget.Pivot.Center);
                    tStoreItem.itemBg = RgCreator.CreateSprite(tStoreItem.itemBgCase.tf, "internalNGUI/Atlas/Base2/Base2", "binfo_03", -98, 0, tStoreItem.itemBgCase.Depth + 1, UIWidget.Pivot.Center);
                    tStoreItem.itemBg.SetScale(0.7f);
                    // tConfigResource is used without a null check, so every id in
                    // mStoreItemIDList needs a resource entry.
                    tStoreItem.itemName = RgCreator.CreateText(tStoreItem.itemBgCase.tf, MultiLanguage.inst.Format(tConfigResource.name), -55, 10, tStoreItem.itemBgCase.Depth + 1, 17, UIWidget.Pivot.Left);
                    tStoreItem.itemName.SetColor(0x4e4d4bff);
                    tStoreItem.itemNum = RgCreator.CreateText(tStoreItem.itemBgCase.tf, "" + mCrbItemList[i], 110, -18, tStoreItem.itemBgCase.Depth + 1, 17, UIWidget.Pivot.Right);
                    tStoreItem.itemNum.SetColor(0x42a544ff);


                    // 图标
                    tStoreItem.itemIcon = RgCreator.CreateSprite(tStoreItem.itemBg.tf, "externalNGUI/Atlas/Item/Item", tConfigResource.classify, 0, 0, tStoreItem.itemBg.Depth + 1, UIWidget.Pivot.Center);

                    // 向左箭头 小光头
                    for (int j = 0; j < 3; j++)
                    {
                        RgSprite tIconJian = RgCreator.CreateSprite(tStoreItem.itemBgCase.tf, "internalNGUI/Atlas/Base2/Base2", "store_03", 115 - j * 21, 10, tStoreItem.itemBgCase.Depth + 1, UIWidget.Pivot.Right);
                    }

                    // Links the storage background to the scroll view so dragging on it scrolls
                    // the list.
                    mStoreBg.SetDrag(scrollView);
                    mStoreItemDic.Add(tStoreItem.itemId, tStoreItem);
                }
            }
        }
        #endregion

        #region 

        /// <summary>
        /// Leaves move mode. The edit flag is cleared, the board's edit state is refreshed and then
        /// closed, the moving building is released, and building transparency is restored.
        /// </summary>
        public void QuitMove()
        {
            tQuitMove.active = false;
            Cf.IS_SET_BUILD = false;
            UMain.mr.newBoard.CloseEditRefresh();
            UMain.mr.newBoard.CloseEdit();
            UMain.mr.newBoard.mCurMoveBuild = null;
            UMain.mr.newBoard.RecoverBuildAlpha();
        }

        #endregion

        // Buff
        void OnBuffPress(GameObject _obj, bool _pressed)
        {
            if (_pressed)
            {
                UnityEngine.Debug.Log("按下 Buff =============");
                UWinTool.ShowTextPrompt(mMenuCont, "buff信息buff信息buff信息", 10);
            }
        }

        // 放鬼
        void OnClickHaunt(GameObject go)
        {
            UnityEngine.Debug.Log("进行  放鬼==============");
            // Sends an "action" request with key e5 for the player id in dCub.i. The sell, hustle
            // and skill handlers below follow the same pattern with their own keys.
            RgNetwork.SendHttp(mRt, "action", "&key=e5&fid=" + Dt.inst.dCub.i, 1);
        }

        // 摆摊
        void OnClickSell(GameObject go)
        {
            UnityEngine.Debug.Log("进行  摆摊==============");

            RgNetwork.SendHttp(mRt, "action", "&key=e6&fid=" + Dt.inst.dCub.i, 1);

        }

        // 拉客
        void OnClickHustle(GameObject go)
        {
            UnityEngine.Debug.Log("进行  拉客==============");

            RgNetwork.SendHttp(mRt, "action", "&key=e7&fid=" + Dt.inst.dCub.i, 1);

        }

        // 技能点击回调
        private void SkillOnClick(GameObject go)
        {
            // The skill id comes from the parameter stored on the clicked object's listener and is
            // sent as the "a" argument with key e9.
            int tSkillID = (int)RgView.GetListener(go).parameter;

            UnityEngine.Debug.Log("好友ID：：：：：：" + Dt.inst.dCub.i);
            UnityEngine.Debug.Log("点击的技能 ID 为==========" + tSkillID);

            RgNetwork.SendHttp(mRt, "action", "&key=e9&fid=" + Dt.inst.dCub.i + "&a=" + tSkillID, 1);
        }


        /// <summary>
        /// With true, it hides the quit-move button and slides the home UI back in, unless the mini
        /// depot window is open. With false, it slides the UI out and calls ShowQuitMove when that
        /// finishes.
        /// </summary>
        public void BackShow(bool isOpenBook = true)
        {
            if (isOpenBook)
            {
                tQuitMove.active = false;
                if (mRt.uWinMiniDepot == null)
                {
                    UMain.mr.uHomeInfo.SetUEIn();
                }

            }
            else
            {
                UMain.mr.uHomeInfo.SetUEOut(ShowQuitMove);
            }
        }

        /// <summary>
        /// The quit-move button is shown only while no mini depot window is open.
        /// </summary>
        public void ShowQuitMove()
        {
            if (mRt.uWinMiniDepot != null)
            {
                tQuitMove.active = false;
            }
            else
            {
                tQuitMove.active = true;
            }
        }

        /// <summary>
        /// Syncs the "new" badges with the flags in Dt.inst.dCbb. Each badge is created once when
        /// its flag is set and destroyed when the flag clears, unless a lesson flag keeps it.
        /// </summary>
        public void CheckCbbNewSign()
        {
            // Checks the menu reached through UMain.mr rather than this instance. Nothing is done
            // until that menu's button row has been built.
            if (UMain.mr.menu.mMenuBtnsCont == null)
            {
                return;
            }

            // Badges are skipped while visiting a friend's home or when the home-info window is
            // missing.
            if (UMain.mr.uHomeInfo == null || UMain.mr.uHomeInfo.IsAskFriend)
            {
                return;
            }

            UMain.mr.newBoard.CheckSignsNew();
            UMain.mr.uHomeInfo.CheckSignsNew();

            if (mRt.uWinActivity != null)
            {
                mRt.uWinActivity.UpdateTipInfo();
            }

            // The book badge shows when any of the friend, build or make flags is set. tp4 counts
            // as set if it contains a "1" anywhere.
            if (Dt.inst.dCbb.tp2 == 1 || Dt.inst.dCbb.tp4.Contains("1") || Dt.inst.dCbb.tp6 == 1)
            {
                if (mNewBookSign == null && tMenuBook != null)
                    mNewBookSign = RgCreator.CreateSprite(tMenuBook.tf, "internalNGUI/Atlas/Base5/Base5", "new02", 42, 42, tMenuBook.Depth + 1, UIWidget.Pivot.Center);
            }
            else
            {
                if (mNewBookSign != null && !LessonMgr.inst.lessonTipForBook)
                {
                    mNewBookSign = UtilG.Destory(mNewBookSign);
                }
            }


            if (Dt.inst.dCbb.tp6 == 1)
            {
                if (mNewMakeSign == null && tMenuMake != null)
                {
                    mNewMakeSign = RgCreator.CreateSprite(tMenuMake.tf, "internalNGUI/Atlas/Base5/Base5", "new02", 35, 35, tMenuMake.Depth + 1, UIWidget.Pivot.Center);
                }
            }
            else
            {
                if (mNewMakeSign != null)
                {
                    mNewMakeSign = UtilG.Destory(mNewMakeSign);
                }
            }

            if (Dt.inst.dCbb.tp4.Contains("1"))
            {
                if (mNewBuildSign == null && tMenuBuild != null)
                {
                    mNewBuildSign = RgCreator.CreateSprite(tMenuBuild.tf, "internalNGUI/Atlas/Base5/Base5", "new02", 35, 35, tMenuBuild.Depth + 1, UIWidget.Pivot.Center);
                }
            }
            else
            {
                if (mNewBuildSign != null && !LessonMgr.inst.lessonTipForBuild)
                {
                    mNewBuildSign = UtilG.Destory(mNewBuildSign);
                }
            }

            // tp4 holds comma-separated flags that match shop tabs mBtns[0], [1] and [2]. For
            // "0,1,0" only the second tab gets a badge, and the first and third badges are
            // removed. At least three fields are needed.
            if (Dt.inst.dCbb.tp4.Split(',')[0] == "1")
            {
                if (UMain.mr.uWinShop != null && UMain.mr.uWinShop.mItemType == ItemType.Shop && UMain.mr.uWinShop.TipForJianShe == null)
                {
                    UMain.mr.uWinShop.TipForJianShe = RgCreator.CreateSprite(UMain.mr.uWinShop.mBtns[0].tf, "internalNGUI/Atlas/Base5/Base5", "new02", 40, 20, UMain.mr.uWinShop.mBtns[1].Depth + 1, UIWidget.Pivot.Center);
                }
            }
            else
            {
                if (UMain.mr.uWinShop != null)
                {
                    UMain.mr.uWinShop.TipForJianShe = UtilG.Destory(UMain.mr.uWinShop.TipForJianShe);
                }
            }

            // The second tab's badge also shows while the magic-shop lesson tip is active, even
            // when its tp4 flag is not "1".
            if (Dt.inst.dCbb.tp4.Split(',')[1] == "1" || LessonMgr.inst.lessonTipForMagicShop)
            {
                if (UMain.mr.uWinShop != null && UMain.mr.uWinShop.mItemType == ItemType.Shop && UMain.mr.uWinShop.TipForYuLe == null)
                {
                    UMain.mr.uWinShop.TipForYuLe = RgCreator.CreateSprite(UMain.mr.uWinShop.mBtns[1].tf, "internalNGUI/Atlas/Base5/Base5", "new02", 40, 20, UMain.mr.uWinShop.mBtns[1].Depth + 1, UIWidget.Pivot.Center);
                }
            }
            else
            {
                if (UMain.mr.uWinShop != null)
                {
                    UMain.mr.uWinShop.TipForYuLe = UtilG.Destory(UMain.mr.uWinShop.TipForYuLe);
                }
            }

            if (Dt.inst.dCbb.tp4.Split(',')[2] == "1")
            {
                if (UMain.mr.uWinShop != null && UMain.mr.uWinShop.mItemType == ItemType.Shop && UMain.mr.uWinShop.TipForJingGuan == null)
                {
                    UMain.mr.uWinShop.TipForJingGuan = RgCreator.CreateSprite(UMain.mr.uWinShop.mBtns[2].tf, "internalNGUI/Atlas/Base5/Base5", "new02", 40, 20, UMain.mr.uWinShop.mBtns[1].Depth + 1, UIWidget.Pivot.Center);
                }
            }
            else
            {
                if (UMain.mr.uWinShop != null)
                {
                    UMain.mr.uWinShop.TipForJingGuan = UtilG.Destory(UMain.mr.uWinShop.TipForJingGuan);
                }
            }

            if (Dt.inst.dCbb.tp2 == 1)// 好友
            {
                if (mNewFriendSign == null && tMenuFriend != null)
                {
                    mNewFriendSign = RgCreator.CreateSprite(tMenuFriend.tf, "internalNGUI/Atlas/Base5/Base5", "new02", 35, 35, tMenuBuild.Depth + 1, UIWidget.Pivot.Center);
                }
                // The friend window's tip is always destroyed first and then recreated only for
                // the list or request views. This keeps at most one tip when the view changes.
                if (UMain.mr.uWinFriend != null)
                {
                    UMain.mr.uWinFriend.mFriendTip = UtilG.Destory(UMain.mr.uWinFriend.mFriendTip);
                    
                    if (UMain.mr.uWinFriend.mCurShowType == UWinFriend.ShowType.LieBiao)
                    {
                        UMain.mr.uWinFriend.mFriendTip = RgCreator.CreateSprite(UMain.mr.uWinFriend.tRightLabel.tf, "internalNGUI/Atlas/Base5/Base5", "new02", 50, 30, UMain.mr.uWinFriend.tRightLabel.Depth + 1, UIWidget.Pivot.Center);
                    }
                    if (UMain.mr.uWinFriend.mCurShowType == UWinFriend.ShowType.QingQiu)
                    {
                        UMain.mr.uWinFriend.mFriendTip = RgCreator.CreateSprite(UMain.mr.uWinFriend.tRightLabel.tf, "internalNGUI/Atlas/Base5/Base5", "new02", 50, 30, UMain.mr.uWinFriend.tRightLabel.Depth + 1, UIWidget.Pivot.Center);
                    }
                }
            }
            else
            {
                if (UMain.mr.uWinFriend != null)
                {
                    UMain.mr.uWinFriend.mFriendTip = UtilG.Destory(UMain.mr.uWinFriend.mFriendTip);
                }
                if (mNewFriendSign != null)
                {
                    mNewFriendSign = UtilG.Destory(mNewFriendSign);
                }
            }
        }


        /// <summary>
        /// Shrinks and fades each item, and optionally calls _end when the animation completes. The
        /// book badge is shown again while the menu is closed.
        /// </summary>
        public void CloseMenu(MDele.MCallback _end = null)
        {
            if (mNewBookSign != null)
            {
                mNewBookSign.active = true;
            }
                
            TweenScale tts = null;
            for (int i = 0; i < tMenus.Count; i++)
            {
                // Durations drop by 0.1 s per index (0.7, 0.6, 0.5 ...), so later items close
                // sooner and the first item finishes last.
                tMenus[i].SetTweenTowardAlpha(0, 0.7f - i * 0.1f, UITweener.Style.Once);
                if (i == 0)
                {
                    // Only the first item's tween is kept because it is the longest. _end is
                    // attached to it so it runs after every item has closed.
                    tts = tMenus[i].SetTweenTowardScale(0, 0.7f - i * 0.1f, UITweener.Style.Once, UITweener.Method.EaseIn);
                }
                else
                {
                    tMenus[i].SetTweenTowardScale(0, 0.7f - i * 0.1f, UITweener.Style.Once, UITweener.Method.EaseIn);
                }
            }
            mIsOpenMenu = false;
            if (_end != null)
            {
                EventDelegate.Add(tts.onFinished, delegate()
                    {
                        _end();
                    }, true);
            }
        }
      
        /// <summary>
        /// Pops each item in with staggered tweens and runs tCall once the last item has fully
        /// faded in. The book badge is hidden while the menu is open.
        /// </summary>
        public void OpenMenu(EventDelegate.Callback tCall = null)
        {
            if (mNewBookSign != null)
            {
                mNewBookSign.active = false;
            }

            if (UMain.mr.uSetHadBuildMenu != null)
            {
                UMain.mr.RemoveSetHadBuildMenu();
            }

            // This counter is shared by all the callbacks below instead of using i. The n-th
            // callback to fire handles tMenus[n], which matches list order because shorter tweens
            // finish first.
            int mMenuIndex = 0;
            TweenColor ttc = null;
            for (int i = 0; i < tMenus.Count; i++)  // 菜单栏
            {
                // For item 2, scaling takes 0.4 s, the fade to 0.25 alpha ends at 0.25 s, and the
                // follow-up fade to full alpha then takes 0.35 s.
                tMenus[i].SetTweenTowardScale(1.0f, 0.2f + i * 0.1f, UITweener.Style.Once, UITweener.Method.EaseOut);
                TweenColor trc = tMenus[i].SetTweenTowardAlpha(0.25f, 0.05f + i * 0.1f, UITweener.Style.Once);
                EventDelegate.Add(trc.onFinished, delegate()
                {
                    ttc = tMenus[mMenuIndex].SetTweenTowardAlpha(1.0f, 0.15f + mMenuIndex * 0.1f, UITweener.Style.Once);
                    Effect tWaveEffect = CreatMenuEffect(tMenus[mMenuIndex], "Icon_wave");
                    // tCall is attached to the final fade of the last item, so an unlock button is
                    // added only after the whole menu is visible.
                    if (mMenuIndex == tMenus.Count - 1 && tCall != null)
                    {
                        EventDelegate.Add(ttc.onFinished, tCall, true);
                    }
                    mMenuIndex++;
                }
                , true);
            }
            mIsOpenMenu = true;
        }


        /// <summary>
        /// Creates a scene effect, parents it to the container at local origin with unit scale so
        /// it follows the menu item, and schedules its removal after time seconds (1 s by default).
        /// </summary>
        public Effect CreatMenuEffect(RgContainer cont, string eName, float time = 1f)
        {
            Effect e = EffectMgr.inst.AddEffect(Vector3.zero, EffectType.SceneEffect, eName);
            e.Go.transform.parent = cont.tf;
            e.Go.transform.localPosition = Vector3.zero;
            e.Go.transform.localScale = Vector3.one;
            e.RemoveEffect(time);
            return e;
        }


    }
}
