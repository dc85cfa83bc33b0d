/*
 * Runs a pet egg capsule window through three states read from Dt.inst.dMgPet.flag: buying an egg,
 * waiting out a hatch countdown that can be shortened, and claiming the hatched reward. Init
 * builds the shared frame once, then either the three-button buy or speed-up panel (AddBuyEgg) or
 * the hatched NPC panel (AddNpc), and registers AddStarRotation as an update callback that
 * CloseWin removes. A button click asks for confirmation; ConfirmBtn then sends an HTTP action and
 * locks the window by clearing isChooseOver and detaching CloseWin, and InitState undoes that
 * lock. UpdateForEgg shakes the machine, drops the egg and refreshes the buttons, while the
 * countdown from CreatTimeClock ends in FinishedCall and AddNpc, where clicking the egg sends the
 * claim request.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Net.Sockets;
namespace com.rg.VeldeTor
{
    //扭蛋
    public class UWinToyEgg : UWin
    {
        /// <summary>
        /// Holds the widgets and cost data for one of the three left-side buttons. mIndex is
        /// 1-based and serves as the request argument, the egg config id before purchase, and the
        /// multiplier for minutes (mIndex * 10) after purchase. mCostName is a sprite name in the
        /// Item atlas: "silver" before purchase, otherwise the cost row's type or the resource
        /// row's icon.
        /// </summary>
        public class BtnItem
        {
            public RgSprite mBtnBg;
            public RgSprite mCostBg;
            public RgSprite mCostIcon;
            public int mCostNum;
            public string mCostName;
            public string mName;
            public RgLabel mCostLabel;
            public RgLabel mMsg;
            public int mIndex;
            public RgSprite mEggIcon;

            /// <summary>
            /// Filled only after purchase: mEggCostData always, then mResData when its style is "1"
            /// and mItemData otherwise.
            /// </summary>
            public obdelin.CONFIG_EGGCOST mEggCostData;
            public obdelin.CONFIG_ITEM mItemData;
            public obdelin.CONFIG_RESOURCE mResData;
        }
        private UMain mRt;
        //整个弹框
        private RgContainer mToyEggMain;
        //左侧npc
        private RgContainer mLeftCont;
        //创建宠物蛋的容器
        private RgContainer tWinCont;
        private RgSprite tTenEggsBg;
        //星星
        private RgSprite tStar1;
        private RgSprite tStar2;
        private RgSprite tStar3;
        //创建宠物蛋材质
        private RgTexture tCreatEggBg;
        //掉落的宠物蛋
        private RgSprite fallEggIcon;
        //扭蛋蛋的id
        private string tEggIconName = string.Empty;
        string checkInfo = string.Empty;
        int tEggIndex = 0;
        private ChooseEggType chooseEggType;
        //是否变大
        private bool isEnlarge = false;
        //退出按钮
        private UIEventListener uClickCancel;
        //孵蛋的Top的名字
        private RgSprite mTopName;
        //时间背景
        private RgSprite mTimeBg;
        //时间
        private RgLabel mTimeLabe;
        /// <summary>
        /// Seeded from Dt.inst.dMgPet.time in CreatTimeClock and UpdateTimeInfo and lowered by
        /// UpdateCall while positive.
        /// </summary>
        private float mCurCountDownTime;
        /// <summary>
        /// Current x and y scale of tStar2, swinging between about 0.8 and 1 in AddStarRotation.
        /// </summary>
        private float mScaleIndex = 1;
        /// <summary>
        /// Handle of the countdown from UtilUI.NewCountDown; it is stopped and nulled before a new
        /// countdown and on close, and nulled in FinishedCall.
        /// </summary>
        private ITask mCDTimeTask;
        //判断是否已经购买扭蛋
        private bool mHasBuyEgg = false;
        /// <summary>
        /// True while a button click may open a confirmation; ConfirmBtn clears it, so further
        /// clicks do nothing until InitState sets it again.
        /// </summary>
        public bool isChooseOver = true;
        private int mBtnIndex;
        public ITask[] mEyeTask;
        public RgSprite mNpcMouth;
        //孵化完成背景
        private RgSprite mFinishBg;
        //点击领取宠物蛋
        private UIEventListener mGotGiftClick;
        private Effect mEggCenter;
        /// <summary>
        /// Set on the first egg click after hatching so GotGiftClick sends one claim request; reset
        /// by the reward popup's confirm button.
        /// </summary>
        private bool mIsGotGift = false;
        /// <summary>
        /// Rebuilt by AddBuyEgg and reused by UpdateBtnInfo, which only updates the widgets already
        /// held in it.
        /// </summary>
        List<BtnItem> mBtnList = new List<BtnItem>();
        public UWinToyEgg()
        {

        }
        public override void Init(UMain _rt)
        {
            base.Init(_rt);
            mRt = _rt;
            AddStatic();
            //A 为未购买宠物蛋，B 为购买宠物蛋但宠物蛋还未成功，C 为宠物蛋孵化成功
            if (Dt.inst.dMgPet.flag == 2) //C
            {
                // A hatched egg goes straight to the NPC panel; no buy buttons are built, so
                // mBtnList stays empty.
                AddNpc();
            }
            else
            {
                // Other flag values reach AddBuyEgg, which itself tells flag 1 apart from the
                // rest.
                AddBuyEgg();
            }
            // Registered as an update callback; CloseWin unregisters it.
            RegisterUpdate(AddStarRotation);
        }
        public void AddStatic()
        {
            // The left panel, the hatch machine and the reward popup are all created under
            // mToyEggMain, which CloseWin passes to UtilG.Destory as one unit.
            mToyEggMain = RgCreator.CreateContainer(this, "mToyEggMain");
            UtilUI.CreateCoverLayer(mToyEggMain, 255, 0.5f, -1);
            Debug.Log("扭蛋！！！！");
            RgTexture tBg = RgCreator.CreateTexture(mToyEggMain, "externalNGUI/Textures/toyEgg01", "toyEgg01",
             0, 0, BASE_DEPTH);
            tBg.GetCollider();

            //创建宠物蛋
            tCreatEggBg = RgCreator.CreateTexture(mToyEggMain, "externalNGUI/Textures/toyEgg03", "toyEgg03",
             250, -310, BASE_DEPTH + 3, UIWidget.Pivot.Bottom);
            // The listener is fetched now, but GotGiftClick is attached only in AddNpc once the
            // egg has hatched, and detached by the reward popup's confirm.
            mGotGiftClick = tCreatEggBg.GetEventLis(false, false, true);
            RgSprite tEggCenter = RgCreator.CreateSprite(tCreatEggBg.tf, "internalNGUI/Atlas/Base/Base", "toyEgg_04"
            , 0, 186, tCreatEggBg.Depth - 2);

            //创建星星
            tStar1 = RgCreator.CreateSprite(mToyEggMain, "internalNGUI/Atlas/Base/Base", "toyEgg_02"
            , 517, 189, BASE_DEPTH + 2);
            //大星星
            tStar2 = RgCreator.CreateSprite(mToyEggMain, "internalNGUI/Atlas/Base/Base", "toyEgg_02"
            , 465, 227, BASE_DEPTH + 2);
            tStar3 = RgCreator.CreateSprite(mToyEggMain, "internalNGUI/Atlas/Base/Base", "toyEgg_02"
            , 400, 240, BASE_DEPTH + 2);
            // tStar2 keeps full scale here because AddStarRotation drives its scale each call.
            tStar1.SetScale(0.6f);
            tStar3.SetScale(0.6f);
            RgSprite tNiuDanJi = RgCreator.CreateSprite(mToyEggMain, "internalNGUI/Atlas/Text/Text", "niudanji"
            , 340, 240, BASE_DEPTH + 4);
            // The title sprite gets a starting tilt, then rotation and scale tweens that ping-pong
            // back and forth.
            tNiuDanJi.SetRot(Quaternion.Euler(-2f, -2.5f, -2.5f));
            tNiuDanJi.SetTweenRot(4f, 5.0f, 5.0f, 1f, UITweener.Style.PingPong);
            tNiuDanJi.SetTweenScale(0.95f, 1f, UITweener.Style.PingPong, UITweener.Method.EaseOut);

            //右上方退出
            RgSprite tCancel = RgCreator.CreateSprite(tBg.tf,
             "internalNGUI/Atlas/Base/Base", "btn_close4", 520, 270, tBg.Depth + 4);

            // This handler is removed while a request is pending and re-added by InitState.
            uClickCancel = tCancel.GetEventLis(true, true, true);
            uClickCancel.onClick += CloseWin;
        }
        //加载左侧按钮
        private void AddBuyEgg()
        {
            // The previous left panel is handed to UtilG.Destory and the field takes its return
            // value before a fresh panel is created.
            mLeftCont = UtilG.Destory(mLeftCont);
            // Created at x = -850 and tweened toward x = -300 over 0.3 seconds, so the panel
            // slides in from the left.
            mLeftCont = RgCreator.CreateContainer(mToyEggMain, "mLeftCont", -850, 0);
            mLeftCont.SetTweenTowardPos(-300, 0, 0.3f, UITweener.Style.Once, UITweener.Method.EaseOut);

            RgTexture tBg = RgCreator.CreateTexture(mLeftCont, "externalNGUI/Textures/toyEgg02", "toyEgg02",
             0, 0, BASE_DEPTH + 3, UIWidget.Pivot.Center);
            //顶部孵化
            mTopName = RgCreator.CreateSprite(tBg.tf, "internalNGUI/Atlas/Base5/Base5", "toyEgg_15",
             0, 210, tBg.Depth + 1, UIWidget.Pivot.Center);

            // Only flag 1 counts as bought; flag 0, and any other value that reaches here, gets
            // the purchase texts and silver costs.
            if (Dt.inst.dMgPet.flag == 1)
            {
                mHasBuyEgg = true;
            }
            else
            {
                mHasBuyEgg = false;
            }
            //判断是不是已经购买了宠物蛋
            string[] tMsgList;
            if (!mHasBuyEgg)
            {
                tMsgList = new string[]
                {
                    "※可获得一个1—2级魔法宠物蛋",
                    "※可获得一个2—4级魔法宠物蛋",
                    "※可获得一个3—6级魔法宠物蛋"
                };
            }
            else//已经购买了宠物蛋出现CD
            {
                tMsgList = new string[]
                {
                    "※投食可减少10分钟CD",
                    "※投食可减少20分钟CD",
                    "※投食可减少30分钟CD"
                };
                // did picks the icon 1-based: did 1 gives "6069" and did 6 gives "6074", so did
                // must lie between 1 and 6.
                string[] tEggList = { "6069", "6070", "6071", "6072", "6073", "6074" };
                fallEggIcon = RgCreator.CreateSprite(tCreatEggBg.tf, "externalNGUI/Atlas/Item/Item", tEggList[Dt.inst.dMgPet.did - 1],
                  0, 210, tCreatEggBg.Depth - 1, UIWidget.Pivot.Center);
                // The hatch countdown belongs only to the bought state, so it is started here and
                // not in AddStatic.
                CreatTimeClock();
            }

            // Cleared because the old BtnItems refer to widgets of the previous panel.
            mBtnList.Clear();
            for (int i = 0; i < 3; i++)
            {
                BtnItem bItem = new BtnItem();
                mBtnList.Add(bItem);
                bItem.mIndex = i + 1;

                // Buttons stack downward 125 units apart: y = 50, -75 and -200 for i = 0, 1 and 2.
                bItem.mBtnBg = RgCreator.CreateSprite(tBg.tf, "internalNGUI/Atlas/Base/Base", "dorm_08",
                10, 50 - i * 125, tBg.Depth + 1);

                bItem.mMsg = RgCreator.CreateText(bItem.mBtnBg.tf, tMsgList[i], 0, 55, bItem.mBtnBg.Depth + 1);
                bItem.mMsg.SetColor(0x4d4183ff);

                //按钮左下角花费
                bItem.mCostBg = RgCreator.CreateSprite(bItem.mBtnBg.tf, "internalNGUI/Atlas/Base/Base", "dorm_07",
            10, 0, bItem.mBtnBg.Depth + 1);

                if (!mHasBuyEgg)
                {
                    // Egg config rows are looked up by id 1, 2 or 3 and their cost string is
                    // parsed as the silver price; GetEggData returns null when no row has that id.
                    obdelin.CONFIG_EGG tTmpConfig = GetEggData(bItem.mIndex);
                    bItem.mCostNum = int.Parse(tTmpConfig.cost);
                    bItem.mCostName = "silver";
                }
                else
                {
                    // All three buttons share the one cost row chosen by dMgPet.flagid and differ
                    // only in num1, num2 or num3.
                    bItem.mEggCostData = GetEggCostData(Dt.inst.dMgPet.flagid);
                    bItem.mCostName = bItem.mEggCostData.type;
                    //style 1 资源    2 物品
                    //mCostName 为icon模版
                    if (bItem.mEggCostData.style == "1")
                    {
                        bItem.mResData = TableMgr.inst.GetResDataById(int.Parse(bItem.mEggCostData.type));
                        bItem.mCostName = bItem.mResData.icon;
                        bItem.mName = MultiLanguage.inst.Format(bItem.mResData.name);
                    }
                    else
                    {
                        bItem.mItemData = TableMgr.inst.GetItemData(int.Parse(bItem.mEggCostData.type));
                        bItem.mName = MultiLanguage.inst.Format(bItem.mItemData.name);
                    }

                    if (i == 0)
                    {
                        bItem.mCostNum = int.Parse(bItem.mEggCostData.num1);
                    }
                    else if (i == 1)
                    {
                        bItem.mCostNum = int.Parse(bItem.mEggCostData.num2);
                    }
                    else if (i == 2)
                    {
                        bItem.mCostNum = int.Parse(bItem.mEggCostData.num3);
                    }
                }
                bItem.mCostLabel = RgCreator.CreateText(bItem.mCostBg.tf, bItem.mCostNum + string.Empty,
                    20, -1, bItem.mCostBg.Depth + 1);
                bItem.mCostLabel.SetColor(0xf14e41ff);
                //按钮icon
                bItem.mCostIcon = RgCreator.CreateSprite(bItem.mCostBg.tf, "externalNGUI/Atlas/Item/Item", bItem.mCostName,
                  -75, 0, bItem.mCostBg.Depth + 1);
                // The && keeps mEggCostData, which is null before purchase, from being read; item
                // icons shrink to 0.6 while resource icons keep their size.
                if (mHasBuyEgg && bItem.mEggCostData.style == "2")
                {
                    bItem.mCostIcon.SetScale(0.6f);
                }

                // bItem is declared inside the loop, so each lambda sees its own button rather
                // than the last one.
                bItem.mBtnBg.GetEventLis(true, true, true).onClick += (go) =>
                {
                    if (isChooseOver)
                    {
                        // mBtnIndex remembers which button opened the dialog so ConfirmBtn can
                        // send it after the player confirms.
                        mBtnIndex = bItem.mIndex;
                        string mstr = string.Empty;
                        if (!mHasBuyEgg)
                        {
                            mstr = "是否花费" + bItem.mCostNum + "金币购买一个宠物蛋？";
                        }
                        else
                        {
                            // For the second button the minutes come out as 2 * 10 = 20, matching
                            // that button's 20-minute text.
                            mstr = "是否花费" + bItem.mCostNum + "个" + bItem.mName + "减少" + mBtnIndex * 10 + "分钟CD？";
                        }
                        UWinTool.ConfirmWin(mToyEggMain, mstr, ConfirmBtn);
                    }
                };
            }
        }
        //更新左侧按钮
        public void UpdateBtnInfo()
        {
            // Refreshes the existing three buttons in place: flag 0 only resets texts; flag 1 also
            // switches to the bought state and reloads cost icon, name and amount; other flags
            // leave the buttons unchanged.
            for (int i = 0; i < mBtnList.Count; i++)
            {
                if (Dt.inst.dMgPet.flag == 0)
                {
                    //判断是不是已经购买了宠物蛋
                    string[] tMsgList = new string[]
                    {
                        "※可获得一个1—2级魔法宠物蛋",
                        "※可获得一个2—4级魔法宠物蛋",
                        "※可获得一个3—6级魔法宠物蛋"
                    };
                    mBtnList[i].mMsg.Text = tMsgList[i];
                }
                else if (Dt.inst.dMgPet.flag == 1)
                {
                    // Switching mHasBuyEgg here makes later clicks build speed-up prompts and
                    // ConfirmBtn send n7.
                    mHasBuyEgg = true;
                    string[] tMsgList = new string[]
                    {
                        "※投食可减少10分钟CD",
                        "※投食可减少20分钟CD",
                        "※投食可减少30分钟CD"
                    };
                    mBtnList[i].mMsg.Text = tMsgList[i];
                    mBtnList[i].mEggCostData = GetEggCostData(Dt.inst.dMgPet.flagid);
                    mBtnList[i].mCostName = mBtnList[i].mEggCostData.type;
                    //style 1 资源    2 物品
                    //mCostName 为icon模版
                    if (mBtnList[i].mEggCostData.style == "1")
                    {
                        mBtnList[i].mResData = TableMgr.inst.GetResDataById(int.Parse(mBtnList[i].mEggCostData.type));
                        mBtnList[i].mCostName = mBtnList[i].mResData.icon;
                        mBtnList[i].mName = MultiLanguage.inst.Format(mBtnList[i].mResData.name);
                    }
                    else
                    {
                        mBtnList[i].mItemData = TableMgr.inst.GetItemData(int.Parse(mBtnList[i].mEggCostData.type));
                        mBtnList[i].mName = MultiLanguage.inst.Format(mBtnList[i].mItemData.name);
                    }
                    // The cost icon is rebuilt rather than renamed, since its sprite can change
                    // from "silver" to an item or resource icon.
                    mBtnList[i].mCostIcon = UtilG.Destory(mBtnList[i].mCostIcon);
                    mBtnList[i].mCostIcon = RgCreator.CreateSprite(mBtnList[i].mCostBg.tf, "externalNGUI/Atlas/Item/Item", mBtnList[i].mCostName,
                      -75, 0, mBtnList[i].mCostBg.Depth + 1);

                    if (mBtnList[i].mEggCostData.style == "2")
                    {
                        mBtnList[i].mCostIcon.SetScale(0.6f);
                    }
                    if (i == 0)
                    {
                        mBtnList[i].mCostNum = int.Parse(mBtnList[i].mEggCostData.num1);
                    }
                    else if (i == 1)
                    {
                        mBtnList[i].mCostNum = int.Parse(mBtnList[i].mEggCostData.num2);
                    }
                    else if (i == 2)
                    {
                        mBtnList[i].mCostNum = int.Parse(mBtnList[i].mEggCostData.num3);
                    }
                    mBtnList[i].mCostLabel.Text = mBtnList[i].mCostNum + string.Empty;
                }
            }
        }
        private void ConfirmBtn()
        {

            //购买扭蛋
            if (isChooseOver)
            {
                // Clearing the flag and detaching CloseWin stop new dialogs and closing the window
                // until InitState runs.
                isChooseOver = false;
                uClickCancel.onClick -= CloseWin;
                if (!mHasBuyEgg)//购买
                {
                    // Purchases send key n6 and speed-ups key n7, each with the 1-based button
                    // index as a; the third button buying gives "&key=n6&a=3".
                    RgNetwork.SendHttp(mRt, "action", "&key=n6&a=" + mBtnIndex, 1);
                }
                else//加速
                {
                    RgNetwork.SendHttp(mRt, "action", "&key=n7&a=" + mBtnIndex, 1);
                }
            }
        }
        /// <summary>
        /// Unlocks the window after a request: clicks open dialogs again and CloseWin is reattached
        /// to the close button.
        /// </summary>
        public void InitState()
        {
            isChooseOver = true;
            uClickCancel.onClick += CloseWin;
        }
        /// <summary>
        /// Linear scan of the egg table returning the first row with a matching id, or null when
        /// none matches.
        /// </summary>
        public obdelin.CONFIG_EGG GetEggData(int id)
        {
            foreach (var tItem in TableMgr.inst.EggArray.items)
            {
                if (tItem.id == id)
                {
                    return tItem;
                }
            }
            return null;
        }
        /// <summary>
        /// The same first-match scan over the egg cost table, returning null when no id matches.
        /// </summary>
        public obdelin.CONFIG_EGGCOST GetEggCostData(int id)
        {
            foreach (var tItem in TableMgr.inst.EggCostArray.items)
            {
                if (tItem.id == id)
                {
                    return tItem;
                }
            }
            return null;
        }
        //星星改变
        private void AddStarRotation()
        {
            //大星星旋转
            tStar1.RZ -= 10;
            // tStar2's RZ moves opposite to tStar1 and tStar3, by 10 per call.
            tStar2.RZ += 10;
            tStar3.RZ -= 10;
            //大星星放大缩小

            if (mScaleIndex < 0.8f)
            {
                // mScaleIndex starts at 1, so it first shrinks by 0.01 per call; once it drops
                // under 0.8 (about 0.79) isEnlarge flips and it grows back until it reaches 1,
                // where it flips again, roughly 21 calls each way.
                isEnlarge = true;
            }
            else if (mScaleIndex >= 1)
            {
                isEnlarge = false;
            }
            if (isEnlarge)
            {
                mScaleIndex += 0.01f;
            }
            else
            {
                mScaleIndex -= 0.01f;
            }
            // Both axes get the same value, so the star scales uniformly.
            tStar2.SX = tStar2.SY = mScaleIndex;
        }
        /// <summary>
        /// 宠物蛋整体摇动
        /// </summary>
        IEnumerator EggCreaterShake(RgTexture texture, Vector3 dir, int shakeCount = 2, float time = 0.1f, MDele.MCallback _dele = null)
        {
            // isFinish is captured by the tween callbacks below, which set it when the third tween
            // of a shake ends; the coroutine polls it to know that shake is done.
            var isFinish = false;
            //这里添加的摇动
            while (shakeCount > 0)
            {
                //这个是yield不能写在 callback中的
                Effect tEffect = EffectMgr.inst.AddEffect(new Vector3(.4f, 0, 0), EffectType.SceneEffect, "ToyEgg_star01_Right", 0);

                // One shake chains three tweens: dir.z, then -2 * dir.z, then dir.z again; with
                // ShakeEggCreater's dir.z = 8 that is 8, -16 and 8, each lasting time.
                var tween = texture.SetTweenRot(0, 0, dir.z, time, UITweener.Style.Once);
                // The last argument true is NGUI's one-shot flag, so each callback is removed
                // after it fires and does not run again on later tweens.
                EventDelegate.Add(tween.onFinished,
                    () =>
                    {
                        // The right-side star effect is removed as the swing reverses and a
                        // left-side one appears for the back swing.
                        tEffect.RemoveEffect(.1f);
                        Effect tEffect1 = EffectMgr.inst.AddEffect(new Vector3(1.3f, 0, 0), EffectType.SceneEffect, "ToyEgg_star01_Left", 0);

                        var tween2 = texture.SetTweenRot(0, 0, -dir.z * 2, time, UITweener.Style.Once);
                        EventDelegate.Add(tween2.onFinished,
                            () =>
                            {
                                tEffect1.RemoveEffect(.1f);
                                var tween3 = texture.SetTweenRot(0, 0, dir.z, time, UITweener.Style.Once);
                                EventDelegate.Add(tween3.onFinished,
                                    () =>
                                    {
                                        // Guarded because mEggCenter may be null.
                                        if (mEggCenter != null)
                                            mEggCenter.RemoveEffect(.1f);
                                        isFinish = true;
                                    }, true);
                            }, true);
                    }, true);
                // Waits one frame at a time until the third tween's callback sets isFinish.
                while (!isFinish)
                {
                    yield return null;
                }
                // Reset before the next shake; without this the next loop would not wait for its
                // own tweens.
                isFinish = false;
                shakeCount--;

                yield return null;
            }

            // Runs once after all shakes; ShakeEggCreater passes FallEggs here.
            if (_dele != null)
                _dele();
        }
        //宠物蛋开始晃动
        private void ShakeEggCreater()
        {
            // Three shakes of three 0.06-second tweens, about 0.54 seconds of tweening, followed
            // by FallEggs.
            ITask task = TaskManager.inst.RunSimpleTask(EggCreaterShake(tCreatEggBg, new Vector3(0, 0, 8),
            3, 0.06f, FallEggs));
        }
        //宠物蛋孵化开始
        public void UpdateForEgg()
        {
            // CreatTimeClock must run before mTimeBg is hidden, because it destroys and recreates
            // mTimeBg; the new timer stays hidden until FallEggs shows it after the egg lands.
            ShakeEggCreater();
            CreatTimeClock();
            mTimeBg.active = false;
        }
        //生成时间孵化时间条
        private void CreatTimeClock()
        {
            if (mTimeBg != null)
            {
                mTimeBg = UtilG.Destory(mTimeBg);
            }
            // A countdown still running is stopped before the new one starts.
            TaskManager.inst.StopTask(mCDTimeTask);
            mCDTimeTask = null;
            mTimeBg = RgCreator.CreateSprite(tCreatEggBg.tf, "internalNGUI/Atlas/Base5/Base5", "toyEgg_12", 0, 60,
             tCreatEggBg.Depth + 1);
            mTimeLabe = RgCreator.CreateText(mTimeBg.tf, string.Empty, 0, 0, mTimeBg.Depth + 1, 25, UIWidget.Pivot.Center);
            // The remaining time comes from Dt.inst.dMgPet.time, and the label's first text is
            // that raw number.
            mCurCountDownTime = Dt.inst.dMgPet.time;

            // With no time left no countdown starts, so the background stays with an empty label
            // and FinishedCall is not scheduled from here.
            if (mCurCountDownTime > 0)
            {
                mTimeLabe.Text = mCurCountDownTime + string.Empty;
                //判断时间结束
                mCDTimeTask = UtilUI.NewCountDown(mTimeLabe, mCurCountDownTime, FinishedCall, UpdateCall);
            }
        }
        //更新计时
        public void UpdateTimeInfo()
        {
            // Restarts from fresh data: a positive time rebuilds the clock, while zero or less
            // removes it and moves straight to the hatched NPC panel.
            TaskManager.inst.StopTask(mCDTimeTask);
            mCDTimeTask = null;
            mCurCountDownTime = Dt.inst.dMgPet.time;
            if (mCurCountDownTime > 0)
            {
                CreatTimeClock();
            }
            else
            {
                if (mTimeBg != null)
                {
                    mTimeBg = UtilG.Destory(mTimeBg);
                }
                AddNpc();
            }
            // Runs on both paths, so the window is unlocked whether or not the egg has hatched.
            InitState();
        }
        //扔下蛋
        private void FallEggs()
        {
            // The egg sprite starts at y = 310, 100 units above its rest spot, and eases down to y
            // = 210 in 0.5 seconds, the spot AddBuyEgg and AddNpc also use.
            string[] tEggList = { "6069", "6070", "6071", "6072", "6073", "6074" };
            fallEggIcon = RgCreator.CreateSprite(tCreatEggBg.tf, "externalNGUI/Atlas/Item/Item", tEggList[Dt.inst.dMgPet.did - 1],
                0, 310, tCreatEggBg.Depth - 1, UIWidget.Pivot.Center);
            var tween = fallEggIcon.SetTweenTowardPos(0, 210, 0.5f, UITweener.Style.Once, UITweener.Method.EaseOut);
            EventDelegate.Add(tween.onFinished,
                () =>
                {
                    // Only after the drop finishes are the timer shown, the buttons switched to
                    // speed-up mode and clicks unlocked.
                    mTimeBg.active = true;
                    UpdateBtnInfo();
                    InitState();
                }, true);
        }
        //打开扭蛋
        public void CreatEggsWin()
        {
            // Builds the hatch reward popup in its own container; its confirm button tears it down
            // and returns the left side to the purchase panel.
            tWinCont = RgCreator.CreateContainer(mToyEggMain, "tWinCont");
            // The popup's own panel gets depth 5 so NGUI draws it over the rest of the window.
            tWinCont.SetPanel().depth = 5;
            UtilUI.CreateCoverLayer(tWinCont, 255, 0.5f, -1);
            RgTexture tBg = RgCreator.CreateTexture(tWinCont, "externalNGUI/Textures/confirm_bg02", "confirm_bg02",
             0, 0, BASE_DEPTH + 0);

            // The background pops in from one tenth scale to full size over 0.5 seconds.
            tBg.SetScale(0.1f);
            tBg.SetTweenTowardScale(1f, 0.5f, UITweener.Style.Once, UITweener.Method.EaseOut);

            //顶部孵化
            RgLabel mTopName = RgCreator.CreateText(tBg.tf, "孵化奖励", 0, 135, tBg.Depth + 1, 25);
            mTopName.SetColor(0x156a98ff);
            mTopName.SpacingX = 5;

            RgTexture tPet = RgCreator.CreateTexture(tBg.tf, "externalNGUI/Textures/maintip_listbot", "maintip_listbot"
            , 0, 10, tBg.Depth + 1, UIWidget.Pivot.Center);
            tPet.SetWH(560, 180);
            RgSprite tPetBg = RgCreator.CreateSprite(tPet.tf, "internalNGUI/Atlas/Base4/Base4", "binfo_06", 0, 0, tPet.Depth + 1);
            tPetBg.SetStyle(UIBasicSprite.Type.Sliced);
            tPetBg.SetWH(540, 165);

            //确认按钮
            RgSprite mClickCanel = RgCreator.CreateSprite(tBg.tf, "internalNGUI/Atlas/Base/Base",
             "redBtn_bg", 0, -120, tBg.Depth + 1);

            RgLabel mCancelLab = RgCreator.CreateText(mClickCanel.tf, "确认",
                0, 0, mClickCanel.Depth + 1, 30);
            mCancelLab.SpacingX = 10;
            mCancelLab.SetOutline(0x4d4183ff, 2, 2);

            mClickCanel.GetEventLis(true, true, true).onClick += (go) =>
            {
                // Claiming is disarmed and mIsGotGift reset so the next hatch can be claimed
                // again.
                mGotGiftClick.onClick -= GotGiftClick;
                mIsGotGift = false;
                // CloseWin is removed first because InitState below adds it back, leaving it
                // attached once.
                uClickCancel.onClick -= CloseWin;
                tWinCont = UtilG.Destory(tWinCont);
                fallEggIcon = UtilG.Destory(fallEggIcon);
                mFinishBg = UtilG.Destory(mFinishBg);

                InitState();
                //左侧孵化
                var tween = mLeftCont.SetTweenTowardPos(-900, 0, 0.3f, UITweener.Style.Once, UITweener.Method.EaseOut);
                EventDelegate.Add(tween.onFinished,
                    () =>
                    {
                        AddBuyEgg();
                    }, true);
            };
            //矩形背景
            RgSprite tMatrix = RgCreator.CreateSprite(tPetBg.tf, "internalNGUI/Atlas/Base/Base", "kd_02", 0, -12, tPetBg.Depth + 1);
            tMatrix.SetStyle(UIBasicSprite.Type.Sliced);
            tMatrix.SetWH(130, 130);
            // The reward item id is Dt.inst.dMgPetrs parsed as an int; the icon's atlas path is
            // the Item atlas path with the item's iconteam appended.
            obdelin.CONFIG_ITEM tItemData = TableMgr.inst.GetItemData(int.Parse(Dt.inst.dMgPetrs));
            RgSprite tItemIcon = RgCreator.CreateSprite(tMatrix.tf, "externalNGUI/Atlas/Item/Item" + tItemData.iconteam,
              tItemData.icon, 0, 0, tMatrix.Depth + 1);
            //名字
            RgLabel tTitleName = RgCreator.CreateText(tMatrix.tf, MultiLanguage.inst.Format(tItemData.name),
                0, 77, tMatrix.Depth + 1);
            tTitleName.SetColor(0x156a98ff);

            //星星
            for (int i = 0; i < 6; i++)
            {
                // Six star slots 24 units apart at x = -60, -36, ..., 60; the filled overlay shows
                // only on slots below the star count, so star "4" fills slots 0 to 3.
                RgSprite tStar = RgCreator.CreateSprite(tMatrix.tf, "internalNGUI/Atlas/Base4/Base4", "dorm_45",
                    -60 + i * 24, 58, tMatrix.Depth + 6);
                tStar.SetScale(0.6f);
                RgSprite tYStar = RgCreator.CreateSprite(tStar.tf, "internalNGUI/Atlas/Base4/Base4", "dorm_44", 0, 0, tStar.Depth + 1);
                tYStar.active = false;
                //显示x个星级
                if (i < int.Parse(tItemData.star))
                {
                    tYStar.active = true;
                }
            }
        }
        private void GotGiftClick(GameObject go)
        {
            // mIsGotGift stops repeat clicks from sending the claim request (key n8) again until
            // the reward popup's confirm resets it.
            if (!mIsGotGift)
            {
                mIsGotGift = true;
                
                RgNetwork.SendHttp(mRt, "action", "&key=n8", 1);
            }
        }
        /// <summary>
        /// 孵蛋的时间逻辑
        /// </summary>
        public void UpdateCall()
        {
            // Subtracts the frame time while time remains; once it reaches zero or below it is
            // left alone.
            if (mCurCountDownTime > 0)
            {
                mCurCountDownTime -= Time.deltaTime;
            }
        }
        public void FinishedCall()
        {
            // Once the countdown ends, the timer is removed and the hatched NPC panel replaces the
            // buttons.
            mCDTimeTask = null;
            if (mTimeBg != null)
            {
                mTimeBg = UtilG.Destory(mTimeBg);
            }
            AddNpc();
        }
        /// <summary>
        /// 创建宠物蛋孵化后的文本
        /// </summary>
        private void AddNpc()
        {
            // An existing left panel first slides out to x = -850 and is replaced after that
            // tween; otherwise the NPC panel is built at once. Either way the new panel starts at
            // x = -900, tweens toward -600, and the egg becomes clickable for the claim.
            if (mLeftCont != null)
            {
                var tween = mLeftCont.SetTweenTowardPos(-850, 0, 0.3f, UITweener.Style.Once, UITweener.Method.EaseOut);
                EventDelegate.Add(tween.onFinished,
                    () =>
                    {
                        mLeftCont = UtilG.Destory(mLeftCont);
                        mLeftCont = RgCreator.CreateContainer(mToyEggMain, "mLeftCont", -900, 0);
                        mLeftCont.SetTweenTowardPos(-600, 0, 0.3f, UITweener.Style.Once, UITweener.Method.EaseOut);
                        //创建npc
                        RgSprite tEnemyIcon = UWinTool.CreatNpc(mLeftCont, 300, -50, 10095, true, 0.6f, ref mNpcMouth, ref mEyeTask, 2, -1, true);
                        // The negative x scale mirrors the NPC horizontally while keeping the 0.6
                        // size passed to CreatNpc.
                        tEnemyIcon.SetScale(new Vector3(-0.6f, 0.6f, 0.6f));
                        //顶部孵化完成
                        mGotGiftClick.onClick += GotGiftClick;
                    }, true);
            }
            else
            {
                mLeftCont = RgCreator.CreateContainer(mToyEggMain, "mLeftCont", -900, 0);
                mLeftCont.SetTweenTowardPos(-600, 0, 0.3f, UITweener.Style.Once, UITweener.Method.EaseOut);
                //创建npc
                RgSprite tEnemyIcon = UWinTool.CreatNpc(mLeftCont, 300, -50, 10095, true, 0.6f, ref mNpcMouth, ref mEyeTask, 2, -1, true);
                tEnemyIcon.SetScale(new Vector3(-0.6f, 0.6f, 0.6f));
                //顶部孵化完成
                mGotGiftClick.onClick += GotGiftClick;
            }
            // Created only when missing, e.g. when the window opens already hatched and AddBuyEgg
            // never ran.
            if (fallEggIcon == null)
            {
                string[] tEggList = { "6069", "6070", "6071", "6072", "6073", "6074" };
                fallEggIcon = RgCreator.CreateSprite(tCreatEggBg.tf, "externalNGUI/Atlas/Item/Item", tEggList[Dt.inst.dMgPet.did - 1],
                          0, 210, tCreatEggBg.Depth - 1, UIWidget.Pivot.Center);
            }


            //孵化完成背景
            mFinishBg = RgCreator.CreateSprite(tCreatEggBg.tf, "internalNGUI/Atlas/Base5/Base5", "toyEgg_11",
             0, 70, tCreatEggBg.Depth + 1);
            // The success banner sits above the egg and is destroyed by the reward popup's
            // confirm.
            RgLabel tFinishedTv = RgCreator.CreateText(mFinishBg.tf, "孵化成功，点击宠物蛋获得奖励哦！", 0, -12, mFinishBg.Depth + 1, 24);
            tFinishedTv.SetColor(0xf8e449ff);
        }
        public override void CloseWin(GameObject go)
        {
            // The countdown is stopped, so its callbacks cannot reach the closed window.
            TaskManager.inst.StopTask(mCDTimeTask);
            mCDTimeTask = null;
            base.CloseWin(go);
            mToyEggMain = UtilG.Destory(mToyEggMain);
            // Only the first built entry whose data id is 200005 gets RandomAnAnime; the loop
            // stops there.
            foreach (KeyValuePair<int, Build> tPair in UMain.mr.newBoard.mDicHadBuild)
            {
                if (tPair.Value.mData.id == 200005)
                {
                    tPair.Value.RandomAnAnime();
                    break;
                }
            }
            // The owner is told to drop this window, and the star update is unregistered last.
            mRt.RemoveWinToyEgg();
            UnRegisterUpdate(AddStarRotation);
        }
    }
}
