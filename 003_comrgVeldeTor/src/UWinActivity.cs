/*
 * Builds the activity window: a full-screen backdrop with a close button, and a clipped,
 * vertically draggable column of tabs on the left. Each tab swaps the background image and opens
 * one activity sub-window. Init must run first, and it calls AddStatic before AddTypeBtn because
 * the tab column and its arrows are parented to mWinCont. A tab click goes through SelectTag,
 * which records ActKind and then either sends an HTTP request with mRt or asks mRt to open a
 * window. CloseOtherWin removes the sub-windows before a switch and on close, and UpdateTipInfo
 * toggles the badges collected in mTipList.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace com.rg.VeldeTor
{
    //活动 福利
    public class UWinActivity : UWin
    {
        /// <summary>
        /// 活动类别
        /// </summary>
        public enum Kind { Signin = 1, AwardChargeLevelUp = 4, AwardTimed = 5, AwardLevelUp = 6, CDKEY = 7, Share = 8, AddPay = 9, Discount = 10, CardMonth = 3, GetEnergy = 11, AwardFirstCharge = 2, OnlineReward = 12 }

        /// <summary>
        /// Root passed to Init; tab selections, the beach entry and the final removal of this
        /// window all go through it.
        /// </summary>
        public UMain mRt;
        public RgContainer mWinCont;
        private RgContainer mTypeBtn;
        private RgContainer mActCont;

        //背景图，入口按钮提示图
        private RgTexture mCaseBg;
        /// <summary>
        /// Badges created by AddTypeBtn in tab order, so an entry's index matches its tab's
        /// position; UpdateTipInfo reads indices 0 to 2, so AddTypeBtn must have run first.
        /// </summary>
        public List<RgSprite> mTipList = new List<RgSprite>();
        
        /// <summary>
        /// Currently selected tab; it starts as Signin, so the first build opens sign-in. A click
        /// on the tab that already matches it is ignored.
        /// </summary>
        public Kind ActKind = Kind.Signin;

        public UWinActivity() : base()
        {
        }

        #region 外部方法
        //初始化
        public void Init(UMain _rt)
        {
            // The base window is set up before any containers are created on it.
            base.Init(_rt, true);
            mRt = _rt;

            AddStatic();

            //签到、合体、在线奖励、升级奖励、兑换码、充值
            AddTypeBtn();
        }
        #endregion

        #region 创建界面
        //创建静态展示
        public void AddStatic()
        {
            // The previous container is destroyed before a new one is made, so calling AddStatic
            // again does not stack duplicate backdrops.
            mWinCont = mWinCont.Destory();
            mWinCont = RgCreator.CreateContainer(this, "mWinCont");
            UtilUI.CreateCoverLayer(mWinCont, 0x241f19ff);
			mCaseBg = RgCreator.CreateTexture(mWinCont, "externalNGUI/Textures/signin_01", "signin_01", 0, 0, mWinCont.Depth + 1,UIWidget.Pivot.Center,false);
            // Same 1136x640 size that ChangeBG gives each replacement, so swapping backgrounds
            // keeps the layout fixed.
            mCaseBg.SetWH(1136, 640);

            //关闭按钮
            RgSprite s = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "btn_close3", 527, 278, mCaseBg.Depth + 1);
            s.GetEventLis(false, true, true).onClick += CloseWin;
        }
        
        //左侧表签
        void AddTypeBtn()
        {
            mTypeBtn = mTypeBtn.Destory();
            // Clipping mask at x -430 showing a 240x540 region; the tabs created later scroll
            // inside it.
            mTypeBtn = UtilUI.CreateMask(mWinCont, new Vector3(-430, 0, 0), new Vector4(0, 0, 240, 540), 5, UIDrawCall.Clipping.SoftClip);

            // The scroll view sits on the mask's parent; each tab button is linked to it through
            // SetDrag, so dragging a button scrolls the column.
            UIScrollView drag = mTypeBtn.parent.SetDragScrollView(UIScrollView.Movement.Vertical, UIWidget.Pivot.Top, 5);

            RgSprite downBg = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base3/Base3", "aty_06", -430, 0, mWinCont.Depth + 3);
            downBg.SetStyle(UIBasicSprite.Type.Sliced);
            downBg.SetWH(253, 610);
            //上下箭头提示
            RgSprite arr = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base3/Base3", "aty_07", -425, 290, mWinCont.Depth + 5);

            arr = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base3/Base3", "aty_07", -425, -290, mWinCont.Depth + 5);
            arr.tf.localEulerAngles = new Vector3(0, 0, 180);

            // When tp18 is 0 a fixed beach entry is shown; otherwise its activity config supplies
            // the image name, and a null config means no entry button at all. Both variants close
            // this window and then open the beach window.
            if (Dt.inst.dCbb.tp18 == 0)
            { //海滩活动
                RgSprite beach = RgCreator.CreateSprite(mTypeBtn.tf, "externalNGUI/Atlas/BaseActivity/BaseActivity", "beach_menu", 0, 205, mTypeBtn.Depth + 1);
                beach.GetEventLis(false, false, true).onClick += (go) =>
                {
                    CloseWin(null);
                    mRt.UpdateWinBeach();
                };
            }
            else
            {
                obdelin.CONFIG_ACTIVITY config = TableMgr.inst.GetActivityData(Dt.inst.dCbb.tp18);
                if (config != null)
                {
                    RgSprite act = RgCreator.CreateSprite(mTypeBtn.tf, "externalNGUI/Atlas/BaseActivity/BaseActivity", config.noticeui, 0, 205, mTypeBtn.Depth + 1);
                    act.GetEventLis(false, false, true).onClick += (go) =>
                    {
                        CloseWin(null);
                        mRt.UpdateWinBeach();
                    };
                }
            }
            
            //左侧表签
            Kind[] tKindArr = new Kind[] { Kind.Signin, Kind.OnlineReward, Kind.AwardChargeLevelUp, Kind.AwardFirstCharge, Kind.AddPay, Kind.CardMonth, Kind.GetEnergy, Kind.Discount, Kind.CDKEY };
            // Parallel arrays indexed together with tKindArr; for example index 1 gives
            // OnlineReward, image "aty_17" and background "online_reward01". The loop runs over
            // tImgArr.Length, so all three must keep the same length (9).
            String[] tImgArr = new String[] { "aty_10", "aty_17", "aty_16", "aty_11", "aty_12", "aty_13", "aty_15", "aty_18", "aty_14" };
            String[] tCaseBgName = new String[] { "signin_01", "online_reward01", "pay_levelup01", "firstPay_01", "totalpay_01", "paycard_01", "getenergy_01", "discount_01", "exchange_01" };
            for (int i = 0; i < tImgArr.Length; i++)
            {
                //表签按钮
                RgContainer temp = RgCreator.CreateContainer(mTypeBtn, "tTagCont", 0, 75 - i * 130, mTypeBtn.Depth+1);
                RgSprite btn = RgCreator.CreateSprite(temp, "internalNGUI/Atlas/Base3/Base3", tImgArr[i], 0, 0, temp.Depth + 1);
                btn.SetStyle(UIBasicSprite.Type.Sliced);
                // Every tab except the last (CDKEY) gets a hidden badge, so each call adds 8
                // entries to mTipList.
                if (i < tImgArr.Length - 1)
                {
                    //按钮红点提示
                    RgSprite tip = RgCreator.CreateSprite(btn.tf, "internalNGUI/Atlas/Base5/Base5", "new02", 96, 52, btn.Depth + 1);
                    tip.active = false;
                    mTipList.Add(tip);
                }

                UIEventListener lis = btn.GetEventLis(false, false, true);
                // The tab index is stored on the listener and read back in the handler, which maps
                // it to both the kind and the background name.
                lis.parameter = i;
                lis.onClick += (_obj) =>
                {
                    int id = (int)RgView.GetListener(_obj).parameter;
                    Kind t = tKindArr[id];
                    // Clicking the active tab is ignored. Otherwise the background fade starts,
                    // every sub-window is closed, and only then does SelectTag open the new one.
                    if (t != ActKind)
                    {
                        Debug.Log("tKind:::" + t);
                        
                        //切换背景
                        ChangeBG(tCaseBgName[id]);
                        CloseOtherWin();
                        SelectTag(t);
                    }
                };
                btn.SetDrag(drag);
            }

            // Opens whatever ActKind holds once the tabs exist; on the first build that is
            // sign-in.
            SelectTag(ActKind);
        }

        /// <summary>
        /// Badge 0 shows when tp15 is 1 or 2, badge 1 when tp16 is 1, and badge 2 when tp17 is 1;
        /// any other value hides it. At least three badges must exist.
        /// </summary>
        public void UpdateTipInfo()
        {
            Debug.Log("tip15=" + Dt.inst.dCbb.tp15 + "  tip16=" + Dt.inst.dCbb.tp16 + "  tip17=" + Dt.inst.dCbb.tp17);
            //累计充值(增量弹出，全量不弹出 1 0)
            if (Dt.inst.dCbb.tp15 == 1 || Dt.inst.dCbb.tp15 == 2)
            {
                mTipList[0].active = true;
            }
            else
            {
                mTipList[0].active = false;
            }

            //新增充值
            if (Dt.inst.dCbb.tp16 == 1)
            {
                mTipList[1].active = true;
            }
            else
            {
                mTipList[1].active = false;
            }

            //合体活动
            if (Dt.inst.dCbb.tp17 == 1)
            {
                mTipList[2].active = true;
            }
            else
            {
                mTipList[2].active = false;
            }
        }
        #endregion

        #region 业务逻辑处理
        //切换标签
        public void SelectTag(Kind _kind)
        {
            // ActKind is recorded before dispatch, even for kinds that fall to default. Kinds
            // without a tab, such as AwardTimed and Share, still work when passed in directly, and
            // AwardChargeLevelUp sends the same "levelup" request as AwardLevelUp.
            ActKind = _kind;
            switch (_kind)
            {
                case Kind.AddPay:
                    mRt.UpdateWinTotalPay();
                    break;
                case Kind.Signin:
                    RgNetwork.SendHttp(mRt, "signin", "");
                    break;
                case Kind.AwardTimed:
                    RgNetwork.SendHttp(mRt, "timing", "");
                    break;
                case Kind.GetEnergy:
                    RgNetwork.SendHttp(mRt, "getpower", "");
                    break;
                case Kind.AwardLevelUp:
                    RgNetwork.SendHttp(mRt, "levelup", "");
                    break;
                case Kind.CDKEY:
                    mRt.UpdateWinExchange();
                    break;
                case Kind.Discount:
                    RgNetwork.SendHttp(mRt, "shopoff", "");
                    break;
                case Kind.CardMonth:
                    mRt.UpdateWinPayCard();
                    break;
                case Kind.AwardFirstCharge:
                    RgNetwork.SendHttp(mRt, "payfirst", "");
                    break;
                case Kind.OnlineReward:
                    RgNetwork.SendHttp(mRt, "online", "");
                    break;
                case Kind.AwardChargeLevelUp:
                    RgNetwork.SendHttp(mRt, "levelup", "");
                    break;
                case Kind.Share:
                    RgNetwork.SendHttp(mRt, "share", "");
                    break;
                default:
                    break;
            }
        }
        //关闭其他窗口
        public void CloseOtherWin()
        {
            // Removes all nine activity sub-windows whichever one is open, so at most one is shown
            // after a switch.
            UMain.mr.RemoveWinSignin();
            UMain.mr.RemoveWinFirstPay();
            UMain.mr.RemoveWinDiscount();
            UMain.mr.RemoveWinExchange();
            UMain.mr.RemoveWinGetEnergy();
            UMain.mr.RemoveWinTotalPay();
            UMain.mr.RemoveWinPayLevelUp();
            UMain.mr.RemoveWinPayCard();
            UMain.mr.RemoveWinOnlineReward();
        }
        //替换活动背景
        void ChangeBG(String bgName)
        {
            //创建背景
            if (mCaseBg != null)
            {
                // Cross-fade over 0.5 s: the old texture fades to alpha 0 while the new one rises
                // from 0.1 to 1. When mCaseBg is null, no new background is created.
                TweenColor tHideTween = mCaseBg.SetTweenTowardAlpha(0, 0.5f);
                
                RgTexture tNewBg = RgCreator.CreateTexture(mWinCont, "externalNGUI/Textures/"+bgName, bgName, 0, 0, mWinCont.Depth + 1,UIWidget.Pivot.Center,false);
                tNewBg.SetWH(1136, 640);
                tNewBg.SetAlpha(0.1f);
                TweenColor tShowTween = tNewBg.SetTweenTowardAlpha(1, 0.5f);
                // When the new texture's fade finishes, the old one is destroyed and the new one
                // becomes mCaseBg; the true argument registers the callback as one-shot.
                EventDelegate.Add(tShowTween.onFinished, () =>
                {
                    mCaseBg = mCaseBg.Destory();
                    mCaseBg = tNewBg;
                }, true);
            }
        }
        #endregion

        #region 重写：，销毁界面，关闭界面
        public override void CloseWin(GameObject _go = null)
        {
            // Order is base close, then the sub-windows, then the root removes this window.
            base.CloseWin(_go);
            CloseOtherWin();

            mRt.RemoveWinActivity();
        }
        #endregion
    }
}
