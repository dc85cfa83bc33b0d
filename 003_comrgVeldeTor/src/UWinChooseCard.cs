/*
 * Runs the card-draw window. AddStatic and RightCont build a fixed scene: a door, gold and gem
 * labels, a left card preview and a scrollable right list of draw options taken from
 * mActivityData. Picking an option goes through ChangeSelect, which sets chooseCardType, the
 * preview background and the parsed prices. CheckCost and ConfirmBtn then use those values to
 * check the balance and send the request. ChooseCardForBS shows a gift layer whose click runs
 * ChooseCard, which slides the panels out and starts ChooseSingle or ChooseTenCard; BackCard
 * slides them back. The flags mIsMoveOver, isChooseOver and isFinishFly block clicks while a
 * slide, a request or a card flight is still running.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace com.rg.VeldeTor
{
    /// <summary>
    /// 卡牌匣
    /// </summary>
    public class UWinChooseCard : UWin
    {
        /// <summary>
        /// The root passed to Init. Network requests, the gem window and the window's removal in
        /// CloseWin and ConfirmClose all go through it.
        /// </summary>
        private UMain mRt;
        public RgContainer mCardMain;
        public RgContainer mContTwo;
        public RgContainer mLeftCont;
        public RgContainer mRightCont;
        public RgContainer tWarningCont;
        public RgContainer mCardCont;
        public RgContainer tInfoCont;
        public RgContainer tPanel;
        public RgContainer tWallCont;
        public RgContainer mMaskCont;
        public UIScrollView mScrollView;              // 拖动面板
        public RgContainer twice;
        /// <summary>
        /// Set only by ChangeSelect. CheckCost, ConfirmBtn, ChooseCard and BackCard all branch on
        /// it, so a selection has to exist before the cost button does anything useful;
        /// ChangeForLesson2 makes the first one.
        /// </summary>
        private ChooseCardType chooseCardType;        //抽卡类型   (活动抽奖 不走这边)
        private int tCardIndex;                       //卡牌索引
        private RgContainer mAppliedMask;             //已获得列表单个item,卡片持有面板
        private UIScrollView scrollView;              //卡牌列表面板

        private RgTexture tDoorBg;                    //门背景图
        private RgTexture tChooseBot;                 //背景框
        private RgSprite tGoldBg;                     //金币图标背景
        private RgSprite tGemBg;                      //钻石图标背景
        private RgLabel tGoldNum;                     //金币数量
        private RgLabel tGemNum;                      //钻石数量
        /// <summary>
        /// Reset to 0 on every selection change and filled only for ACT_CARD_ONE, LOW_GACHA and
        /// HIGH_GACHA, the types with their own owned-item counter. It is shown as the left half of
        /// the owned/needed label.
        /// </summary>
        private int hasItemNum;                       //拥有的道具数量
        /// <summary>
        /// Taken from the first part of a two-part price string in ChangeSelect, while needMoneyNum
        /// comes from the second part. A one-part price sets needMoneyNum only.
        /// </summary>
        private int needItemNum;                      //用于抽卡的道具需求数
        private int needItemID;                       //需要的抽卡道具ID
        private int needMoneyNum;                     //货币花费
        /// <summary>
        /// CheckCost treats the id 1001 as a gold price and checks it against the value the gold
        /// label shows. Any other id is checked against the value the gem label shows.
        /// </summary>
        private int needMoneyID;                      //货币花费类型
        private RgTexture tDoor;                      //打开的门
        private RgSprite tShineBg;                    //门的光效
        private bool isShine;
        /// <summary>
        /// Position 0 to 9 in the ten-draw result list. ChooseTenCard advances it after each result
        /// is placed, CardFly reads it to pick a grid slot, and it goes back to 0 when the ten-draw
        /// run ends and again when its confirm button is clicked.
        /// </summary>
        public int tNumIndex=0;                        //十连的次数

        /// <summary>
        /// Holds the floating animation of the card now on show in a ten draw. The card's tap
        /// handler stops this task, which releases the coroutine that is waiting on it.
        /// </summary>
        private ITask mTask;                          //卡片动画
        private ITask mCardTask;                      //抽卡任务
        private ITask mDoorTask;                      //门任务
        private ITask mShineTask;                     //门光效任务
        private ITask mDetailInfoTask;                //卡牌详细信息任务


        private RgTexture mLeftTexture;               //左边卡面
        private RgSprite mCancelIcon;                 //退出图标
        private string mTextureName;                  //记录卡面名字
        private bool mIsShowedInfo;                   //显示详细信息  
        private RgSprite mCostIcon;               //选中的卡的花费图标
        private RgLabel mCostNum;                 //选中的卡的花费
        private RgSprite mCostGacha;              //抽卡道具图标
        private RgLabel mCostGachaNum;            //抽卡道具数量
        /// <summary>
        /// Holds the hovering effect added most recently. It is added as a scene effect and not
        /// parented to mCardMain, so CloseWin and BackCard must remove it by hand.
        /// </summary>
        private Effect mAirEffect;                //一连发红光特效
        private Effect mOpenBoxEffect;            //开箱子特效
        private RgSprite mBoxShut;                //箱子本身
        private ITask mBoxShakeTask;              //箱子抽打任务
        private ITask mSoundTask;                 //抽卡音乐

        private int mHasGotNum;                   //已拥有的卡牌数
        private RgLabel mHasGotLabel;             //卡牌数
        /// <summary>
        /// Set by ConfirmBtn for ACT_CARD_THREE and GEM_TEN. It chooses the ten-draw gift
        /// background and ChooseTenCard over ChooseSingle, and only the ten-draw confirm button
        /// clears it.
        /// </summary>
        private bool isTenChoose;                 //十连抽
        private RgSprite creatCurCard;            //当前要显示的卡片
        private RgSprite tAddIcon;                //添加图标
        private RgSprite tChooseBtnBg;            //抽卡选项背景
        private RgSprite mTenSign;                //十连抽标记
        private string[] mBtnNameStr=null;             //抽卡类型名字
        private string[] mBgStr=null;                  //抽卡类型背景
        private string[] mDBtnNameStr=null;            //普通抽卡类型名字
        private string[] mDBgStr=null;                 //普通抽卡类型背景
        /// <summary>
        /// Card faces built by DoRun, in build order. OnClickCard reads a face from it by the
        /// tile's listener parameter.
        /// </summary>
        private List<RgTexture> tCardIconList = new List<RgTexture>();
        private string tInfo;
        private int tInfoIndex = 1;
        private int mActCardId;                   //网络抽卡信息索引，为0表示为活动抽卡              
        private obdelin.CONFIG_ACTIVITY mActivityData;    //活动奖励数据
        /// <summary>
        /// Star highlights built by OpenBox. It is cleared at the start of each item reveal in
        /// ChooseSingle so the star count lights the right sprites.
        /// </summary>
        private List<RgSprite> mStarInfoList = new List<RgSprite>();//星星信息
        string checkInfo = string.Empty;
        string tCardName = string.Empty;
        float tIconOffset = -75f;
        /// <summary>
        /// Goes false once ConfirmBtn sends a request and back to true in ShowItem or
        /// CloseCardCont. While it is false, confirm clicks play the sound but send nothing.
        /// </summary>
        public bool isChooseOver =true;               //判断是否可选择卡牌
        /// <summary>
        /// False while the left or right container is tweening. ChangeSelect and the cost button
        /// ignore input until a tween's completion handler sets it true again.
        /// </summary>
        private bool mIsMoveOver = true;              //移动是否结束
        /// <summary>
        /// In a ten draw, goes false as soon as a result is shown and back to true when CardFly's
        /// tween finishes. ChooseTenCard opens the door and shows the next result only while it is
        /// true.
        /// </summary>
        private bool isFinishFly = true;              //单卡是否飞行完毕

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="_rt"></param>
        public override void Init(UMain _rt)
        {
            // The base window is set up first. mRt is kept for the requests and the close path
            // that run later.
            base.Init(_rt, true);
            mRt = _rt;
            // Builds the whole window, including the right list and the first selection made
            // through ChangeForLesson2, before the tutorial step is resumed.
            AddStatic();
            LessonMgr.inst.LessonContinue(3, 33);//加载招募新手引导
        }

        /// <summary>
        /// 多个选项和退出按钮
        /// </summary> 
        public void AddStatic()
        {
            //-----CREAT
            mCardMain = RgCreator.CreateContainer(this, "mCardMain", 0, 0, 0, 0);
            UtilUI.CreateCoverLayer(mCardMain);
            Debug.Log("抽卡！！！！");
            // Depths are chained from tDoorBg: the bottom frame sits 2 above it, the door 1 above
            // it and the two-panel container 3 above it. This keeps the door behind the option
            // panels.
            tDoorBg = RgCreator.CreateTexture(mCardMain, "externalNGUI/Textures/choose_card10", "choose_card10", 0, 0, 0, UIWidget.Pivot.Center, false);
            tDoorBg.GetCollider();
            tChooseBot = RgCreator.CreateTexture(mCardMain, "externalNGUI/Textures/choose_bot", "choose_bot", 0, 0, tDoorBg.Depth + 2, UIWidget.Pivot.Center, false);
            RgTexture mBg = RgCreator.CreateTexture(tChooseBot.tf, "externalNGUI/Textures/choose_card11", "choose_card11", 0, 275, tChooseBot.Depth + 1, UIWidget.Pivot.Center, false);
            RgSprite mTitle = RgCreator.CreateSprite(mBg.tf, "internalNGUI/Atlas/Text/Text", "zhaomu2", -370, 0, mBg.Depth + 1, UIWidget.Pivot.Center);
            //-----金币
            tGoldBg = RgCreator.CreateSprite(mBg.tf, "internalNGUI/Atlas/Base2/Base2", "choose_numbot", -20, 10, mBg.Depth + 1, UIWidget.Pivot.Center);
            // The labels start from dCub.s and dCub.g. UpdateMoneyInfo rewrites them after a draw,
            // and CheckCost compares the price against these same two values.
            tGoldNum = RgCreator.CreateText(tGoldBg.tf, Dt.inst.dCub.s.ToString(), -70f, 0, tGoldBg.Depth + 1, 25, UIWidget.Pivot.Left);
            tGoldNum.SetColor(0x279cd2FF);
            tGoldNum.SetOutline(Color.white, 1,1);
            RgSprite tGoldType = RgCreator.CreateSprite(tGoldBg.tf, "internalNGUI/Atlas/Base/Base", "gold", -100, 0, tGoldBg.Depth + 1, UIWidget.Pivot.Center);
            //-----钻石
            tGemBg = RgCreator.CreateSprite(mBg.tf, "internalNGUI/Atlas/Base2/Base2", "choose_numbot", 250, 10, mBg.Depth + 1, UIWidget.Pivot.Center);
            tGemNum = RgCreator.CreateText(tGemBg.tf, Dt.inst.dCub.g.ToString(), 0, 0, tGemBg.Depth + 1, 25, UIWidget.Pivot.Center);
            tGemNum.SetColor(0x279cd2FF);
            tGemNum.SetOutline(Color.white,1,1);
            RgSprite tGemType = RgCreator.CreateSprite(tGemBg.tf, "internalNGUI/Atlas/Base/Base", "icon_gem", -100, 0, tGemBg.Depth + 1, UIWidget.Pivot.Center);
            //------门
            tDoor = RgCreator.CreateTexture(tDoorBg.tf, "externalNGUI/Textures/choose_door1", "choose_door1", 0, -50, tDoorBg.Depth + 1, UIWidget.Pivot.Center, false);
            mCancelIcon = RgCreator.CreateSprite(mCardMain, "internalNGUI/Atlas/Base/Base", "btn_close4", 530, 280, mBg.Depth + 3, UIWidget.Pivot.Center);
            // SetUE hides this icon while a reveal is running and shows it again on return, so
            // closing is only offered between draws.
            mCancelIcon.GetEventLis().onClick += CloseWin;
            mContTwo = RgCreator.CreateContainer(mCardMain, "contTwo", 0, 0, tDoorBg.Depth+3, 0);

            // The left container starts off-screen at x -830 and slides in to 0. SetUE and
            // ChangeSelect use -830 as its hidden position too.
            mLeftCont = RgCreator.CreateContainer(mContTwo, "leftCont", -830, 0, 1, 0);
            // Must be loaded before RightCont, which reads option names, backgrounds and prices
            // from it, and before ChangeSelect, which parses its price strings.
            mActivityData = TableMgr.inst.GetActivityData(Dt.inst.dCbb.tp18);
            mLeftCont.SetTweenTowardPos(0, 0, 0.5f, UITweener.Style.Once, UITweener.Method.EaseOut);
            RightCont();
			// The weather sound is paused and the draw music started. The task handle is kept so
			// CloseWin can stop the music and give the sound back to WeatherEffect.
			WeatherEffect.inst.StopSoundTask ();
			mSoundTask = TaskManager.inst.RunSimpleTask (Sound.instance.PlaySoundByFadeOut (3.0f, "internalSound/bgm_gacha"), 0);
        }

        /// <summary>
        /// 新手引导强制点亮图片
        /// </summary>
        public void ChangeForLesson()
        {
            // Sets the preview name to the first comma field of cardzeros. ChangeSelect rebuilds
            // only when the chosen background differs from mTextureName, so this value decides
            // whether the next selection swaps the face.
            mTextureName = mActivityData.cardzeros.Split(',')[0];
        }

        /// <summary>
        /// 新手引导强制选中免费卡
        /// </summary>
        public void ChangeForLesson2()
        {
            // Reads the third comma field of the guide string. "23" selects index
            // mBtnNameStr.Length, the first standard option (LOW_GACHA); any other value selects
            // index 0, the first list entry. For example, with two activity options "23" selects
            // index 2 and so LOW_GACHA.
            if (Dt.inst.mguide.Split(',')[2] == "23")
            {
                ChangeSelect(mBtnNameStr.Length);
            }
            else 
            {
                ChangeSelect(0);
            }
        }

        /// <summary>
        /// 右滚动框
        /// </summary>
        public void RightCont()
        {
            // The right container is created at x 350 and tweened with -350. SetUE uses the same
            // -350 and 350 values to show and hide it.
            mRightCont = RgCreator.CreateContainer(mContTwo, "rightCont", 350, 0, 1, 0);
            mRightCont.SetTweenPos(-350, 0, 0.5f, UITweener.Style.Once, UITweener.Method.EaseOut);
            // The option buttons are parented to this soft-clip mask. Only its 300 by 370 area
            // shows, and the vertical scroll view drags whatever lies inside it.
            mMaskCont = UtilUI.CreateMask(mRightCont, new Vector3(420, 10, 0), new Vector4(0, 0, 300, 370),1,UIDrawCall.Clipping.SoftClip);
            mScrollView = mMaskCont.parent.SetDragScrollView(UIScrollView.Movement.Vertical, UIWidget.Pivot.Top, 5, true, UIScrollView.DragEffect.MomentumAndSpring);
            RgSprite showBg = RgCreator.CreateSprite(mRightCont, "internalNGUI/Atlas/Base2/Base2", "choose_card03", 420, 10, 2, UIWidget.Pivot.Center);
            showBg.SetWH(286, 390);
            // Dragging on the background scrolls the list as well; each option button gets its own
            // SetDrag below.
            showBg.SetDrag(mScrollView);
            //-----------------------------------------其他抽卡方式按钮选择
            tChooseBtnBg = RgCreator.CreateSprite(showBg.tf, "internalNGUI/Atlas/Base2/Base2", "choose_btn", 0, -255, showBg.Depth + 1, UIWidget.Pivot.Center);
            RgSprite chooseTxt = RgCreator.CreateSprite(tChooseBtnBg.tf, "internalNGUI/Atlas/Text/Text", "zhaomu1", 80, 0, tChooseBtnBg.Depth + 1, UIWidget.Pivot.Center);
            UIEventListener tBtnListener = tChooseBtnBg.GetEventLis();
            // The cost check opens only when no slide tween is running, so it cannot start while
            // ChangeSelect is still swapping the preview.
            tBtnListener.onClick = (GameObject a) => 
                { 
                    if (mIsMoveOver) 
                    { 
                        CheckCost(); 
                    } 
                };
            //-----------------------------------------阴影部分
            for (int i = 0; i < 3; ++i)
            {
                // Three fixed backdrops at y 100, 5 and -90. They hang on showBg and not on the
                // mask, so they stay in place while the options scroll.
                RgSprite choose_star1 = RgCreator.CreateSprite(showBg.tf, "internalNGUI/Atlas/Base2/Base2", "choose_star1", 0, (int)(100 - 95 * i), showBg.Depth + 1, UIWidget.Pivot.Center);
            }
            // The four name and background arrays read by the option loop and by ChangeSelect are
            // filled only inside this branch.
            if (mActCardId == 0)//如果是活动抽卡根据数量来判断有几个选项
            {
                mDBtnNameStr = mActivityData.cardzeros.Split(',');
                mDBgStr = mActivityData.cardzero.Split(',');
                // Activity options appear only when cardon is "1". Otherwise the arrays are empty,
                // the list holds just the four standard options, and those options start at index
                // 0.
                if (mActivityData.cardon == "1")
                {
                    mBtnNameStr = mActivityData.cardsact.Split(',');
                    mBgStr = mActivityData.cardact.Split(',');
                }
                else 
                {
                    mBtnNameStr = new string[] { };
                    mBgStr = new string[] { };
                }
        	}
            //-----------------------------------------------活动提供抽卡选项
            for (int i = 0; i < 4+mBtnNameStr.Length; ++i)
            {
                RgSprite select = null;
                if (i < mBtnNameStr.Length)
                {
                    select = RgCreator.CreateSprite(mMaskCont, "externalNGUI/Atlas/BaseActivity/BaseActivity", mBtnNameStr[i], 0, 145 - i * 95, showBg.Depth + 1, UIWidget.Pivot.Center);
                }
                else
                {
                    select = RgCreator.CreateSprite(mMaskCont, "externalNGUI/Atlas/BaseActivity/BaseActivity", mDBtnNameStr[i - mBtnNameStr.Length], 0, 145 - i * 95, showBg.Depth + 1, UIWidget.Pivot.Center);
                }
                select.SetDrag(mScrollView);   
                UIEventListener tArr = select.GetEventLis();
                // The list index is stored as the listener parameter. OnClick reads it back and
                // passes it to ChangeSelect, which maps it to a draw type.
                tArr.parameter = i;
                tArr.onClick += new UIEventListener.VoidDelegate(OnClick);
                // Index Length+3 is the last button, which ChangeSelect maps to GEM_TEN. Only this
                // button gets the ten-draw tag.
                if (i == mBtnNameStr.Length+3)
                {
                    mTenSign = RgCreator.CreateSprite(select.tf, "internalNGUI/Atlas/Base5/Base5", "choose_card15", 95, 40, select.Depth + 1, UIWidget.Pivot.Center);
                    RgLabel tTenName = RgCreator.CreateText(mTenSign.tf, "十连抽", 0, 0, mTenSign.Depth + 1, 22, UIWidget.Pivot.Center);
                    tTenName.SpacingX = 2;
                    FloatTenSign();
                }
            }
            // Runs last because ChangeSelect indexes the arrays filled above. It sets the initial
            // type, prices and preview face.
            ChangeForLesson2();
        }

        /// <summary>
        /// 十连抽标记
        /// </summary>
        public void FloatTenSign()
        {
            if (mTenSign != null)
            {
                // When the value shown in the gem label is at least 2700, the tag is set to y 30
                // and bobs in a ping-pong tween. Otherwise it is tweened once back to (95, 40).
                if (Dt.inst.dCub.g >= 2700)
                {
                    mTenSign.Y = 30;
                    mTenSign.SetTweenPos(0, 5, 0.5f, UITweener.Style.PingPong, UITweener.Method.EaseOut);
                }
                else 
                {
                    mTenSign.SetTweenTowardPos(95, 40, 0.5f, UITweener.Style.Once, UITweener.Method.EaseOut);
                }
            }
        }
        /// <summary>
        /// 创建左侧卡片face
        /// </summary>
        private void CreatLeftTexture()
        {
            // The previous face is destroyed first so mLeftCont holds only one. The path comes
            // from mTextureName, which ChangeSelect sets just before the slide that calls this
            // method.
            if (mLeftTexture != null)
            {
                mLeftTexture = UtilG.Destory(mLeftTexture);
            }
            mLeftTexture = RgCreator.CreateTexture(mLeftCont, "externalNGUI/Textures/"+mTextureName, mTextureName, -140, -40, tDoorBg.Depth + 2, UIWidget.Pivot.Center,false);
            RgSprite mInfoBg = RgCreator.CreateSprite(mLeftTexture.tf, "internalNGUI/Atlas/Base/Base", "btn_05", 323, -212, mLeftTexture.Depth + 1, UIWidget.Pivot.Center);
            RgLabel mInfoTxt = RgCreator.CreateText(mInfoBg.tf, "详细信息", 0, 0, mInfoBg.Depth + 1, 22, UIWidget.Pivot.Center);
            UIEventListener mInfoLis = mInfoBg.GetEventLis();
            // Sends "call" with tInfoIndex as it stands when clicked. By then ChangeSelect has
            // replaced it with the fixed value 1 to 5 for the current type.
            mInfoLis.onClick = (GameObject a) => 
            {
                Debug.Log("点击详细=============");
                RgNetwork.SendHttp(mRt, "call", "&a=" + tInfoIndex);
            };
        }


        #region 转换上下BS显示
        /// <summary>
        /// With isShow true, the left container slides to 0, the right one gets -350 and the close
        /// icon appears. With false, the left slides to -830, the right gets 350 and the icon
        /// hides. mIsMoveOver stays false until the right tween ends; then _dele runs, which is how
        /// ChooseCard starts ShowItem after the panels are out.
        /// </summary>
        private void SetUE(bool isShow,MDele.MCallback _dele = null)
        {
            if (isShow)
            {
                mIsMoveOver = false;
                mCancelIcon.active = true;
                mLeftCont.SetTweenTowardPos(0, 0, 0.5f, UITweener.Style.Once, UITweener.Method.EaseOut);
                TweenPosition tweenIn = mRightCont.SetTweenPos(-350, 0, 0.5f, UITweener.Style.Once, UITweener.Method.EaseOut);
                // Added as one-shot, so the handler runs once and is then removed from onFinished.
                EventDelegate.Add(tweenIn.onFinished, delegate()
                {
                    mIsMoveOver = true;
                    if (_dele != null)
                        _dele();
                }, true);
            }
            else
            {
                mIsMoveOver = false;
                mCancelIcon.active = false;
                mLeftCont.SetTweenTowardPos(-830, 0, 0.5f, UITweener.Style.Once, UITweener.Method.EaseOut);
                TweenPosition tweenIn = mRightCont.SetTweenPos(350, 0, 0.5f, UITweener.Style.Once, UITweener.Method.EaseOut);
                EventDelegate.Add(tweenIn.onFinished, delegate()
                {
                    mIsMoveOver = true;
                    if (_dele != null)
                        _dele();
                }, true);
            }
        }
        #endregion


        /// <summary>
        /// 右边按钮点击事件
        /// </summary>
        void OnClick(GameObject go)
        {
            // The listener parameter is the list index stored in RightCont.
            int tIndex = (int)RgView.GetListener(go).parameter;
            ChangeSelect(tIndex);
        }

        /// <summary>
        /// 选中项变化时,改变数据
        /// </summary>
        /// <param name="index"></param>
        public void ChangeSelect(int index)
        {
            
            // At this point tInfoIndex is index + 1, used only to pick the background. An index
            // below mBgStr.Length uses mBgStr[index]; a later one uses mDBgStr[index -
            // mBgStr.Length]. With three activity backgrounds, index 4 gives tInfoIndex 5 and so
            // mDBgStr[5 - 3 - 1] = mDBgStr[1].
            tInfoIndex = index + 1;
            string tName = string.Empty;
            if (tInfoIndex <= mBgStr.Length)//根据索引判断当前卡池背景
            {
                tName = mBgStr[index];
            }
            else
            {
                tName = mDBgStr[tInfoIndex - mBgStr.Length - 1];
            }
            // The method stops here if a slide is running or if the chosen background is already
            // shown. Clicking the current option, or another option with the same background,
            // changes nothing.
            if (mTextureName != tName && mIsMoveOver)
            {
                // Removes the item icon and plus sign left over from an earlier two-part price. A
                // one-part price does not create them.
                if (mCostGacha != null)
                {
                    mCostGacha = UtilG.Destory(mCostGacha);
                }
                if (tAddIcon != null)
                {
                    tAddIcon = UtilG.Destory(tAddIcon);
                }
                hasItemNum = 0;
                string[] _tempValues;
                // Activity indices 0, 1 and 2 become ACT_CARD_ONE, TWO and THREE, each with its
                // own tInfoIndex, and only ACT_CARD_ONE reads an owned-item counter. Their prices
                // are read from priceact using the list index unchanged.
                if (index < mBtnNameStr.Length)//活动类的抽卡
                {
                    if (index == 0)
                    {
                        chooseCardType = ChooseCardType.ACT_CARD_ONE;
                        hasItemNum = Dt.inst.dGacha.i3;
                        tInfoIndex = 1;
                    }
                    else if (index == 1)
                    {
                        chooseCardType = ChooseCardType.ACT_CARD_TWO;
                        tInfoIndex = 2;
                    }
                    else if (index == 2)
                    {
                        chooseCardType = ChooseCardType.ACT_CARD_THREE;
                        tInfoIndex = 2;
                    }
                    _tempValues = mActivityData.priceact.Split('|');
                }
                else
                {
                    // Standard options are matched by their offset from mBtnNameStr.Length: +0 is
                    // LOW_GACHA, +1 HIGH_GACHA, +2 GEM_SINGLE and +3 GEM_TEN. The index is then
                    // reduced by that length, so pricezero is indexed 0 to 3 however many activity
                    // options exist.
                    if (index == mBtnNameStr.Length)
                    {
                        chooseCardType = ChooseCardType.LOW_GACHA;
                        tInfoIndex = 3;
                        hasItemNum = Dt.inst.dGacha.i1;
                    }
                    else if (index == mBtnNameStr.Length+1)
                    {
                        chooseCardType = ChooseCardType.HIGH_GACHA;
                        tInfoIndex = 4;
                        hasItemNum = Dt.inst.dGacha.i2;
                    }
                    else if (index == mBtnNameStr.Length+2)
                    {
                        chooseCardType = ChooseCardType.GEM_SINGLE;
                        tInfoIndex = 5;
                    }
                    else if (index == mBtnNameStr.Length+3)
                    {
                        chooseCardType = ChooseCardType.GEM_TEN;
                        tInfoIndex = 5;
                    }
                    index = index - mBtnNameStr.Length;
                    _tempValues = mActivityData.pricezero.Split('|');
                }
                
                if (mCostIcon != null)
                {
                    mCostIcon = UtilG.Destory(mCostIcon);
                }
                // Each '|' entry splits on ';' into one or two parts, each written as
                // id,flag,amount. Flag "1" looks the id up in the resource table with no icon
                // team; any other flag uses the item table, whose iconteam is added to the atlas
                // path. For example, a part "X,1,50" gives the id X, a resource icon and an amount
                // of 50.
                string[] tname = _tempValues[index].Split(';');
                // One part means the price is money only. The icon sits at x -40, the label shows
                // the amount and needMoneyNum takes the same amount.
                if (tname.Length == 1)
                {
                    string costIcon;
                    string costIconTeam;
                    if (tname[0].Split(',')[1] == "1")
                    {
                        obdelin.CONFIG_RESOURCE tTemp = TableMgr.inst.GetResDataById(UtilG.ConvertToInt32(tname[0].Split(',')[0]));
                        needMoneyID = UtilG.ConvertToInt32(tname[0].Split(',')[0]);//1001 2001
                        costIcon = tTemp.icon;
                        costIconTeam = "";
                    }
                    else
                    {
                        obdelin.CONFIG_ITEM tTemp = TableMgr.inst.GetItemData(UtilG.ConvertToInt32(tname[0].Split(',')[0]));
                        needMoneyID = UtilG.ConvertToInt32(tname[0].Split(',')[0]);//1001 2001
                        costIcon = tTemp.icon;
                        costIconTeam = tTemp.iconteam;
                    }
                    mCostIcon = RgCreator.CreateSprite(tChooseBtnBg.tf, "externalNGUI/Atlas/Item/Item" + costIconTeam, costIcon, -40, 15, tChooseBtnBg.Depth + 1, UIWidget.Pivot.Center);
                    mCostIcon.SetScale(0.8f);
                    mCostNum = RgCreator.CreateText(mCostIcon.tf, tname[0].Split(',')[2], 0, -40, mCostIcon.Depth + 1, 22, UIWidget.Pivot.Center);
                    mCostNum.SetOutline(0x7a6022FF, 2, 2);
                    needMoneyNum = UtilG.ConvertToInt32(tname[0].Split(',')[2]);
                }
                else
                {
                    // Two parts: the second is the money price (icon at x 0) and the first is the
                    // draw item (half-size icon at x -95, with a plus sign at -45). The item label
                    // reads owned/needed, so hasItemNum 2 with an amount of 5 shows "2/5".
                    string costIcon;
                    string costIconTeam;
                    if (tname[1].Split(',')[1] == "1")
                    {
                        obdelin.CONFIG_RESOURCE tTemp = TableMgr.inst.GetResDataById(UtilG.ConvertToInt32(tname[1].Split(',')[0]));
                        needMoneyID = UtilG.ConvertToInt32(tname[1].Split(',')[0]);//1001 2001
                        costIcon = tTemp.icon;
                        costIconTeam = "";
                    }
                    else
                    {
                        obdelin.CONFIG_ITEM tTemp = TableMgr.inst.GetItemData(UtilG.ConvertToInt32(tname[1].Split(',')[0]));
                        needMoneyID = UtilG.ConvertToInt32(tname[1].Split(',')[0]);//1001 2001
                        costIcon = tTemp.icon;
                        costIconTeam = tTemp.iconteam;
                    }
                    mCostIcon = RgCreator.CreateSprite(tChooseBtnBg.tf, "externalNGUI/Atlas/Item/Item" + costIconTeam, costIcon, 0, 15, tChooseBtnBg.Depth + 1, UIWidget.Pivot.Center);
                    mCostIcon.SetScale(0.8f);
                    mCostNum = RgCreator.CreateText(mCostIcon.tf, tname[1].Split(',')[2], 0, -40, mCostIcon.Depth + 1, 22, UIWidget.Pivot.Center);
                    mCostNum.SetOutline(0x7a6022FF, 2, 2);
                    
                    string costGachaIcon;
                    string costGachaIconTeam;
                    if (tname[0].Split(',')[1] == "1")
                    {
                        obdelin.CONFIG_RESOURCE tTemp = TableMgr.inst.GetResDataById(UtilG.ConvertToInt32(tname[0].Split(',')[0]));
                        needItemID = UtilG.ConvertToInt32(tname[0].Split(',')[0]);//1001 2001
                        costGachaIcon = tTemp.icon;
                        costGachaIconTeam = "";
                    }
                    else
                    {
                        obdelin.CONFIG_ITEM tTemp = TableMgr.inst.GetItemData(UtilG.ConvertToInt32(tname[0].Split(',')[0]));
                        needItemID = UtilG.ConvertToInt32(tname[0].Split(',')[0]);//1001 2001
                        costGachaIcon = tTemp.icon;
                        costGachaIconTeam = tTemp.iconteam;
                    }
                    mCostGacha = RgCreator.CreateSprite(tChooseBtnBg.tf, "externalNGUI/Atlas/Item/Item" + costGachaIconTeam, costGachaIcon, -95, 15, tChooseBtnBg.Depth + 1, UIWidget.Pivot.Center);
                    mCostGacha.SetScale(0.5f);
                    mCostGachaNum = RgCreator.CreateText(mCostGacha.tf, hasItemNum.ToString() + "/" + tname[0].Split(',')[2], 10, -80, mCostGacha.Depth + 1, 35, UIWidget.Pivot.Center);
                    mCostGachaNum.SetOutline(0x7a6022FF, 2, 2);
                    tAddIcon = RgCreator.CreateSprite(tChooseBtnBg.tf, "internalNGUI/Atlas/Base/Base", "lvup_plus", -45, 0, tChooseBtnBg.Depth + 1, UIWidget.Pivot.Center);
                    tAddIcon.SetScale(0.6f);
                    needItemNum = UtilG.ConvertToInt32(tname[0].Split(',')[2]);
                    needMoneyNum = UtilG.ConvertToInt32(tname[1].Split(',')[2]);


                }
                // The preview swap: movement is locked, the left container slides out in 0.3 s,
                // the new face is built off-screen, then it slides back in. Selection unlocks when
                // the inbound tween finishes.
                mIsMoveOver = false;
                mTextureName = tName;
                TweenPosition tOutPos = mLeftCont.SetTweenTowardPos(-830, 0, 0.3f, UITweener.Style.Once, UITweener.Method.EaseOut);
                EventDelegate.Add(tOutPos.onFinished, delegate () 
                {
                    CreatLeftTexture();
                    TweenPosition tInPos = mLeftCont.SetTweenTowardPos(0, 0, 0.3f, UITweener.Style.Once, UITweener.Method.EaseOut);
                    EventDelegate.Add(tInPos.onFinished, delegate () { mIsMoveOver = true; }, true);
                }, true);
                // On the tutorial step only the label text changes. needMoneyNum keeps the parsed
                // amount that CheckCost compares.
                if (Dt.inst.mguide.Split(',')[2] == "23")
                {
                    mCostNum.Text = "免费";
                }
            }
        }

        #region 关闭界面
        /// <summary>
        /// Closes the base window, stops the draw music and returns the sound to WeatherEffect, and
        /// removes the hovering scene effect, which is not under mCardMain. It then destroys the UI
        /// root and has mRt drop this window.
        /// </summary>
        public override void CloseWin(GameObject _go)
        {
            base.CloseWin(_go);
			if (mSoundTask != null) {
				TaskManager.inst.StopTask (mSoundTask);
				mSoundTask = null;
			}
			WeatherEffect.inst.StartSoundTask ();
            if (mAirEffect != null)
            {
                mAirEffect.RemoveEffect(0);
            }
            mCardMain = UtilG.Destory(mCardMain);
            mRt.RemoveWinChooseCard();
        }
        #endregion
        #region 卡牌信息
        public void CardInfoWin()
        {
            // An owned-card browser on its own panel at depth 8 above the window. If dCall.ts is
            // null it stops after the mask, leaving only the background and an empty scroll area.
            RgContainer tCardListCont = RgCreator.CreateContainer(mCardMain, "tCardListCont", 0, 0, 0, 0);
            tCardListCont.SetPanel().depth = 8;
            UtilUI.CreateCoverLayer(tCardListCont);
            RgTexture Bg = RgCreator.CreateTexture(tCardListCont, "externalNGUI/Textures/bj_05", "bj_05", 0, 0, 5, UIWidget.Pivot.Center, false);
            //----拥有的卡的展示框
            mAppliedMask = UtilUI.CreateMask(tCardListCont, new Vector3(0, 50, 0), new Vector4(0, 0, 1120, 500), 9);
            scrollView = mAppliedMask.parent.SetDragScrollView(UIScrollView.Movement.Vertical, UIWidget.Pivot.Top, 5, true, UIScrollView.DragEffect.MomentumAndSpring);
            if (Dt.inst.dCall.ts == null) return;
            
            RgSprite tHasNumBg = RgCreator.CreateSprite(Bg.tf, "internalNGUI/Atlas/Base/Base", "choose_card04", 0, -270, Bg.Depth + 1, UIWidget.Pivot.Center);
            tHasNumBg.SetStyle(UIBasicSprite.Type.Sliced);
            tHasNumBg.SetWH(1136, 100);
            // The total is drawn as "/N". mHasGotLabel is right-pivoted half the label's width to
            // its left, so together they read got/N; DoRun updates the left half as it counts.
            RgLabel tNumTxt = RgCreator.CreateText(tHasNumBg.tf, "/"+Dt.inst.dCall.ts.Count, 0, 0, tHasNumBg.Depth + 1, 25, UIWidget.Pivot.Center);
            tNumTxt.SetColor(0x4e4d4bFF);
            mHasGotLabel = RgCreator.CreateText(tNumTxt.tf, mHasGotNum.ToString(), tNumTxt.Width / 2f * -1, 0, tNumTxt.Depth + 1, 25, UIWidget.Pivot.Right);
            mHasGotLabel.SetColor(0x4e4d4bFF);
            RgSprite tBackBg = RgCreator.CreateSprite(tHasNumBg.tf, "internalNGUI/Atlas/Base/Base", "blueBtn_bg", -430, 10, tHasNumBg.Depth + 1, UIWidget.Pivot.Center);
            RgLabel tBackTxt = RgCreator.CreateText(tBackBg.tf, "返回", 0, 0, tBackBg.Depth + 1, 25, UIWidget.Pivot.Center);
            UIEventListener tBtnListener = tBackBg.GetEventLis();
            // Stops DoRun if it is still building tiles, then destroys the whole browser layer.
            tBtnListener.onClick = (GameObject a) => {
                TaskManager.inst.StopTask(mDetailInfoTask);
                tCardListCont = UtilG.Destory(tCardListCont);
            };
            mDetailInfoTask = TaskManager.inst.RunSimpleTask(DoRun());
        }
        
        
        /// <summary>
        /// Builds one tile per entry, one per frame, in a six-column grid with columns 180 apart
        /// and rows 265 apart. Entry 7 sits at x -450 + 1*180 = -270, y 120 - 1*265 = -145. Its
        /// face comes from the first ClothesArray row whose id equals zid; f == 1 tiles are white
        /// and counted, the rest are grey. An entry with no matching row gets only a frame and no
        /// click.
        /// </summary>
        private IEnumerator DoRun()
        {
            tCardIconList.Clear();
            mHasGotNum = 0;
            for (int i = 0; i < Dt.inst.dCall.ts.Count; ++i)
            {
                RgContainer tCont = RgCreator.CreateContainer(mAppliedMask, "mItemCont", -450 + (i % 6) * 180, 120 - (i / 6) * 265, 5, 0);
                RgSprite tCardBg = RgCreator.CreateSprite(tCont, "internalNGUI/Atlas/Base/Base", "choose_card06", 0, 0, 3, UIWidget.Pivot.Center);
                tCardBg.SetDrag(scrollView);
                foreach (var temp in TableMgr.inst.ClothesArray.items)
                {
                    if (Dt.inst.dCall.ts[i].zid == temp.id)
                    {
                        RgTexture tHeadIcon = RgCreator.CreateTexture(tCardBg.tf, "externalNGUI/Textures/Clothes/" + temp.cloth, temp.cloth, 0, 0, tCardBg.Depth + 1, UIWidget.Pivot.Center, false);
                        tHeadIcon.SetScale(0.5f);
                        if (Dt.inst.dCall.ts[i].f == 1)
                        {
                            mHasGotNum += 1;
                            tHeadIcon.SetColor(Color.white);
                        }
                        else
                        {
                            tHeadIcon.SetColor(Color.gray);
                        }
                        UIEventListener tClick = tHeadIcon.GetEventLis();
                        tClick.parameter = i;
                        tClick.onClick += new UIEventListener.VoidDelegate(OnClickCard);
                        tCardIconList.Add(tHeadIcon);
                        tHeadIcon.SetDrag(scrollView);
                        break;
                    }
                }
                mHasGotLabel.Text = mHasGotNum.ToString();
                yield return null;
            }
        }
        /// <summary>
        /// 点击某张卡牌查看
        /// </summary>
        /// <param name="go"></param>
        void OnClickCard(GameObject go)
        {
            // Opens a full-screen zoom on panel depth 20, above the browser's 8. The texture name
            // is the clicked face's uiTexture name with its first 10 characters removed, and
            // tapping anywhere on the layer destroys it.
            tCardIndex = (int)RgView.GetListener(go).parameter;
            RgContainer tCard = RgCreator.CreateContainer(mCardMain, "tCard", 0, 0, 0, 0);
            tCard.SetPanel().depth = 20;
            UtilUI.CreateCoverLayer(tCard);
            string tName = tCardIconList[tCardIndex].uiTexture.name.Remove(0, 10);
            RgTexture tSmallCardIcon = RgCreator.CreateTexture(tCard, "externalNGUI/Textures/Clothes/" + tName, tName, 0, 0, tCard.Depth + 1, UIWidget.Pivot.Center, false);
            tSmallCardIcon.SetScale(1.2f);
            tCard.GetEventLis(false, false, true).onClick = delegate( GameObject a) { tCard = UtilG.Destory(tCard); };
        }
        #endregion

        #region 点击操作
        /// <summary>
        /// A shorter close used before moving to another screen. It passes no button, destroys the
        /// UI and removes the window, and leaves the music task and effects as they are.
        /// </summary>
        private void ConfirmClose()
        {
            base.CloseWin(null);
            mCardMain = UtilG.Destory(mCardMain);
            mRt.RemoveWinChooseCard();
        }

        #region 点击补给按钮
        /// <summary>
        /// Closes this window, then asks the root to open the gem window.
        /// </summary>
        private void ConfirmGem()
        {
            ConfirmClose();
            mRt.UpdateWinGem();
        }
        /// <summary>
        /// Closes this window, then sends the "cmoney" request.
        /// </summary>
        private void ConfirmCoin()
        {
            ConfirmClose();
            RgNetwork.SendHttp(mRt, "cmoney");
        }
        #endregion

        #endregion

        #region 点击抽卡事件
        /// <summary>
        /// 检查花费是否足够
        /// </summary>
        public void CheckCost()
        {
            // Checks money first, then the item needed by the type. On a shortfall it shows a
            // dialog and returns. Only when both checks pass does it build the confirm dialog,
            // whose OK runs ConfirmBtn. For example, a gem price of 300 with 120 in the gem
            // balance shows a shortfall of 180 and offers ConfirmGem.
            obdelin.CONFIG_RESOURCE needMoneyData=null;
            obdelin.CONFIG_ITEM needItemData=null;
            if (needMoneyID == 1001)
            {
                 needMoneyData = TableMgr.inst.GetResDataById(needMoneyID);
                if (Dt.inst.dCub.s < needMoneyNum)
                {
                    UWinTool.ConfirmWinForItem(mRt, MultiLanguage.inst.Format("15897"), null, ConfirmCoin, true, UtilG.ConvertToString(needMoneyNum - Dt.inst.dCub.s), "招财猫", "确认", needMoneyData);
                    return;
                }
            }
            else
            {
                needMoneyData = TableMgr.inst.GetResDataById(needMoneyID);
                if (Dt.inst.dCub.g < needMoneyNum)
                {
                    UWinTool.ConfirmWinForItem(mRt, MultiLanguage.inst.Format("15896"), null, ConfirmGem, true, (needMoneyNum - Dt.inst.dCub.g) + "", "充值", "确认", needMoneyData);
                    return;
                }
            }
            // Item checks use the counter that matches the type: i3 for ACT_CARD_ONE, i1 for
            // LOW_GACHA and i2 for HIGH_GACHA. The other types need money only. For LOW_GACHA and
            // HIGH_GACHA, the dialog's action closes this window and sends "field".
            switch (chooseCardType) {
                case ChooseCardType.ACT_CARD_ONE:
                    if (Dt.inst.dGacha.i3 < needItemNum)
                    {
                        needItemData = TableMgr.inst.GetItemData(needItemID);
                        UWinTool.ConfirmWinForItem(mRt, MultiLanguage.inst.Format(needItemData.name), needItemData, null, false, string.Empty, "确定",string.Empty, null);
                        return;
                    }
                    break;
                case ChooseCardType.ACT_CARD_TWO:
                    break;
                case ChooseCardType.ACT_CARD_THREE:
                    break;
                case ChooseCardType.LOW_GACHA:
                    if (Dt.inst.dGacha.i1 < needItemNum)
                    {
                        needItemData = TableMgr.inst.GetItemData(needItemID);
                        UWinTool.ConfirmWinForItem(mRt, MultiLanguage.inst.Format(needItemData.name),needItemData, delegate() {
                            ConfirmClose();
                            RgNetwork.SendHttp(mRt, "field");
                        }, true, string.Empty, "传送门", "确认", null);
                        return;
                    }
                    break;
                case ChooseCardType.HIGH_GACHA:
                    if (Dt.inst.dGacha.i2 < needItemNum)
                    {
                        needItemData = TableMgr.inst.GetItemData(needItemID);
                        UWinTool.ConfirmWinForItem(mRt, MultiLanguage.inst.Format(needItemData.name), needItemData, delegate()
                        {
                            ConfirmClose();
                            RgNetwork.SendHttp(mRt, "field");
                        }, true, string.Empty, "传送门", "确认", null);
                        return;
                    }
                    break;
                case ChooseCardType.GEM_SINGLE:
                    break;
                case ChooseCardType.GEM_TEN:
                    break;
                default:
                    break;
            }
            // Any earlier warning container is destroyed before a new one is made, so clicking the
            // cost button again does not stack a second dialog.
            tWarningCont = UtilG.Destory(tWarningCont);
            tWarningCont = RgCreator.CreateContainer(mCardMain, "tWarningCont", 0, 0, 0, 0);
            
            if (needItemData != null)
            {
                twice = UWinTool.ConfirmWinNew(tWarningCont, "招募", "是否花费" + needMoneyNum + MultiLanguage.inst.Format(needMoneyData.name) + "和" + needItemNum + "个" + MultiLanguage.inst.Format(needItemData.name) + "发布招募信息？",
                                            ConfirmBtn, false, "确定", null, string.Empty, "取消", 0, string.Empty);
            }
            else
            {
                // The prompt shows needMoneyNum with the localised resource name found in the
                // money check, and needMoneyNum is also passed as the dialog's number argument.
                twice = UWinTool.ConfirmWinNew(tWarningCont, "招募", "是否花费" + needMoneyNum + MultiLanguage.inst.Format(needMoneyData.name) + "发布招募信息？",
                                               ConfirmBtn, false, "确定", null, "0", "取消", needMoneyNum, string.Empty);     
            }
        }
        /// <summary>
        /// Plays the confirm sound on every click but sends a request only while isChooseOver is
        /// true, then clears it, so repeated clicks before the result is shown send one request.
        /// Each type maps to its own action string and trailing number; ACT_CARD_THREE and GEM_TEN
        /// also set isTenChoose.
        /// </summary>
        public void ConfirmBtn()
        {
                Sound.instance.PlaySoundOneShotSpecial("internalSound/se_4002");//抽卡点击确定声音
                if (isChooseOver)
                { 
                    switch (chooseCardType)
                    {
                        case ChooseCardType.ACT_CARD_ONE:
                            RgNetwork.SendHttp(mRt, "action", "&key=l9&a=1", 1);
                            break;
                        case ChooseCardType.ACT_CARD_TWO:
                            RgNetwork.SendHttp(mRt, "action", "&key=l9&a=2", 2);
                            break;
                        case ChooseCardType.ACT_CARD_THREE:
                            RgNetwork.SendHttp(mRt, "action", "&key=l10", 1);
                            isTenChoose = true;
                            break;
                        case ChooseCardType.LOW_GACHA:
                            RgNetwork.SendHttp(mRt, "action", "&key=c9&a=1", 1);
                            break;
                        case ChooseCardType.HIGH_GACHA:
                            RgNetwork.SendHttp(mRt, "action", "&key=c9&a=3", 3);
                            break;
                        case ChooseCardType.GEM_SINGLE:
                            RgNetwork.SendHttp(mRt, "action", "&key=c9&a=2", 2);
                            break;
                        case ChooseCardType.GEM_TEN:
                            RgNetwork.SendHttp(mRt, "action", "&key=c10", 1);
                            isTenChoose = true;
                            break;
                        default:
                            break;

                    }
                    isChooseOver = false;
                }
        }
        #endregion

        #region 神秘礼物显示
        /// <summary>
        /// The gift layer shown before the reveal, on panel depth 10. Ten draws always use the 4_2
        /// texture, and single draws pick by type 1, 2 or 3. The button destroys this layer and
        /// runs ChooseCard.
        /// </summary>
        public void ChooseCardForBS(int type)
        {
            RgContainer tGetCont = RgCreator.CreateContainer(mCardMain, "tWallCont", 0, 0, 1, 0);
            tGetCont.SetPanel().depth = 10;
            UtilUI.CreateCoverLayer(tGetCont);
            RgTexture bs = null;
            RgSprite mGetBg = null;
            if (isTenChoose)
            {
                bs = RgCreator.CreateTexture(tGetCont, "internalNGUI/Textures/BS/4_2", "4_2", 0, 0, 0, UIWidget.Pivot.Center, false);
                mGetBg = RgCreator.CreateSprite(bs.tf, "internalNGUI/Atlas/Base/Base", "btn_04", 0, -155, bs.Depth + 1, UIWidget.Pivot.Center);
            }
            else
            {
                switch (type)
                {
                    case 1:
                        bs = RgCreator.CreateTexture(tGetCont, "internalNGUI/Textures/BS/1_2", "1_2", 0, 0, 0, UIWidget.Pivot.Center, false);
                        break;
                    case 2:
                        bs = RgCreator.CreateTexture(tGetCont, "internalNGUI/Textures/BS/3_2", "3_2", 0, 0, 0, UIWidget.Pivot.Center, false);
                        break;
                    case 3:
                        bs = RgCreator.CreateTexture(tGetCont, "internalNGUI/Textures/BS/2_2", "2_2", 0, 0, 0, UIWidget.Pivot.Center, false);
                        break;
                    default:
                        break;
                }
                mGetBg = RgCreator.CreateSprite(bs.tf, "internalNGUI/Atlas/Base/Base", "btn_04", 0, -155, bs.Depth + 1, UIWidget.Pivot.Center);
            }
            mGetBg.SetStyle(UIBasicSprite.Type.Sliced);
            mGetBg.SetWH(275, 77);
            RgLabel mTxt = RgCreator.CreateText(mGetBg.tf, "点击获取神秘礼物", 0, 0, mGetBg.Depth + 1, 25, UIWidget.Pivot.Center);
            mTxt.SetOutline(0xac4451FF, 1, 1);

            UIEventListener mBtnListener = mGetBg.GetEventLis(true, false, true);
            mBtnListener.onClick = (GameObject _go) =>
            {
                tGetCont = UtilG.Destory(tGetCont);
                ChooseCard();
            };
        }
        /// <summary>
        /// 卡片选择
        /// </summary>
        public void ChooseCard()
        {
            // Does nothing when the result list is null or empty, so no reveal starts and the
            // panels stay in place.
            if (Dt.inst.dCallresult.ts == null||Dt.inst.dCallresult.ts.Count == 0)
            {
                Debug.Log("数据为空");
                return;
            }
            tChooseBot.SetTweenTowardAlpha(0,0.5f,UITweener.Style.Once);
            // Refreshes the owned/needed label from the counter for the current type. That label
            // only exists after a two-part price was parsed.
            if (mCostGachaNum != null)
            {
                if (chooseCardType == ChooseCardType.LOW_GACHA)
                {
                    mCostGachaNum.Text = Dt.inst.dGacha.i1 + "/" + needItemNum;
                }
                if (chooseCardType == ChooseCardType.HIGH_GACHA)
                {
                    mCostGachaNum.Text = Dt.inst.dGacha.i2 + "/" + needItemNum;
                }
                if (chooseCardType == ChooseCardType.ACT_CARD_ONE)
                {
                    mCostGachaNum.Text = Dt.inst.dGacha.i3 + "/" + needItemNum;
                }
            }
            // Slides the panels out. ShowItem runs from the right tween's completion handler, so
            // the reveal never overlaps the slide.
            SetUE(false, ShowItem);
        }

        /// <summary>
        /// 为选择的卡抽卡
        /// </summary>
        void ShowItem()
        {
            // tWallCont is the layer ChooseTenCard draws into. isChooseOver is reset here so
            // another confirm can send once the reveal is running.
            tWallCont = RgCreator.CreateContainer(mCardMain, "tWallCont", 0, 0, 0, 0);
            isChooseOver = true;
            if (Dt.inst.dCallresult == null) return;
            if (!isTenChoose)
            {
                mCardTask = TaskManager.inst.RunSimpleTask(ChooseSingle());  
            }
            else
            {
                mCardTask = TaskManager.inst.RunSimpleTask(ChooseTenCard(CardFly));  
            } 
        }

        /// <summary>
        /// 门打开
        /// </summary>
        /// <returns></returns>
        IEnumerator DoorOpen()
        {
            // Replaces the door texture seven times, once per frame, from choose_door1 to
            // choose_door7, leaving the last frame on screen. isShine is set on the third frame,
            // and the frames are parented to mCardMain.
            for (int i = 0; i < 7; ++i)
            {
                if (tDoor != null)
                {
                    tDoor = UtilG.Destory(tDoor);
                }
                string tName = "choose_door" + (1 + i);
                tDoor = RgCreator.CreateTexture(mCardMain, "externalNGUI/Textures/" + tName, tName, 0, -50, tDoorBg.Depth + 1, UIWidget.Pivot.Center, false);

                if (i == 2)
                {
                    isShine=true;
                }
                yield return null;
            }
        }
        /// <summary>
        /// Stops the door and shine tasks. Both the single reveal and OpenBox call this once the
        /// main animation has finished.
        /// </summary>
        void CloseTask()
        {
            TaskManager.inst.StopTask(mDoorTask);
            TaskManager.inst.StopTask(mShineTask);
        }
        /// <summary>
        /// 显示单卡
        /// </summary>
        /// <returns></returns>
        IEnumerator ChooseSingle()
        {
            // Reveals ts[0]. Type 1 is a card: the door burst and hover effect are chosen by the
            // clothes level (1–2 level one, 3–4 level two, 5–8 level three), the door opens, and
            // the face grows while spinning 720° in 0.5 s. Type 2 is an item that appears in a box
            // which pops in, hops, rocks and opens through OpenBox.
            RgTexture tCardIcon = null;
            mCardCont = RgCreator.CreateContainer(mCardMain, "mCardCont", 0, 0, 0, 0);
            if (Dt.inst.dCallresult.ts[0].type == 1)
            {
                Effect kapai_open_door = null;
                obdelin.CONFIG_CLOTHES clothesData = GetClothesData(Dt.inst.dCallresult.ts[0].id);
                int effcetIndex = clothesData.lvl;
                if (effcetIndex == 1 || effcetIndex == 2)
                {
                    kapai_open_door = EffectMgr.inst.AddEffect(new Vector3(0, 0, 1), EffectType.SceneEffect, "chou_kapai_kaimen_lv1");
                }
                else if (effcetIndex == 3 || effcetIndex == 4)
                {
                    kapai_open_door = EffectMgr.inst.AddEffect(new Vector3(0, 0, 1), EffectType.SceneEffect, "chou_kapai_kaimen_lv2");
                }
                else if (effcetIndex == 5 || effcetIndex == 6 || effcetIndex == 7 || effcetIndex == 8)
                {
                    kapai_open_door = EffectMgr.inst.AddEffect(new Vector3(0, 0, 1), EffectType.SceneEffect, "chou_kapai_kaimen_lv3");
                }
                kapai_open_door.RemoveEffect(1);
                yield return new _Wait(0.3f);

                //门打开
                mDoorTask = TaskManager.inst.RunSimpleTask(DoorOpen());
                yield return new _Wait(0.5f);
                RgTexture tCardEffectBg = RgCreator.CreateTexture(mCardCont, "externalNGUI/Textures/choose_card", "choose_card", 0, 0, mCardCont.Depth + 2, UIWidget.Pivot.Center, false);
                // The card gets its own panel at the next unused depth, so it draws above the
                // window's existing panels.
                tPanel = RgCreator.CreateContainer(mCardCont, "tPanel", 0, 0, 15, 0);
                UIPanel newPanel = tPanel.SetPanel();
                newPanel.depth = UIPanel.nextUnusedDepth;
                newPanel.renderQueue = UIPanel.RenderQueue.BuildQueue;
                tCardIcon = RgCreator.CreateTexture(tPanel, "externalNGUI/Textures/Clothes/" + clothesData.cloth, clothesData.cloth, 0, 0, mCardCont.Depth + 1, UIWidget.Pivot.Center, false);
                tCardIcon.SetScale(0.001f);
                TweenScale tween = tCardIcon.SetTweenScale(800, 0.5f, UITweener.Style.Once, UITweener.Method.EaseOut);
                tCardIcon.SetTweenRot(0, 0, 720, 0.5f, UITweener.Style.Once);
                // When the grow-and-spin ends, the door tasks stop, a hovering effect is added,
                // the rotation is zeroed and CloseCardCont adds the return button.
                EventDelegate.Add(tween.onFinished, delegate()
                {
                    CloseTask();
                    mAirEffect = EffectMgr.inst.AddEffect(new Vector3(0,0,1),EffectType.SceneEffect,"chou_kapai_bg_xuanting");
                    tCardIcon.RZ = 0;
                    CloseCardCont();
                }, true);
                RgSprite tSprite = RgCreator.CreateSprite(tPanel, "internalNGUI/Atlas/Base/Base", "white_bg", 0, 0, mCardMain.Depth + 10, UIWidget.Pivot.Center);
                tSprite.SetWH(1136, 600);
                tSprite.SetAlpha(0.01f);
                
                // The face gets its own copy of the board material at render queue 5000, while the
                // hover effect's renderers from Tfs[1] onward get 4900. Unity draws lower queues
                // first, so the card is drawn over the effect.
                tCardIcon.uiTexture.material = new Material(UMain.mr.newBoard.mBuildMat);
                tCardIcon.uiTexture.material.renderQueue = 5000;
                tCardIcon.SetScale(0.9f);
                if (effcetIndex == 1 || effcetIndex == 2)
                {
                    Effect e1 = EffectMgr.inst.AddEffect(new Vector3(0, 1, 0), EffectType.SceneEffect, "chou_kapai_dan_xuanting_lv1");
                    e1.Go.transform.parent = tPanel.tf;
                    e1.Go.transform.localPosition = new Vector3(0, 0, 0);
                    e1.Go.transform.localScale *= 0.8f;
                    for (int i = 1; i < e1.Tfs.Length; ++i)
                        e1.Tfs[i].renderer.material.renderQueue = 4900;
                }
                else if (effcetIndex == 3 || effcetIndex == 4)
                {
                    
                    Effect e2 = EffectMgr.inst.AddEffect(new Vector3(0, 1, 0), EffectType.SceneEffect, "chou_kapai_dan_xuanting_lv2");
                    e2.Go.transform.parent = tPanel.tf;
                    e2.Go.transform.localPosition = new Vector3(0, 0, 0);
                    e2.Go.transform.localScale *= 0.8f;
                    for (int i = 1; i < e2.Tfs.Length; ++i)
                        e2.Tfs[i].renderer.material.renderQueue = 4900;
                }
                else if (effcetIndex == 5 || effcetIndex == 6 || effcetIndex == 7 || effcetIndex == 8)
                {
                    Effect e3 = EffectMgr.inst.AddEffect(new Vector3(0, 1, 0), EffectType.SceneEffect, "chou_kapai_dan_xuanting_lv3");
                    e3.Go.transform.parent = tPanel.tf;
                    e3.Go.transform.localPosition = new Vector3(0, 0, 0);
                    e3.Go.transform.localScale *= 0.8f;
                    for (int i = 1; i < e3.Tfs.Length; ++i)
                        e3.Tfs[i].renderer.material.renderQueue = 4900;
                }

                Sound.instance.PlaySoundOneShotSpecial("internalSound/se_4003");//卡崭露头角声音
                // A ping-pong tween keeps the revealed card bobbing 10 units until mCardCont is
                // destroyed.
                tCardIcon.SetTweenPos(0, 10, 1, UITweener.Style.PingPong, UITweener.Method.Linear);
                
            }
            else if (Dt.inst.dCallresult.ts[0].type == 2)
            {
                Effect daoju_open_door = EffectMgr.inst.AddEffect(new Vector3(0, 0, 1), EffectType.SceneEffect, "chou_daoju_kaimen");
                daoju_open_door.RemoveEffect(1);
                yield return new _Wait(0.3f);

                //门打开
                mDoorTask = TaskManager.inst.RunSimpleTask(DoorOpen());
                yield return new _Wait(0.5f);

                RgTexture tCardEffectBg = RgCreator.CreateTexture(mCardCont, "externalNGUI/Textures/choose_card", "choose_card", 0, 0, mCardCont.Depth + 2, UIWidget.Pivot.Center, false);
                mBoxShut = RgCreator.CreateSprite(tCardEffectBg.tf, "internalNGUI/Atlas/Base2/Base2", "choose_card04", 0, -30, tCardEffectBg.Depth + 1, UIWidget.Pivot.Center);
                mBoxShut.SetScale(0.1f);
                mStarInfoList.Clear();
                // The box springs up from scale 0.1, rises to y 0 and drops back to -30 in 0.2 s
                // steps. It then rocks ±8 degrees in two passes of 0.06 s per half, with OpenBox
                // as the final callback.
                TweenScale scaleTween = mBoxShut.SetTweenScale(10, 0.2f, UITweener.Style.Once, UITweener.Method.Spring);
                EventDelegate.Add(scaleTween.onFinished, delegate()
                {
                    TweenPosition tweenUp = mBoxShut.SetTweenTowardPos(0, 0, 0.2f, UITweener.Style.Once, UITweener.Method.EaseOut);
                    EventDelegate.Add(tweenUp.onFinished, delegate()
                    {
                        TweenPosition tweenDown = mBoxShut.SetTweenTowardPos(0, -30, 0.2f, UITweener.Style.Once, UITweener.Method.EaseOut);
                        EventDelegate.Add(tweenDown.onFinished, delegate()
                        {
                            mBoxShakeTask = TaskManager.inst.RunSimpleTask(BoxRock(mBoxShut, new Vector3(0, 0, 8), 2, 0.06f, OpenBox));
                            mAirEffect = EffectMgr.inst.AddEffect(new Vector3(0, 0, 1), EffectType.SceneEffect, "openbox_xuanting");
                        }, true);
                    }, true);
                }, true);

            }
            // The tutorial step continues as soon as the reveal is set up, not when the player
            // returns from it.
            LessonMgr.inst.LessonContinue(3, 34); //完成新手引导
            yield return null;
        }

        /// <summary>
        /// Reveals ts[0] to ts[9] one at a time, so the result list needs at least ten entries. A
        /// card (type 1) hovers until tapped, then becomes a small head tile that flies to its
        /// slot. An item (type 2) appears at once, or, when oid is non-zero, first shows the
        /// duplicate card and turns it into the item.
        /// </summary>
        IEnumerator ChooseTenCard(MDele.MCallback clickCallBack)
        {
            RgContainer tTenCardCont = RgCreator.CreateContainer(tWallCont, "tTenCardCont", 0, 0, tWallCont.Depth + 1, 0);
            RgTexture tCardIcon = null;
            int effcetIndex = 0; 
            Effect e1 = null;
            Effect e2 = null;
            Effect e3 = null;	
            Effect e4 = null;
            // While the previous result is still flying, both branches are skipped and the loop
            // just waits 0.5 s and checks again.
            while (tNumIndex < 10)
            {
                if (isFinishFly)
                {
                    if (tDoor != null)
                    {
                        tDoor = UtilG.Destory(tDoor);
                    }
                    tDoor = RgCreator.CreateTexture(tWallCont.tf, "externalNGUI/Textures/choose_door1", "choose_door1", 0, -52, tWallCont.Depth + 1, UIWidget.Pivot.Center, false);
                    Effect ten_open_door = EffectMgr.inst.AddEffect(new Vector3(0, 0, 1), EffectType.SceneEffect, "chou_10_kaimen");
                    ten_open_door.RemoveEffect(1);
                    yield return new _Wait(0.3f);
                    //门打开
                    mDoorTask = TaskManager.inst.RunSimpleTask(DoorOpen());
                    yield return new _Wait(0.4f);
                }
                //--------------------------------------------------------创建卡牌
                if (Dt.inst.dCallresult.ts[tNumIndex].type == 1 && isFinishFly)
                {
                    isFinishFly = false;
                    obdelin.CONFIG_CLOTHES clothData = TableMgr.inst.GetClothesData(Dt.inst.dCallresult.ts[tNumIndex].id);
                    effcetIndex = clothData.lvl;
                    Debug.Log("effectIndex:::::::::::::::::::::::" + effcetIndex);
                    RgContainer tPanel = RgCreator.CreateContainer(tWallCont, "tPanel", 0, 0, 15, 0);
                    UIPanel newPanel = tPanel.SetPanel();
                    newPanel.depth = UIPanel.nextUnusedDepth;
                    newPanel.renderQueue = UIPanel.RenderQueue.BuildQueue;
                    tCardIcon = RgCreator.CreateTexture(tPanel, "externalNGUI/Textures/Clothes/" + clothData.cloth, clothData.cloth, 0, 0, tTenCardCont.Depth + 2, UIWidget.Pivot.Center, false);
                    tCardIcon.SetScale(0.1f);
                    tCardIcon.SetTweenScale(10, 0.3f, UITweener.Style.Once, UITweener.Method.EaseOut);
                    RgSprite tSprite = RgCreator.CreateSprite(tPanel, "internalNGUI/Atlas/Base/Base", "white_bg", 0, 0, tWallCont.Depth + 10, UIWidget.Pivot.Center);
                    tSprite.SetWH(1136, 600);
                    tSprite.SetAlpha(0.01f);
                    tCardIcon.uiTexture.material = new Material(UMain.mr.newBoard.mBuildMat);
                    tCardIcon.uiTexture.material.renderQueue = 5000;
                    
                    // The ten-draw effect tiers differ from the single reveal: levels 1–4 use the
                    // level-one effect, 5–6 level two and 7–8 level three.
                    if (effcetIndex == 1 || effcetIndex == 2)
                    {
                        e1 = EffectMgr.inst.AddEffect(new Vector3(0, 0.4f, 0), EffectType.SceneEffect, "chou_kapai_dan_xuanting_lv1");
                        e1.Go.transform.parent = tPanel.tf;
                        e1.Go.transform.localPosition = new Vector3(0, 0, 0);
                        for (int i = 1; i < e1.Tfs.Length; ++i)
                            e1.Tfs[i].renderer.material.renderQueue = 4900;
                    }
                    else if (effcetIndex == 3 || effcetIndex == 4)
                    {
                        e2 = EffectMgr.inst.AddEffect(new Vector3(0, 0.04f, 0), EffectType.SceneEffect, "chou_kapai_dan_xuanting_lv1");
                        e2.Go.transform.parent = tPanel.tf;
                        e2.Go.transform.localPosition = new Vector3(0, 0, 0);
                        for (int i = 1; i < e2.Tfs.Length; ++i)
                            e2.Tfs[i].renderer.material.renderQueue = 4900;
                    }
                    else if (effcetIndex == 5 || effcetIndex == 6)
                    {
                        e3 = EffectMgr.inst.AddEffect(new Vector3(0, 0.04f, 0), EffectType.SceneEffect, "chou_kapai_dan_xuanting_lv2");
                        e3.Go.transform.parent = tPanel.tf;
                        e3.Go.transform.localPosition = new Vector3(0, 0, 0);
                        for (int i = 1; i < e3.Tfs.Length; ++i)
                            e3.Tfs[i].renderer.material.renderQueue = 4900;
                    }
                    else if (effcetIndex == 7 || effcetIndex == 8)
                    {
                        e4 = EffectMgr.inst.AddEffect(new Vector3(0, 0.04f, 0), EffectType.SceneEffect, "chou_kapai_dan_xuanting_lv3");
                        e4.Go.transform.parent = tPanel.tf;
                        e4.Go.transform.localPosition = new Vector3(0, 0, 0);
                        for (int i = 1; i < e4.Tfs.Length; ++i)
                            e4.Tfs[i].renderer.material.renderQueue = 4900;
                    }

                    #region 十连抽单张卡点击点击事件
                    //-----------------------十连抽单张卡点击点击事件
                    tSprite.GetEventLis(false, false, true).onClick = delegate(GameObject a)
                    {
                        // The tap handler. Stopping mTask releases the coroutine waiting on it
                        // below. The hover effects are removed, and the floating panel is replaced
                        // by a small head tile in tTenCardCont, which becomes creatCurCard for
                        // CardFly.
                        TaskManager.inst.StopTask(mTask);
                        if (e1 != null)
                        {
                            e1.RemoveEffect(0.1f);
                        }
                        if (e2 != null)
                        {
                            e2.RemoveEffect(0.1f);
                        }
                        if (e3 != null)
                        {
                            e3.RemoveEffect(0.1f);
                        }
                        if (e4!=null)
                        {
                            e4.RemoveEffect(0.1f);
                        }
                        tPanel = UtilG.Destory(tPanel);
                        RgSprite tCardEffectBg = RgCreator.CreateSprite(tTenCardCont, "internalNGUI/Atlas/Base/Base", "choose_card08", 0, 0, tTenCardCont.Depth + 2, UIWidget.Pivot.Center);
                        RgSprite tSmallHead = RgCreator.CreateSprite(tCardEffectBg.tf, "externalNGUI/Atlas/Head/Head" + clothData.iconteam, clothData.smallhead, 0, 0, tCardEffectBg.Depth - 1, UIWidget.Pivot.Center);
                        tSmallHead.SetScale(0.88f);
                        RgSprite tIcon = UtilUI.GetClothBadge(tCardEffectBg.tf, clothData.id, 10, 43, tCardEffectBg.Depth +1, false);
                        creatCurCard = tCardEffectBg;
                        if (clickCallBack != null)
                        {
                            clickCallBack();
                        }
                        // tNumIndex advances only after clickCallBack, so CardFly places the tile
                        // using the index of the card just shown.
                        tNumIndex += 1;
                    };
                    #endregion
                    // TextureFloat keeps the card bobbing while the coroutine waits on its task,
                    // which the tap handler stops.
                    mTask = TaskManager.inst.RunSimpleTask(TextureFloat(tCardIcon, new Vector2(0, 10), 2, 1));
                    yield return new _WaitTask(mTask);
                }
                else if (Dt.inst.dCallresult.ts[tNumIndex].type == 2 && isFinishFly)
                {
                    isFinishFly = false;
                    // oid 0 means a plain item. Its tile shows up to six stars (star "3" lights
                    // the first three) and flies to its slot at once.
                    if (Dt.inst.dCallresult.ts[tNumIndex].oid == 0)//单个道具直接创建
                    {
                        obdelin.CONFIG_ITEM itemData = TableMgr.inst.GetItemData(Dt.inst.dCallresult.ts[tNumIndex].id);
                        RgSprite tItemIconBg = RgCreator.CreateSprite(tTenCardCont, "internalNGUI/Atlas/Base/Base", "choose_card07", 0, 0, tTenCardCont.Depth + 1, UIWidget.Pivot.Center);
                        RgSprite tItemIcon = RgCreator.CreateSprite(tItemIconBg.tf, "externalNGUI/Atlas/Item/Item" + itemData.iconteam, itemData.icon, 0, 0, tItemIconBg.Depth + 1, UIWidget.Pivot.Center);
                        RgLabel tItemName = RgCreator.CreateText(tItemIconBg.tf, MultiLanguage.inst.Format(itemData.name), 0, -100, tItemIconBg.Depth + 1, 20, UIWidget.Pivot.Center);
                        tItemName.SetOutline(0x79caFF, 2, 2);
                        for (int i = 0; i < 6; ++i)
                        {
                            RgSprite tDarkStar = RgCreator.CreateSprite(tItemIconBg.tf, "internalNGUI/Atlas/Base2/Base2", "choose_card09", -50+(i*20), 50, tItemIconBg.Depth + 2, UIWidget.Pivot.Center);
                            RgSprite tShineStar = RgCreator.CreateSprite(tDarkStar.tf, "internalNGUI/Atlas/Base2/Base2", "choose_card07", 0, 0, tDarkStar.Depth + 1, UIWidget.Pivot.Center);
                            tShineStar.active = false;
                            if (i < int.Parse(itemData.star))
                            {
                                tShineStar.active = true;
                            }
                        }
                        if (clickCallBack != null)
                        {
                            creatCurCard = tItemIconBg;
                            clickCallBack();
                        }
                        tNumIndex += 1;
                    }
                    else if (Dt.inst.dCallresult.ts[tNumIndex].oid != 0)//被转化的物品单张展示
                    {
                        // A non-zero oid gives the card id, and id gives the item it becomes. The
                        // card floats for 1 s with a message, then shrinks to 0.1 and spins 720°
                        // in 0.8 s under the conversion effect. It is then destroyed, and the item
                        // tile grows in and flies like a plain item.
                        obdelin.CONFIG_ITEM itemData = TableMgr.inst.GetItemData(Dt.inst.dCallresult.ts[tNumIndex].id);
                        obdelin.CONFIG_CLOTHES clothData = TableMgr.inst.GetClothesData(Dt.inst.dCallresult.ts[tNumIndex].oid);
                        tCardIcon = RgCreator.CreateTexture(tTenCardCont, "externalNGUI/Textures/Clothes/" + clothData.cloth, clothData.cloth, 0, 0, tTenCardCont.Depth + 5, UIWidget.Pivot.Center, false);
                        tCardIcon.SetScale(0.1f);
                        tCardIcon.SetTweenScale(10, 0.3f, UITweener.Style.Once, UITweener.Method.EaseOut);
                        //-----------创建"已获得"标志
                        RgSprite tGotSign = RgCreator.CreateSprite(tCardIcon.tf, "internalNGUI/Atlas/Base/Base", "choose_card09", 200, -50, tCardIcon.Depth + 1, UIWidget.Pivot.Center);
                        RgLabel tMessage = RgCreator.CreateText(tGotSign.tf, "已获得此少女,转化为" + MultiLanguage.inst.Format(itemData.name), -200, -220, tGotSign.Depth + 1, 20, UIWidget.Pivot.Center);
                        tMessage.SetOutline(0x79caFF, 2, 2);
                        mTask = TaskManager.inst.RunSimpleTask(TextureFloat(tCardIcon, new Vector2(0, 10), 2, 1));
                        
                        yield return new _Wait(1f);
                        //-----转化动画
                        Effect ten_zhuanhuan = EffectMgr.inst.AddEffect(new Vector3(0, 0, 0), EffectType.SceneEffect, "chou_10_zhuanhuan");
                        ten_zhuanhuan.RemoveEffect(1);
                        tCardIcon.SetTweenTowardScale(0.1f, 0.8f, UITweener.Style.Once, UITweener.Method.EaseOut);
                        tCardIcon.SetTweenTowardRot(0, 0, 720, 0.8f, UITweener.Style.Once);
                        yield return new _Wait(0.8f);
                        TaskManager.inst.StopTask(mTask);
                        tCardIcon = UtilG.Destory(tCardIcon);
                        //-----------------------生成物品
                        RgSprite tItemIconBg = RgCreator.CreateSprite(tTenCardCont, "internalNGUI/Atlas/Base/Base", "choose_card07", 0, 0, tTenCardCont.Depth + 1, UIWidget.Pivot.Center);
                        tItemIconBg.SetScale(0.1f);
                        tItemIconBg.SetTweenTowardScale(1, 0.5f, UITweener.Style.Once, UITweener.Method.EaseOut);
                        RgSprite tItemIcon = RgCreator.CreateSprite(tItemIconBg.tf, "externalNGUI/Atlas/Item/Item" + itemData.iconteam, itemData.icon, 0, 0, tItemIconBg.Depth + 1, UIWidget.Pivot.Center);
                        RgLabel tChangeItemName = RgCreator.CreateText(tItemIconBg.tf, MultiLanguage.inst.Format(itemData.name), 0, -100, tItemIconBg.Depth + 1, 20, UIWidget.Pivot.Center);
                        tChangeItemName.SetOutline(0x79caFF, 2, 2);
                        for (int i = 0; i < 6; ++i)
                        {
                            RgSprite tDarkStar = RgCreator.CreateSprite(tItemIconBg.tf, "internalNGUI/Atlas/Base2/Base2", "choose_card09", -50 + (i * 20), 50, tItemIconBg.Depth + 2, UIWidget.Pivot.Center);
                            RgSprite tShineStar = RgCreator.CreateSprite(tDarkStar.tf, "internalNGUI/Atlas/Base2/Base2", "choose_card07", 0, 0, tDarkStar.Depth + 1, UIWidget.Pivot.Center);
                            tShineStar.active = false;
                            if (i < int.Parse(itemData.star))
                            {
                                tShineStar.active = true;
                            }
                        }
                        if (clickCallBack != null)
                        {
                            creatCurCard = tItemIconBg;
                            clickCallBack();
                        }
                        tNumIndex += 1;
                    }
                }
                // After the tenth result the flag is forced true and the loop ends without waiting
                // for the last flight to finish.
                if (tNumIndex >= 10)
                {
                    isFinishFly = true;   
                    break;
                }

                yield return new _Wait(0.5f);
            }
                Debug.Log("isFinishFly:::::::::::::::"+isFinishFly);
                // tNumIndex is reset here and again by the confirm button. That button also clears
                // isTenChoose, stops this task, destroys the wall layer and runs BackCard.
                tNumIndex = 0;
                RgSprite tConfirmBg = RgCreator.CreateSprite(tTenCardCont, "internalNGUI/Atlas/Base/Base", "blueBtn_bg", 0, -220, tTenCardCont.Depth+5, UIWidget.Pivot.Center);
                RgLabel tTxt1 = RgCreator.CreateText(tConfirmBg.tf, MultiLanguage.inst.Format("724"), 0, 0, tConfirmBg.Depth + 1, 24, UIWidget.Pivot.Center);
                tTxt1.SetOutline(0x1b71abFF, 1.6f, 1.6f);
                tConfirmBg.GetEventLis(true, false, true).onClick = (GameObject _go) =>
                {
                    isTenChoose = false;
                    TaskManager.inst.StopTask(mCardTask);
                    tNumIndex = 0;
                    tWallCont = UtilG.Destory(tWallCont);
                    BackCard();
                };
        }
        /// <summary>
        /// Sends creatCurCard to a five-by-two grid: x = -420 + (n % 5) * 210 and y = 220 - (n / 5)
        /// * 270, where n is tNumIndex before it advances. n 0 lands at (-420, 220) and n 6 at
        /// (-210, -50). When the 0.3 s tween ends, isFinishFly turns true and the next result may
        /// start.
        /// </summary>
        void CardFly()
        {
            TweenPosition tInWorldPos = creatCurCard.SetTweenPos(-420 + ((tNumIndex) % 5) * 210, 220 - ((tNumIndex) / 5) * 270, 0.3f, UITweener.Style.Once, UITweener.Method.EaseOut);
            EventDelegate.Add(tInWorldPos.onFinished, delegate() { isFinishFly = true; }, true);
        }
        /// <summary>
        /// BoxRock's callback in a single item reveal. It stops the door tasks, adds the return
        /// button, sets a looping rotating light behind the box, and grows an item tile with its
        /// name and six star slots. The first star-count entries of mStarInfoList are lit, so star
        /// "4" lights the first four.
        /// </summary>
        private void OpenBox()
        {
            Sound.instance.PlaySoundOneShotSpecial("internalSound/se_4007");//抽卡开箱声音
            CloseTask();
            CloseCardCont();
            obdelin.CONFIG_ITEM itemData = TableMgr.inst.GetItemData(Dt.inst.dCallresult.ts[0].id);
            RgTexture tLight = RgCreator.CreateTexture(mBoxShut.tf, "externalNGUI/Textures/choose_box", "choose_box", 0, 0, mBoxShut.Depth - 1, UIWidget.Pivot.Center, false);
            tLight.SetTweenRot(0, 0, 360, 2f, UITweener.Style.Loop);
            mOpenBoxEffect = EffectMgr.inst.AddEffect(new Vector3(0, 0,0),EffectType.SceneEffect,"chou_daoju_openbox");
            mOpenBoxEffect.RemoveEffect(1);
            RgSprite tItemIconBg = RgCreator.CreateSprite(mBoxShut.tf, "internalNGUI/Atlas/Base2/Base2", "choose_card06", -20, 40, mBoxShut.Depth + 1, UIWidget.Pivot.Center);
            RgSprite tItemIcon = RgCreator.CreateSprite(tItemIconBg.tf, "externalNGUI/Atlas/Item/Item" + itemData.iconteam, itemData.icon, 0, 0, tItemIconBg.Depth + 1, UIWidget.Pivot.Center);
            tItemIcon.SetScale(0.9f);
            tItemIconBg.SetScale(0.1f);
            tItemIconBg.SetTweenScale(10, 0.5f, UITweener.Style.Once, UITweener.Method.EaseOut);
            for (int i = 0; i < 6; ++i)
            {
                RgSprite tDarkStar = RgCreator.CreateSprite(tItemIconBg.tf, "internalNGUI/Atlas/Base2/Base2", "choose_card09", -50 + (i * 20), -50, tItemIconBg.Depth + 2, UIWidget.Pivot.Center);
                RgSprite tShineStar = RgCreator.CreateSprite(tDarkStar.tf, "internalNGUI/Atlas/Base2/Base2", "choose_card07", 0, 0, tDarkStar.Depth + 1, UIWidget.Pivot.Center);
                tShineStar.active = false;
                mStarInfoList.Add(tShineStar);
            }
            for (int i = 0; i < int.Parse(itemData.star); ++i)
			{
				mStarInfoList[i].active = true;
			}
            RgLabel tChangeItemName = RgCreator.CreateText(tItemIconBg.tf, MultiLanguage.inst.Format(itemData.name), 0, 90, tItemIconBg.Depth + 1, 24, UIWidget.Pivot.Center);
            tChangeItemName.SetOutline(0x79caFF, 2, 2);
        }
        /// <summary>
        /// 箱子摇晃
        /// </summary>
        /// <param name="sprite">旋转的图标</param>
        /// <param name="dir">旋转的方向</param>
        /// <param name="count">旋转次数</param>
        /// <param name="time">单次旋转时间</param>
        /// <param name="_dele">回调函数</param>
        /// <returns></returns>
        IEnumerator BoxRock(RgSprite sprite, Vector3 dir, int count = 2, float time = 0.05f,MDele.MCallback _dele =null)
        {
            bool isFinish = false;
            while (count > 0)
            {
                RgTweenRotation tween = sprite.SetTweenRot(0, 0, dir.z, time, UITweener.Style.Once);
                EventDelegate.Add(tween.onFinished, delegate()
                {
                    RgTweenRotation tween2 = sprite.SetTweenRot(0, 0, -dir.z, time, UITweener.Style.Once);
                    EventDelegate.Add(tween2.onFinished, () => { isFinish = true; }, true);
                }, true);
                while (!isFinish) 
                {
                    yield return null;
                }
                isFinish = false;
                count--;
                yield return null;
            }
            mBoxShut.mUISprite.spriteName = "choose_card05";
            TweenPosition tweenUp = mBoxShut.SetTweenTowardPos(0,50, 0.12f, UITweener.Style.Once, UITweener.Method.EaseOut);
            EventDelegate.Add(tweenUp.onFinished, delegate()
            {
                TweenPosition tweenDown = mBoxShut.SetTweenTowardPos(0,-30, 0.12f, UITweener.Style.Once, UITweener.Method.EaseOut);
                EventDelegate.Add(tweenDown.onFinished, delegate()
                {
                    if (_dele != null) _dele();
                }, true);
            },true);
        }
        /// <summary>
        /// 进场上下浮动
        /// </summary>
        /// <param name="dir">移动方向</param>
        /// <param name="count">移动次数</param>
        /// <param name="time">单次用时</param>
        /// <returns></returns>
        IEnumerator TextureFloat(RgTexture texture, Vector2 dir, int count = 2, float time = 1f)
        {
            bool isFinish = false;
            while (count > 0)
            {
                TweenPosition tween = texture.SetTweenPos(0, dir.y, time, UITweener.Style.Once, UITweener.Method.EaseOut);
                EventDelegate.Add(tween.onFinished, delegate()
                {
                    TweenPosition tween2 = texture.SetTweenPos(0, -dir.y, time, UITweener.Style.Once, UITweener.Method.EaseOut);
                    EventDelegate.Add(tween2.onFinished, () => { isFinish = true; }, true);
                }, true);
                while (!isFinish)
                {
                    yield return null;
                }
                isFinish = false;
                yield return null;
            }
        }

        /// <summary>
        /// Rewrites both balance labels. BackCard calls it after a draw so they show the current
        /// values.
        /// </summary>
        private void UpdateMoneyInfo()
        {
            tGoldNum.Text = Dt.inst.dCub.s + "";
            tGemNum.Text = Dt.inst.dCub.g + "";
        }
        /// <summary>
        /// 关闭抽卡
        /// </summary>
        private void CloseCardCont()
        {
            // Ends a single reveal. isChooseOver is reset so another draw can be confirmed, and a
            // return button at (450, -270) runs BackCard. For a card result, a banner is added and
            // the button moves to the centre with confirm text.
            isChooseOver = true;
            RgSprite backBg = RgCreator.CreateSprite(mCardCont, "internalNGUI/Atlas/Base/Base", "blueBtn_bg", 450, -270, mCardCont.Depth + 5, UIWidget.Pivot.Center);
            RgLabel backTxt = RgCreator.CreateText(backBg.tf, "返回", 0, 0, backBg.Depth + 1, 25, UIWidget.Pivot.Center);
            UIEventListener tBackBtn = backBg.GetEventLis();
            tBackBtn.onClick = (GameObject a) => 
            {
                BackCard();
            };
            //批准是少女会显示确认
            if (Dt.inst.dCallresult.ts[0].type==1)
            {
                RgSprite tConfirmBg = RgCreator.CreateSprite(mCardCont, "internalNGUI/Atlas/Text/Text", "gotcard", 0, 270, mCardCont.Depth + 3, UIWidget.Pivot.Center);
                backBg.X = 0;
                backTxt.Text = "确定";
            }
        }
        /// <summary>
        /// 关闭抽卡并删除卡片相关
        /// </summary>
        public void BackCard()
        {
            // Undoes a reveal. It removes the hover and box effects and the rocking task, writes
            // fixed price text for the four standard types (activity types keep their label) and
            // refreshes the balances. It then fades the bottom frame back in, destroys mCardCont,
            // stops the reveal coroutine and slides the panels back.
            if (mAirEffect != null)
            {
                mAirEffect.RemoveEffect(0.1f);
            }
            if (mOpenBoxEffect != null)
            {
                mOpenBoxEffect.RemoveEffect(0.1f);
            }
            if (mBoxShakeTask != null)
            {
                TaskManager.inst.StopTask(mBoxShakeTask);
            }
            if (chooseCardType==ChooseCardType.LOW_GACHA)
            {
                mCostNum.Text = "1000";
            }
            else if (chooseCardType==ChooseCardType.HIGH_GACHA)
            {
                mCostNum.Text = "10000";
            }
            else if (chooseCardType==ChooseCardType.GEM_SINGLE)
            {
                mCostNum.Text = "300";
            }
            else if(chooseCardType==ChooseCardType.GEM_TEN)
            {
                mCostNum.Text = "2700";
            }
            UpdateMoneyInfo();
            tChooseBot.SetTweenTowardAlpha(1,0.5f,UITweener.Style.Once);
            mCardCont = UtilG.Destory(mCardCont);
            mIsShowedInfo = false;
            TaskManager.inst.StopTask(mCardTask);
            SetUE(true, null);
            if (tDoor != null)
            {
                tDoor = UtilG.Destory(tDoor);
            }
            // Puts back the first door frame, as AddStatic builds it, but at tDoorBg's own depth
            // instead of one above it.
            tDoor = RgCreator.CreateTexture(mCardMain, "externalNGUI/Textures/choose_door1", "choose_door1", 0, -50, tDoorBg.Depth, UIWidget.Pivot.Center, false);
        }
        #endregion

        #region 展示的详细信息
        /// <summary>
        /// Builds a detail sheet for dCallresult.id inside mCardCont, in tInfoCont at x -1100. It
        /// has six unlit level-star slots at x -87.5 + 35i (from -87.5 to 87.5), four row
        /// backgrounds at y 188, 113, 50 and -60, and stats read at level 0.
        /// </summary>
        private void CardInfo()
        {
            tInfoCont = RgCreator.CreateContainer(mCardCont, "infoCont", -1100, 0, 5, 0);
            RgSprite infoBg = RgCreator.CreateSprite(tInfoCont, "internalNGUI/Atlas/Base/Base", "atk_bot", 320, 0, 1, UIWidget.Pivot.Center);
            RgSprite cardLvBg = RgCreator.CreateSprite(infoBg.tf, "internalNGUI/Atlas/Base/Base", "dorm_23", 0, 0, infoBg.Depth + 1, UIWidget.Pivot.Center);
            for (int i = 0; i < 6; ++i)
            {
                RgSprite staLv = RgCreator.CreateSprite(cardLvBg.tf, "internalNGUI/Atlas/Base2/Base2", "clothes_02", -87.5f + (i * 35), 210, cardLvBg.Depth + 1, UIWidget.Pivot.Center);
                RgSprite best = RgCreator.CreateSprite(staLv.tf, "internalNGUI/Atlas/Base2/Base2", "clothes_01", 0, 0, staLv.Depth + 1, UIWidget.Pivot.Center);
                best.active = false;
            }
            for (int i = 0; i < 4; ++i)
            {
                RgSprite tIndexBg = RgCreator.CreateSprite(cardLvBg.tf, "internalNGUI/Atlas/Base4/Base4", "dorm_39", 0, 188, cardLvBg.Depth + 1, UIWidget.Pivot.Center);
                tIndexBg.SetScale(0.75f);
                if (i == 1)
                    tIndexBg.Y = 113;
                if (i == 2)
                    tIndexBg.Y = 50;
                if (i == 3)
                    tIndexBg.Y = -60;
            }
            infoBg.SetStyle(UIBasicSprite.Type.Sliced);
            infoBg.SetWH(366, 490);
            cardLvBg.SetStyle(UIBasicSprite.Type.Sliced);
            cardLvBg.SetWH(340, 460);
            RgSprite tBadgeBg = RgCreator.CreateSprite(cardLvBg.tf, "internalNGUI/Atlas/Base2/Base2", "clothes_03", -90, 150, cardLvBg.Depth + 1, UIWidget.Pivot.Center);
            RgLabel tBadgeTxt = RgCreator.CreateText(cardLvBg.tf, "破法骑士", 40, 150, cardLvBg.Depth + 1, 25, UIWidget.Pivot.Center);
            tBadgeTxt.SetColor(0xff7200FF);
            //-------------------------基础信息(加载可能来源于数据)
            obdelin.CONFIG_CLOTHES clothesData = GetClothesData(Dt.inst.dCallresult.id);
            RgLabel tAtkText = RgCreator.CreateText(cardLvBg.tf, MultiLanguage.inst.Format("1162"), -127, 95, cardLvBg.Depth + 1, 20, UIWidget.Pivot.Center);
            //battledata 接口已对id 和 lv 做了容错处理，可以随便传，返回 0
            RgLabel tAtkValue = RgCreator.CreateText(tAtkText.tf, BattleMgr.inst.GetLvBattleData(0, clothesData.atks), 50, 0, tAtkText.Depth + 1, 20, UIWidget.Pivot.Center);
            tAtkText.SetColor(0x208cbdFF);
            tAtkValue.SetColor(0x208cbdFF);
            RgLabel tHpText = RgCreator.CreateText(cardLvBg.tf, "血量:", 30, 95, cardLvBg.Depth + 1, 20, UIWidget.Pivot.Center);
            RgLabel tHpValue = RgCreator.CreateText(tHpText.tf, BattleMgr.inst.GetLvBattleData(0, clothesData.hps), 50, 0, tHpText.Depth + 1, 20, UIWidget.Pivot.Center);
            tHpText.SetColor(0x208cbdFF);
            tHpValue.SetColor(0x208cbdFF);
            RgLabel tSpeedText = RgCreator.CreateText(cardLvBg.tf, "速度:", -133, 65, cardLvBg.Depth + 1, 20, UIWidget.Pivot.Center);
            RgLabel tSpeedValue = RgCreator.CreateText(tSpeedText.tf, BattleMgr.inst.GetLvBattleData(0, clothesData.speeds), 50, 0, tSpeedText.Depth + 1, 20, UIWidget.Pivot.Center);
            tSpeedText.SetColor(0x208cbdFF);
            tSpeedValue.SetColor(0x208cbdFF);
            RgLabel tSkillText = RgCreator.CreateText(cardLvBg.tf, "技能:", -130, 29, cardLvBg.Depth + 1, 23, UIWidget.Pivot.Center);
            RgLabel tSkillValue = RgCreator.CreateText(tSkillText.tf, BattleMgr.inst.GetLvBattleData(0, clothesData.skillnames), 80, 0, tSkillText.Depth + 1, 20, UIWidget.Pivot.Center);
            tSkillText.SetColor(0x4e4d4bFF);
            tSkillValue.SetColor(0x4e4d4bFF);
            RgLabel tKibText = RgCreator.CreateText(cardLvBg.tf, "羁绊:", -130, 0, cardLvBg.Depth + 1, 23, UIWidget.Pivot.Center);
            tKibText.SetColor(0x4e4d4bFF);
            //-----------------------羁绊根据相关账面所属
            obdelin.CONFIG_MAGICGIRL tFetter = GetMagicGirlData(int.Parse(clothesData.girlid));
            string[] FetterValue=tFetter.fette.Split(',');
            string tValue = FetterValue[1]+"%";
            RgLabel tKibDetail = RgCreator.CreateText(tKibText.tf, MultiLanguage.inst.Format("1097", tFetter.name, tValue), 40, 9, tKibText.Depth + 1, 20, UIWidget.Pivot.TopLeft);
            tKibDetail.SetMaxWidth(260);
            tKibDetail.SetColor(0x4e4d4bFF);
            //--------------------定义信息(来源于girlinfo)
            obdelin.CONFIG_GIRLINFO girlInfoData = GetGirlInfoData(tFetter.info);
            RgLabel tDefineText = RgCreator.CreateText(cardLvBg.tf, MultiLanguage.inst.Format(girlInfoData.desc), -145, -75, cardLvBg.Depth + 1, 23, UIWidget.Pivot.TopLeft);
            tDefineText.SetMaxWidth(260);
            tDefineText.SetColor(0x4e4d4bFF);
        }
        /// <summary>
        /// Scans the magic-girl table in order and returns the first row whose ID matches, or null
        /// when none does.
        /// </summary>
        public obdelin.CONFIG_MAGICGIRL GetMagicGirlData(int id)
        {
            foreach (var temp in TableMgr.inst.MagicGirlArray.items)
            {
                if (temp.ID == id)
                {
                    return temp;
                }
            }
            return null;
        }
        /// <summary>
        /// Scans the clothes table in order and returns the first row whose id matches, or null
        /// when none does. ChooseSingle and CardInfo use it to find the card being revealed.
        /// </summary>
        public obdelin.CONFIG_CLOTHES GetClothesData(int id)
        {
            foreach (var temp in TableMgr.inst.ClothesArray.items)
            {
                if (temp.id == id)
                {
                    return temp;
                }
            }
            return null;
        }
        /// <summary>
        /// Scans the girl-info table in order and returns the first row whose id matches, or null
        /// when none does.
        /// </summary>
        public obdelin.CONFIG_GIRLINFO GetGirlInfoData(int id)
        {
            foreach (var temp in TableMgr.inst.GirlInfoArray.items)
            {
                if (temp.id == id)
                {
                    return temp;
                }
            }
            return null;
        }
        #endregion
    }
}
