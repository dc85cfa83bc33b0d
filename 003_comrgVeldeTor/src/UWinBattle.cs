/*
 * Drives a maze battle window: Init subscribes to the "Battle:End" and "Choose:End" events, and
 * the handlers either start the battle, go back to the maze, or show the loss view. ShowWin builds
 * a result panel with two scrollable lists, the award side (mEventItems, filled from
 * Dt.inst.dAwards) and the bag side (mEventBagItems). The player moves one unit at a time between
 * them, and each move updates counts and labels, hides emptied entries and re-lays out the visible
 * ones with tweens. Keys are the award id plus "r" or "i", and the keys "1001r" and "1002r" only
 * set mGetSilver or mGetGold instead of moving. Bag capacity is tNowSelectNum measured against
 * MAX_UPITEM_NUM. WinLeave or EmptyLeave turns the bag into "id,num" lists, sends them as an HTTP
 * action, then calls PutEventBagItemsToBag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Pivot = UIWidget.Pivot;

namespace com.rg.VeldeTor
{
    public partial class UWinBattle : UWin
    {
        /// <summary>
        /// Holds the UMain passed to Init, stored after base.Init runs.
        /// </summary>
        private UMain mRt;
        //基本control
        #region
        public RgContainer mWinCont = null;
        public RgContainer mMapsCont = null;
        public RgContainer mMapsMask = null;
        public RgContainer mTeamCont = null;
        public RgContainer mGirlsCont = null;
        public RgContainer mFetteCont = null; //邻魔没有 不用dictionary
        public RgContainer mEventCont = null;
        private List<RgSprite> mHeadBtnList = new List<RgSprite>();
        //部落化魔
        public RgTexture mGirlsBg = null;
        public RgContainer mGirlsMask = null;
        public UIScrollView mGirlsScroll = null;
        public RgContainer mSelectedGirlsCont = null; //选中魔女边上的cont
        /// <summary>
        /// Starts at 5; it is a public field, not a constant, so other code can change it at
        /// runtime.
        /// </summary>
        public int MAX_GIRL_NUM = 5; //lz目前魔女上限
        public int CAN_UPGIRL_NUM; //限制数
        //以下是自己写的vars
        public int mNowHadMagicGirlNum = 0;//已安排数量count
        public List<MagicGirlForBattle> mGirls = new List<MagicGirlForBattle>();//所有魔女数据yb
        public List<MagicGirlsForFight> mMagicGirlsList = new List<MagicGirlsForFight>();//生成后的魔女dict
        //部道具
        public RgContainer mItemsCont = null;
        public RgTexture mItemsBg = null;
        public RgContainer mItemsMask;
        public RgContainer mMonsterCont;
        public RgContainer mResultCont;
        public UIScrollView mItemsScroll = null;
        public RgContainer mSelectedItemsCont = null;

        /// <summary>
        /// Starts at 6 and, like MAX_GIRL_NUM, is an ordinary mutable public field.
        /// </summary>
        public int MAX_ITEM_TYPE = 6;//可放置道具种类数
        /// <summary>
        /// Upper bound that tNowSelectNum must stay below before any non-key unit moves into the
        /// bag, checked in GetAll and StartPutEventItemInBag; as an int field it starts at 0, which
        /// would reject every such move.
        /// </summary>
        public int MAX_UPITEM_NUM;
        public int mNowHasItemType = 0;//已安排道具种类
        public int mNowHadItemNum = 0;//已安排道具数量
        public int mMaxHp;//怪物最大Hp
        public int mAllBreadNum = 0;//一共获得的饼干数

        //道具数据
        public Dictionary<int, ItemForBattle> mItems;//所有可用道具
        public Dictionary<int, ItemForBattle> mSelectItems;//已安装上的道具
        /// <summary>
        /// List counterpart of the selected items; the methods below never read it.
        /// </summary>
        public List<FightItem> mSelectItemsList = new List<FightItem>();
        #endregion

        //myBag
        #region
        public RgLabel tMaxAtk;
        public RgLabel tMaxHp;
        public RgLabel tMazeBreadNum;
        public RgLabel tPos;
        public RgLabel tSearchNum;
        public RgLabel tGotNum;
        public RgLabel tVolume;

        public RgLabel tMiddleBag;
        public RgLabel tBattleEndBagNum;//mid战胜后背包的饼干数量
        public RgSprite tExShowBot;//胜利后右边下载

        public int tNowBagHadNum;
        /// <summary>
        /// Current bag fill compared against MAX_UPITEM_NUM; it is recomputed by
        /// RefreshNowSelectNum, so read it only after that call.
        /// </summary>
        public int tNowSelectNum;
        public bool clickMakeBeiBao;
        public RgLabel tMaxItems;
        public List<RgSprite> mItemPluses = new List<RgSprite>();
        //背包
        private List<RgContainer> mBagContList = new List<RgContainer>();
        public RgContainer tBagCont;
        //道具列表
        public RgContainer mBagItemMask;
        public UIScrollView mBagShowScrollView;
        //战胜品
        public RgContainer mBagMask;
        public UIScrollView mBagScrol;
        public UIScrollView mVicScrol;
        private List<RgContainer> mVicContList = new List<RgContainer>();
        //家园地下城
        public RgContainer mHouseBagMask;
        public UIScrollView mHouseBagScroll;
        public RgContainer mHouseEventMask;
        public UIScrollView mHouseEventScroll;
        //战利品item列表
        public Dictionary<string, FightItem> mBagItems;
        /// <summary>
        /// Award-side entries keyed by award id plus "r" or "i"; ShowWin rebuilds it, and entries
        /// whose count falls to zero stay in the dictionary with their container hidden, so they
        /// can be shown again later.
        /// </summary>
        public Dictionary<string, ItemsForMaze> mEventItems;
        /// <summary>
        /// Bag-side entries using the same keys as mEventItems; the leave methods serialize this
        /// dictionary, and every entry reached by the sort must have a non-null tCont.
        /// </summary>
        public Dictionary<string, ItemsForMaze> mEventBagItems;
        //技能
        public RgContainer tExCont;
        public List<RgSprite> mExpendBtns = new List<RgSprite>();
        public List<RgLabel> mExpendNames = new List<RgLabel>();
        /// <summary>
        /// Starts at -1, below any valid list index.
        /// </summary>
        public int mCurExpendShow = -1;
        public List<obdelin.CONFIG_MAKE> mExpendDatas = new List<obdelin.CONFIG_MAKE>();
        //属性图标
        public RgContainer mRestrainCont;

        private int mResBid = 0;
        
        private BattleHeadTpye mBattleHeadType; //战斗cont类型 收战利品/部落化魔/作用组队
        /// <summary>
        /// Both flags are set by StartPutEventItemInBag, cleared at the start of ShowWin, and read
        /// by GetLeavePara and EmptyLeave to append the matching key amount.
        /// </summary>
        public bool mGetSilver = false; //领取银钥匙
        public bool mGetGold = false; //领取金钥匙
        #endregion

        //战斗背景
        public RgContainer tFieldGiftCont;//领取当前区域奖励
        public RgSprite mShowMonster;
        public obdelin.CONFIG_ENTRUST mNowE;
        public RgTexture tSceneeBg;
        public RgTexture tBattleBg;

        //邻魔背包放置的钥匙部分
        #region
        public Map[] mMaps;//东西南北四面宝箱
        public int mBreadNum;
        public RgLabel tBreadNum;
        public MagicGirlForBattle[] mSelectedGirls;//魔女已选数组

        public RgContainer mDropCont;
        public BusinessEvent mBusiEvent;
        public BoxEvent mBoxEvent;

        private ITask mSoundTask = null;
        public bool isBattleOver = true;
        private ITask mGetBreadTask = null;
        private bool isUpLot = false;
        public bool isStarting = false;

        //作用组队cont
        private bool isShowingTeam = false;
        //战利cont
        private bool isShowingItem = false;
        public int mCurShowingItemID = -1;

        //邻魔魔女
        public MagicGirlForMsg[] mTeamGirls; //作用组队女神
        private bool mResult = false;
        public MagicGirlForMsg mTempGirl;//待切换的女神
        //进入页面第一格都是加载背景气泡
        private bool isFirstInArea = false;
        #endregion
        public bool mShuoldCheckFetteShow;

        public Vector2 mBuildPos = Vector2.zero;//召唤大敌的坐标
        public RgContainer mLeaderActorCont = null; //大敌cont
        public RgSprite mLeaderActor = null;//大敌头像
        public RgSprite mActorEye = null;//大敌眼睛
        public RgSprite mActorMouth = null;//大敌嘴巴
        public RgSprite mMonsterMouth = null;
        public ITask[] mMonsterEyeTask;
        public RgSprite mMazeActorFeelIcon = null;//大敌行动图标
        public ITask[] mLeaderWinTasks = null; //胜利状态
        public ITask[] mWinkTasks = null; //默认状态
        public ITask mMonsterFloatTask = null;
        public FightMonster mSendMonster;
        
        //基础战斗parameter
        public RgContainer mTeamMsgCont;
        public int mCurShowFieldIdx;//当前波
        public bool mShouldRefresh;//战斗后需刷新几号位英雄状态
        public RgTexture mItemBg=null;

        public Effect eForResult;
        private ISubscriber mBattleEndSub;
        private ISubscriber mChooseEndSub;
        public obdelin.CONFIG_FIELD mFieldData;
        public obdelin.CONFIG_ACT_FIELD mActFieldData;
        public RDField.Ts mFieldNetData;
        
        public RgContainer mBtnCont;
        public RgContainer mVicMask;
        public RgSprite mExpendOn;
        public RgSprite tBgUp;
        public RgSprite tBgDown;
        public RgLabel tExItemName;
        public RgLabel tExItemDesc;
        public RgSprite tExItemHd;
        public RgSprite tItemHdBg;
        public RgContainer tExNeedCont;
        
        public bool mCanExpend;
        public bool mIsAnLei;
        
        public int mMonsterActorID;
        //切换大图
        public RgSprite tBoss;
        //组队
        public RgTexture tTeamBg;
        public RgLabel tPowerNum;
        public RgLabel tTimeTxt;
        public RgSprite tIcon;
        public ITask mPowerTimeCount;

        public Effect mBossEffect;
        //每次进入重新初始化
        public List<RgLabel> mBagKeyList = new List<RgLabel>();
        public List<RgLabel> mKeyNumList = new List<RgLabel>();
        private UIPanel mTeamPanel;//team panel
        private RgContainer tMakeKeyCont;
        public int mCurKeyIndex;
        private ITask mBoxShakeTask;
        private Effect mOpenBoxEffect;
        private RgSprite mBox;
        private Map mMapData;
        public bool mHasSkip = false;
        private RgContainer mMazeLogCont;
        private RgSprite mLogBg;
        private List<LogTextItem> mLogText;
        /// <summary>
        /// base.Init runs first so the base window is set up before this class stores its own
        /// state, stops the weather sound task and registers both event handlers; the maps are
        /// shown only outside friend mode, and the lesson step call comes last.
        /// </summary>
        public override void Init(UMain _uMain)
        {
            base.Init(_uMain);
            mRt = _uMain;
            WeatherEffect.inst.StopSoundTask();

            mBattleEndSub = EventManager.Subscribe("Battle:End");
            mBattleEndSub.Handler = BattleEnd;
            mChooseEndSub = EventManager.Subscribe("Choose:End");
            mChooseEndSub.Handler = ChooseEnd;
            if (!MazeMgr.inst.mIsFriend)
            {
                ShowMaps();
            }
            LessonMgr.inst.LessonContinue(2, 23);
        }

        /// <summary>
        /// Shows the loss view on every Battle:End event, whatever the event carries.
        /// </summary>
        public void BattleEnd(EventArgs args)
        {
            BattleEndEvent _arg = args as BattleEndEvent;
            ShowLose();
        }

        /// <summary>
        /// A choice of 1 starts the battle, and any other value backs out of it; args must be a
        /// ChooseEndEvent, otherwise the as-cast gives null and reading mChoose throws.
        /// </summary>
        public void ChooseEnd(EventArgs args)
        {
            ChooseEndEvent _arg = args as ChooseEndEvent;
            if (_arg.mChoose == 1)
            {
                GetStartBattle(isFirstInArea);
                // Dt.inst.mguide is split on commas and needs at least three fields, or indexing
                // [2] throws; the lesson is unpaused when field 1 is "14" or field 2 is "22" or
                // "25", for example "0,14,5" matches through its second field.
                if (Dt.inst.mguide.Split(',')[1] == "14"|| Dt.inst.mguide.Split(',')[2] == "22" || Dt.inst.mguide.Split(',')[2] == "25")
                {
                    if (LessonMgr.inst.mCurLesson != null)
                    {
                        LessonMgr.inst.mCurLesson.SetPause(false);
                    }
                }
            }
            else
            {
                if (!MazeMgr.inst.mIsFriend)
                {
                    // Outside friend mode the spawned monster sprite is destroyed and the field
                    // gets the return value of UtilG.Destory; in friend mode the home event sign
                    // is cleared instead, and both paths then return to the maze with
                    // BattleWinBack(false).
                    if (mSendMonster.mActor != null)
                    {
                        mSendMonster.mActor = UtilG.Destory<RgSprite>(mSendMonster.mActor);
                    }
                }
                else
                {
                    UMain.mr.uWinFriendHome.BuildEventSign(false);
                }
                MazeMgr.inst.BattleWinBack(false);
            }
        }

        #region 胜利界面
        //胜利界面
        public void ShowWin()
        {
            // Result panel setup: plays the win jingle, blocks maze input only while the maze run
            // is active, then tears down the battle visuals before building new ones.
            Sound.instance.PlaySoundOneShot("internalSound/jingle_PvP_win");
            if (MazeMgr.inst.mIsMazeStart)
            {
                MazeMgr.inst.CantInput();
            }
            //保证上一次的关闭 
            if (mMonsterCont != null)
            {
                mMonsterCont = UtilG.Destory(mMonsterCont);
            }
            if (tBattleBg!=null)
            {
                tBattleBg= UtilG.Destory(tBattleBg);
            }
            // The key flags are reset so a previous result's silver or gold choice does not leak
            // into this one's leave request.
            mGetGold = false;
            mGetSilver = false;
            // Any previous result container is destroyed before a new one is created at depth 20,
            // so repeated calls keep a single panel under mWinCont.
            mResultCont = UtilG.Destory(mResultCont);
            mResultCont = RgCreator.CreateContainer(mWinCont, "mResultCont", 0f, 0f, 20);
            UtilUI.WinScaleEffect2(null, mResultCont);
            UtilUI.CreateCoverLayer(mResultCont, 0xff, 0.5f,-1);
            // The victory colour-bar effect is scheduled to be destroyed 3 seconds after it is
            // added.
            eForResult = EffectMgr.inst.AddEffect(new Vector3(0, 0), EffectType.SceneEffect, "Victory_colourbar",0);
            EffectMgr.inst.DestroyEffect(eForResult, 3f);
            RgTexture _tc = RgCreator.CreateTexture(mResultCont, "externalNGUI/Textures/tc3", "tc3", 0, 0, mResultCont.Depth + 1, Pivot.Center, false);
            RgTexture _mainTip = RgCreator.CreateTexture(_tc.tf, "externalNGUI/Textures/maintip_listbot", "maintip_listbot", -10, 0, _tc.Depth + 1, Pivot.Center, false);
            _mainTip.SetWH(855, 345);
            RgSprite _victory = RgCreator.CreateSprite(_mainTip.tf, "internalNGUI/Atlas/Base2/Base2", "victor_bg01", 0, 225, _mainTip.Depth + 5, Pivot.Center);
            RgSprite _collect = RgCreator.CreateSprite(_mainTip.tf, "internalNGUI/Atlas/Base5/Base5", "g5_4", 0, 130, _mainTip.Depth + 3, Pivot.Center);
            RgSprite _chat = RgCreator.CreateSprite(_mainTip.tf, "internalNGUI/Atlas/Base2/Base2", "ishop_msgbot", 0, 0, _mainTip.Depth + 1, Pivot.Center);
            _chat.SetStyle(UIBasicSprite.Type.Sliced);
            _chat.SetWH(833, 320);

            //背包文字
            RgLabel _bagLabel = RgCreator.CreateText(_collect.tf, "背包", -200, 0, _collect.Depth + 1, 35, Pivot.Center);
            _bagLabel.SetColor(0xFDFF2FFF);
            _bagLabel.SetOutline(0x4381AAFF);
            RgSprite _numBg = RgCreator.CreateSprite(_collect.tf, "internalNGUI/Atlas/Base3/Base3", "battle_bot2", -60, -3, _collect.Depth + 1, Pivot.Center);
            _numBg.SetStyle(UIBasicSprite.Type.Sliced);
            _numBg.SetWH(100, 40);
            //背包饼干数
            //饼干数量
            tBattleEndBagNum = RgCreator.CreateText(_bagLabel.tf, string.Empty, 140, -4, _bagLabel.Depth + 1, 20, Pivot.Center);
            tBattleEndBagNum.SetColor(0x305E82FF);

            //战胜品
            RgLabel _vicBagLabel = RgCreator.CreateText(_collect.tf, "战利品", 200, 0, _collect.Depth + 3, 35, Pivot.Center);
            _vicBagLabel.SetColor(0xFDFF2FFF);
            _vicBagLabel.SetOutline(0x4381AAFF);

            //背包
            mBagMask = UtilUI.CreateMask(mResultCont, new Vector3(-220, -30, 0), new Vector4(0, 0, 385, 230), 2, UIDrawCall.Clipping.SoftClip);
            mBagScrol = mBagMask.parent.SetDragScrollView(UIScrollView.Movement.Vertical, Pivot.Top, 5, true);
            RgSprite _scrollBottom = RgCreator.CreateSprite(mResultCont, "internalNGUI/Atlas/Base5/Base5", "g5_5", -220, -30, mBagMask.Depth + 5, Pivot.Center);
            _scrollBottom.SetDrag(mBagScrol);

            //战胜品
            mVicMask = UtilUI.CreateMask(mResultCont, new Vector3(200, -30, 0), new Vector4(0, 0, 385, 230), 2, UIDrawCall.Clipping.SoftClip);
            mVicScrol = mVicMask.parent.SetDragScrollView(UIScrollView.Movement.Vertical, Pivot.Top, 5, true);
            RgSprite _vicscrollBottom = RgCreator.CreateSprite(mResultCont, "internalNGUI/Atlas/Base5/Base5", "g5_6", 200, -30, mBagMask.Depth + 5, Pivot.Center);
            _vicscrollBottom.SetDrag(mVicScrol);

            //存储战胜品
            mEventItems = new Dictionary<string, ItemsForMaze>();
            for (int i = 0; i < Dt.inst.dAwards.ts.Count; i++)
            {
                string _k = string.Empty;
                bool _isItem = false;
                if (Dt.inst.dAwards.ts[i].t == 1)
                {
                    _k = Dt.inst.dAwards.ts[i].i + "r";
                }
                else
                {
                    _k = Dt.inst.dAwards.ts[i].i + "i";
                    _isItem = true;
                }
                mEventItems.Add(_k, new ItemsForMaze(i, this, Dt.inst.dAwards.ts[i].i, Dt.inst.dAwards.ts[i].n, _isItem, _k));
            }
            // Called only after mEventItems is fully populated, with true as its argument.
            InitEventBag(true);
            RgSprite _close = RgCreator.CreateSprite(_mainTip.tf, "internalNGUI/Atlas/Base4/Base4", "maintip_close", 420, 230, _mainTip.Depth + 1, Pivot.Center);
            // Closing the panel goes through WinLeave, which sends the bag contents and empties
            // the bag.
            _close.GetEventLis().onClick += (GameObject _go) =>
            {
                WinLeave();
            };

            RgSprite _getall = RgCreator.CreateSprite(_mainTip.tf, "internalNGUI/Atlas/Base3/Base3", "maze_btnr", 0, -215, _mainTip.Depth + 1, Pivot.Center);
            _getall.SetStyle(UIBasicSprite.Type.Sliced);
            _getall.SetWH(170, 68);
            RgLabel _getallLabel = RgCreator.CreateText(_getall.tf, "全部收取", 0, 0, _getall.Depth + 1, 30, Pivot.Center);
            _getallLabel.SetOutline(0xAC4451FF, 2f, 2f);
            _getallLabel.SpacingX = 5;
            // The "全部收取" button moves as many award units as capacity allows.
            _getall.GetEventLis(true, false, true).onClick += (GameObject _go) =>
            {
                GetAll();
            };

            RefreshMazeMsg();
            RefreshNowSelectNum();
        }

        public void GetAll()
        {
            // The two key entries are taken first because they only set flags and do not count
            // toward capacity; the count is refreshed after them so the loop starts from the true
            // bag fill.
            List<string> _list = new List<string>();
            if (mEventItems.ContainsKey("1001r"))
            {
                StartPutEventItemInBag("1001r");
            }
            if (mEventItems.ContainsKey("1002r"))
            {
                StartPutEventItemInBag("1002r");
            }
            RefreshNowSelectNum();
            // Keys are copied to a list first, so the loop walks a fixed set of keys while the
            // entries it changes are updated.
            foreach (KeyValuePair<string, ItemsForMaze> pair in mEventItems)
            {
                _list.Add(pair.Key);
            }
            for (int i = 0; i < _list.Count; i++)
            {
                if (tNowSelectNum < MAX_UPITEM_NUM)
                {
                    // The unit count is read once before the inner loop because each move
                    // decrements mNum. Example: capacity 5, bag at 3, an award of 4 units moves 2
                    // units and breaks, and the next key then hits the full check and shows the
                    // prompt.
                    int _max = mEventItems[_list[i]].mBattleData.mNum;
                    for (int j = 0; j < _max; j++)
                    {
                        if (tNowSelectNum < MAX_UPITEM_NUM)
                        {
                            StartPutEventItemInBag(_list[i]);
                        }
                        else
                        {
                            break;
                        }
                    }
                }
                else
                {
                    UWinTool.ShowTextPrompt(UMain.mr, "背包已满");
                    break;
                }
            }
        }

        /// <summary>
        /// Builds the two payload strings for WinLeave: element 0 holds "i" entries and element 1
        /// holds "r" entries plus any claimed key amounts, each as "id,num" pairs joined by
        /// semicolons.
        /// </summary>
        public string[] GetLeavePara()
        {
            //str1战斗str2迷宫
            string _str1 = string.Empty;
            string _str2 = string.Empty;
            // Entries with a zero count or a hidden container are skipped; the rest are routed by
            // the suffix letter, since the numeric id part contains no letters.
            foreach (KeyValuePair<string, ItemsForMaze> pair in mEventBagItems)
            {
                if (pair.Value.mBattleData.mNum == 0 || pair.Value.tCont.active == false)
                {
                    continue;
                }
                else
                {
                    if (pair.Key.Contains('i'))
                    {
                        _str1 += pair.Value.mBattleData.mid.ToString() + "," + pair.Value.mBattleData.mNum + ";";
                    }
                    else if (pair.Key.Contains('r'))
                    {
                        _str2 += pair.Value.mBattleData.mid.ToString() + "," + pair.Value.mBattleData.mNum + ";";
                    }
                }
            }
            //配置表获得数值
            int _silNum = 0;
            int _golNum = 0;
            // Key amounts come from the award table for rows with t == 1; if an id appears more
            // than once, the last matching row wins.
            for (int i = 0; i < Dt.inst.dAwards.ts.Count; i++)
            {
                if (Dt.inst.dAwards.ts[i].i == 1001 && Dt.inst.dAwards.ts[i].t == 1)
                {
                    _silNum = Dt.inst.dAwards.ts[i].n;
                }
                if (Dt.inst.dAwards.ts[i].i == 1002 && Dt.inst.dAwards.ts[i].t == 1)
                {
                    _golNum = Dt.inst.dAwards.ts[i].n;
                }
            }

            if (mGetSilver)
            {
                _str2 += "1001," + _silNum + ";";
            }
            if (mGetGold)
            {
                _str2 += "1002," + _golNum + ";";
            }

            // The trailing semicolon is cut off only when something was written. Example: bag
            // {"57i":2, "3r":1} with the gold flag and an award amount of 4 gives {"57,2",
            // "3,1;1002,4"}; an empty side stays an empty string.
            string _str3 = string.Empty;
            if (!string.IsNullOrEmpty(_str1))
            {
                _str3 = _str1.Substring(0, _str1.Length - 1);
            }
            string _str4 = string.Empty;
            if (!string.IsNullOrEmpty(_str2))
            {
                _str4 = _str2.Substring(0, _str2.Length - 1);
            }
            return new string[] { _str3, _str4 };//str3 str4
        }

        public void WinLeave()
        {
            MazeMgr.inst.SetClickBtn(true);
            // With a null or empty bag dictionary no request is sent and the bag is not emptied,
            // even if a key flag is set.
            if (mEventBagItems != null && mEventBagItems.Count > 0)
            {
                string[] _str = GetLeavePara();
                // The action key is chosen from two switches: mIsAnLei picks 3 or 16, and
                // BattleForm.Battle picks the "k" prefix while every other form picks "j"; "d"
                // carries the "r" list and "f" carries the "i" list.
                if (mIsAnLei == false)
                {
                    if (BattleMgr.inst.mBattleForm == BattleMgr.BattleForm.Battle)
                    {
                        RgNetwork.SendHttp(UMain.mr, "action", "&key=k3" + "&d=" + _str[1] + "&f=" + _str[0], 0);
                    }
                    else
                    {
                        RgNetwork.SendHttp(UMain.mr, "action", "&key=j3" + "&d=" + _str[1] + "&f=" + _str[0], 0);
                    }
                }
                else
                {
                    if (BattleMgr.inst.mBattleForm == BattleMgr.BattleForm.Battle)
                    {
                        RgNetwork.SendHttp(UMain.mr, "action", "&key=k16" + "&d=" + _str[1] + "&f=" + _str[0], 0);
                    }
                    else
                    {
                        RgNetwork.SendHttp(UMain.mr, "action", "&key=j16" + "&d=" + _str[1] + "&f=" + _str[0], 0);
                    }
                }
                PutEventBagItemsToBag();
            }
        }


        /// <summary>
        /// Builds the same kind of payload as GetLeavePara, but with three differences: hidden
        /// entries are included as long as their count is non-zero, key amounts come from
        /// Dt.inst.dRewards, and the grid coordinate of the current event is sent along.
        /// </summary>
        public void EmptyLeave()
        {
            MazeMgr.inst.SetClickBtn(true);
            if (mEventBagItems != null && mEventBagItems.Count > 0)
            {
                string _str1 = string.Empty;
                string _str2 = string.Empty;
                foreach (KeyValuePair<string, ItemsForMaze> pair in mEventBagItems)
                {
                    if (pair.Value.mBattleData.mNum == 0)
                    {
                        continue;
                    }
                    else
                    {
                        if (pair.Key.Contains('i'))
                        {
                            _str1 += pair.Value.mBattleData.mid.ToString() + "," + pair.Value.mBattleData.mNum + ";";
                        }
                        else if (pair.Key.Contains('r'))
                        {
                            _str2 += pair.Value.mBattleData.mid.ToString() + "," + pair.Value.mBattleData.mNum + ";";
                        }
                    }
                }
                if (mGetSilver)
                {
                    // The search stops at the first row with id 1001; if that row's t is not 1,
                    // nothing is appended, even when a later row would match.
                    for (int i = 0; i < Dt.inst.dRewards.ks.Count; i++)
                    {
                        if (Dt.inst.dRewards.ks[i].i == 1001)
                        {
                            if (Dt.inst.dRewards.ks[i].t == 1)
                            {
                                _str2 += "1001," + Dt.inst.dRewards.ks[i].n + ";";
                            }
                            break;
                        }
                    }
                }
                if (mGetGold)
                {
                    for (int i = 0; i < Dt.inst.dRewards.ks.Count; i++)
                    {
                        if (Dt.inst.dRewards.ks[i].i == 1002)
                        {
                            if (Dt.inst.dRewards.ks[i].t == 1)
                            {
                                _str2 += "1002," + Dt.inst.dRewards.ks[i].n + ";";
                            }
                            break;
                        }
                    }
                }

                // The trailing semicolons are trimmed in the same way as in GetLeavePara.
                string _str3 = string.Empty;
                if (!string.IsNullOrEmpty(_str1))
                {
                    _str3 = _str1.Substring(0, _str1.Length - 1);
                }
                string _str4 = string.Empty;
                if (!string.IsNullOrEmpty(_str2))
                {
                    _str4 = _str2.Substring(0, _str2.Length - 1);
                }

                // The event grid's coordinate goes into "b" as "x,y"; the action key is k8 for
                // BattleForm.Battle and j8 otherwise.
                Vector2 _vec = MazeMgr.inst.mNowEventGrid.mCoordinate;
                if (BattleMgr.inst.mBattleForm == BattleMgr.BattleForm.Battle)
                {
                    RgNetwork.SendHttp(UMain.mr, "action", "&key=k8" + "&b=" + _vec.x + "," + _vec.y + "&d=" + _str4 + "&f=" + _str3, 0);
                }
                else
                {
                    RgNetwork.SendHttp(UMain.mr, "action", "&key=j8" + "&b=" + _vec.x + "," + _vec.y + "&d=" + _str4 + "&f=" + _str3, 0);
                }
                PutEventBagItemsToBag();
            }
        }
        #endregion

        #region 战胜品放入背包 
        //拿取背包战利品
        public void GetBagItemToEvent(GameObject _go)
        {
            // The clicked widget's listener parameter must be the entry key string. One unit is
            // added back on the award side before the bag entry is decremented, and the bag
            // entry's mid and item flag are read when a new award entry has to be built.
            string _key = (string)RgView.GetListener(_go).parameter;
            PutBagItemIntoEvent(_key);
            GetItemOutFromBag(_key);
        }

        //放入战利品
        public void PutEventItemInBag(GameObject _go)
        {
            // Click handler for award entries; the key comes from the listener parameter as in
            // GetBagItemToEvent.
            string _key = (string)RgView.GetListener(_go).parameter;
            StartPutEventItemInBag(_key);
        }

        /// <summary>
        /// Key entries are claimed whole: the flag is set, the award entry is hidden and the list
        /// re-laid out, and no capacity check or bag entry is involved. All other keys move one
        /// unit, and only if the refreshed count is below MAX_UPITEM_NUM.
        /// </summary>
        public void StartPutEventItemInBag(string id)
        {
            if (id == "1001r" || id == "1002r")
            {
                ItemsForMaze _item = mEventItems[id];
                if (id == "1001r")
                {
                    mGetSilver = true;
                }
                else
                {
                    mGetGold = true;
                }
                _item.tCont.active = false;
                EventItemsSort(_item.mIsBattleEnd);
            }
            else
            {
                //刷新数量
                RefreshNowSelectNum();
                if (tNowSelectNum < MAX_UPITEM_NUM)
                {
                    PutEventItemIntoBag(id);
                    GetItemOutFromEvent(id);
                }
                else
                {
                    UWinTool.ShowTextPrompt(UMain.mr, "背包已满");
                }
            }
        }

        /// <summary>
        /// Removes one unit from an award entry; the caller must make sure mNum is above zero,
        /// because nothing here stops it going negative. When it reaches zero the container is
        /// hidden and the remaining visible entries close the gap.
        /// </summary>
        public void GetItemOutFromEvent(string id)
        {
            ItemsForMaze _item = mEventItems[id];
            _item.mBattleData.mNum--;
            _item.mNum_Txt.Text = _item.mBattleData.mNum.ToString();
            if (_item.mBattleData.mNum == 0)
            {
                _item.tCont.active = false;
                EventItemsSort(_item.mIsBattleEnd);
            }
        }

        /// <summary>
        /// Bag-side mirror of GetItemOutFromEvent, with the same rule that mNum must be above zero;
        /// it then calls RefreshWhenChoosing so dependent displays follow the new count.
        /// </summary>
        public void GetItemOutFromBag(string id)
        {
            ItemsForMaze _item = mEventBagItems[id];
            _item.mBattleData.mNum--;
            _item.mNum_Txt.Text = _item.mBattleData.mNum.ToString();

            if (_item.mBattleData.mNum == 0)
            {
                _item.tCont.active = false;
                BagSort(_item.mIsBattleEnd);
            }
            RefreshWhenChoosing();
        }

        #region 道具操作
        /// <summary>
        /// Key ids return at once because they never live in the bag. For an existing entry with a
        /// live container, the entry is re-shown if hidden and re-laid out, then its count goes up
        /// by one.
        /// </summary>
        public void PutEventItemIntoBag(string id)
        {
            if (id == "1001r" || id == "1002r")
            {
                return;
            }
            if (mEventBagItems.ContainsKey(id))
            {
                if (mEventBagItems[id].tCont == null)
                {
                    mEventBagItems.Remove(id);
                }
                else
                {
                    if (mEventBagItems[id].tCont.active == false)
                    {
                        mEventBagItems[id].tCont.active = true;
                        BagSort(mEventItems[id].mIsBattleEnd);
                    }
                    ItemsForMaze _item = mEventBagItems[id];
                    _item.mBattleData.mNum++;
                    _item.mNum_Txt.Text = _item.mBattleData.mNum.ToString();
                }
            }
            else
            {
                // A new entry's index is the number of visible bag entries, which places it in the
                // next free slot; for example, two visible entries give index 2. It starts with a
                // count of 1 and copies mid, the item flag and the battle-end mode from the award
                // entry.
                int _num = 0;
                foreach (KeyValuePair<string, ItemsForMaze> pair in mEventBagItems)
                {
                    if (pair.Value.tCont != null)
                    {
                        if (pair.Value.tCont.active == true)
                        {
                            _num++;
                        }
                    }
                }
                mEventBagItems.Add(id, new ItemsForMaze(_num, this, new FightItem(mEventItems[id].mBattleData.mid, 1, mEventItems[id].mBattleData.mIsItem), false, mEventItems[id].mIsBattleEnd,id) );
                BagSort(mEventItems[id].mIsBattleEnd);
            }
            RefreshWhenChoosing();
        }

        /// <summary>
        /// One unit returns to the award side. An existing entry is re-shown if it was hidden and
        /// its count goes up, while a missing key gets a new entry whose index is the number of
        /// visible award entries.
        /// </summary>
        public void PutBagItemIntoEvent(string id)
        {
            if (mEventItems.ContainsKey(id))
            {
                ItemsForMaze _item = mEventItems[id];
                if (_item.tCont.active == false)
                {
                    _item.tCont.active = true;
                    EventItemsSort(mEventItems[id].mIsBattleEnd);
                }
                _item.mBattleData.mNum++;
                _item.mNum_Txt.Text = _item.mBattleData.mNum.ToString();
            }
            else
            {
                int _num = 0;
                foreach (KeyValuePair<string, ItemsForMaze> pair in mEventItems)
                {
                    if (pair.Value.tCont.active == true)
                    {
                        _num++;
                    }
                }
                // Battle-end entries are rebuilt from mid and the item flag. Other entries get a
                // reward record with t = 2 for items and t = 1 otherwise, matching the "i"/"r"
                // suffix rule, and only this branch re-lays out the list.
                if (mEventBagItems[id].mIsBattleEnd)
                {
                    mEventItems.Add(id, new ItemsForMaze(_num, this, mEventBagItems[id].mBattleData.mid, 1, mEventBagItems[id].mBattleData.mIsItem, id));
                }
                else
                {
                    RDRewards.Ks _ks = new RDRewards.Ks();
                    _ks.a = 0;
                    _ks.i = mEventBagItems[id].mBattleData.mid;
                    _ks.n = 1;
                    if (mEventBagItems[id].mBattleData.mIsItem)
                    {
                        _ks.t = 2;
                    }
                    else
                    {
                        _ks.t = 1;
                    }
                    mEventItems.Add(id, new ItemsForMaze(_num, this, _ks, id));
                    EventItemsSort(mEventItems[id].mIsBattleEnd);
                }
            }
           
        }
        #endregion
        //背包排序
        public void BagSort(bool isBattleEnd)
        {
            // Walks visible bag entries in dictionary enumeration order and gives each the next
            // slot index. Battle-end mode uses a 3-column grid 125 apart with rows 110 apart
            // starting at y=55, so index 4 tweens to (0, -55); otherwise entries sit in one row
            // from x=-290 in steps of 110. Each move is a 0.3 second ease-out tween.
            int _i = 0;
            foreach (KeyValuePair<string, ItemsForMaze> pair in mEventBagItems)
            {
                if (pair.Value.tCont.active == true)
                {
                    if (isBattleEnd)
                    {
                        pair.Value.tCont.SetTweenTowardPos(-125 + (_i % 3) * 125, 55 - 110 * (_i / 3), 0.3f, UITweener.Style.Once, UITweener.Method.EaseOut);
                    }
                    else
                    {
                        pair.Value.tCont.SetTweenTowardPos(-290 + _i * 110, 0, 0.3f, UITweener.Style.Once, UITweener.Method.EaseOut);
                    }
                    _i++;
                }
            }
        }

        public void EventItemsSort(bool isBattleEnd)
        {
            // Same slotting for the award list: the grid layout is identical to BagSort, while the
            // single row starts at x=-280 with steps of 115, so index 2 goes to x=-50.
            int _i = 0;
            foreach (KeyValuePair<string, ItemsForMaze> pair in mEventItems)
            {
                if (pair.Value.tCont.active == true)
                {
                    if (isBattleEnd)
                    {
                        pair.Value.tCont.SetTweenTowardPos(-125 + (_i % 3) * 125, 55 - 110 * (_i / 3), 0.3f, UITweener.Style.Once, UITweener.Method.EaseOut);
                    }
                    else
                    {
                        pair.Value.tCont.SetTweenTowardPos(-280 + _i * 115, 0, 0.3f, UITweener.Style.Once, UITweener.Method.EaseOut);
                    }
                    _i++;
                }
            }
        }

        #endregion
    }
}
