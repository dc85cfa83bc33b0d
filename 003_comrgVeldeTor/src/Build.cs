/*
 * Represents one building placed on a grid board. It loads the building's config row by id, then
 * picks a skin from its level, its footprint size and its facing. It draws a footprint sprite and
 * a texture at the board cell's position. Clicks do one of three things depending on the input
 * mode: collect, move, or send an effect action. The collect bubble is driven by a countdown.
 * Placement, collection and window requests go out as HTTP actions. Create must set mData, f and
 * the sizes before Init builds mCont, and the texture must exist before any effect, bubble or
 * arrow is parented to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using obdelin;

namespace com.rg.VeldeTor
{
    /// <summary>
    /// Shares state with the board singleton (UMain.mr.newBoard), chiefly mCurMoveBuild, which
    /// marks the one building being moved, and mUsedGrids, the occupied cells.
    /// </summary>
    public class Build
    {
        /// <summary>
        /// Countdown created by InitCollectInfo and stopped by ClearTask; null means no countdown
        /// is running, which keeps InitCollectInfo from starting a second one.
        /// </summary>
        private ITask mCountDownTask;
        /// <summary>
        /// Selects what a click on the texture does; a click in set-build mode switches it to Move,
        /// and CloseEdit on an old building switches it back to Listenner.
        /// </summary>
        public BuildInputType mBuildInputType = BuildInputType.Listenner;
        /// <summary>
        /// mPreantCont is the parent handed to Create; mCont is made in Init at the board cell's
        /// local position and holds the footprint sprite and the texture.
        /// </summary>
        public RgContainer mPreantCont, mCont;
        /// <summary>
        /// mGrids is the footprint sprite shown while moving; mCollect is the floating bubble used
        /// both for collecting and for the friend-visit marker.
        /// </summary>
        public RgSprite mGrids, mCollect, mCare;
        /// <summary>
        /// Icon inside mCollect; SetBuildDepth keeps it two above the building depth so it draws
        /// over the bubble.
        /// </summary>
        private RgSprite mCollectGold;
        public RgContainer mGetBg;
        public RgSprite mGetJDTBg;
        /// <summary>
        /// Stopped at the start of CreateGetEffect before new floating effects are spawned.
        /// </summary>
        public ITask mGetTask;
        /// <summary>
        /// Building texture; effects, the collect bubble and the move arrow are all parented to its
        /// transform, so it must exist before them.
        /// </summary>
        public RgTexture mBuild;
        private RgSprite mClickMask;
        public int mId;
        /// <summary>
        /// Cells this building occupies; a move removes each of them from the board's used set so
        /// the building does not block its own new position.
        /// </summary>
        public List<Vector2> mUseGrids = new List<Vector2>();
        private bool mBuildMenuIsOpen = false;
        private RgSprite tClickBg;
        public RgSprite tAttackArrow;
        /// <summary>
        /// Grid cell indices of the building's anchor cell; Create sets both the current and the
        /// Pre pair to the same values.
        /// </summary>
        public float mIndexX, mIndexY, mPreIndexX, mPreIndexY;
        /// <summary>
        /// Server building id, taken from the net data; it stays 0 when no net data was given and
        /// is sent as the a parameter of most actions.
        /// </summary>
        public int mBid;
        public BuildType mBuildType;
        public bool mIsChange;
        /// <summary>
        /// Config row found by GetDataByID; every layout string used below (size, offsets, effects,
        /// skins) comes from it.
        /// </summary>
        public CONFIG_BUILD mData;
        /// <summary>
        /// Facing: 1 is normal, 2 is mirrored. Mirrored swaps width and height, uses
        /// refresh2/walkfield2, negates the x offsets and rotates the sprites 180 degrees around Y.
        /// </summary>
        public int f = 1;
        public DNetCsb.CsbTs mNetData;
        public DNetBdata mNetBData;
        /// <summary>
        /// Seconds left until collection; UpdateTime counts it down, and a value of exactly -1
        /// makes InitCollectInfo stop the countdown.
        /// </summary>
        public float mCurTime;
        /// <summary>
        /// When false, no collect bubble is shown, and a listening click shows a prompt and
        /// returns.
        /// </summary>
        public bool mCanCollect = true;
        /// <summary>
        /// Makes ConfirmBuild send b3, placing an item from storage by its bid, instead of b1 for a
        /// brand new building.
        /// </summary>
        public bool mIsDepot = false;
        public ActionType mActionType;
        /// <summary>
        /// Footprint width in cells after facing is applied; ConfirmBuild uses it for the corner
        /// cells.
        /// </summary>
        public int mWidth;
        public int mHeight;
        public int mNum = 1;
        /// <summary>
        /// Refresh and walk-field strings for the current facing, taken from the 1 or 2 variant of
        /// the config.
        /// </summary>
        public string refresh, walkGrid;
        /// <summary>
        /// Cell in front of the building: the anchor cell plus the walk-field offset.
        /// </summary>
        public Vector2 outPos;
        public Material[] mBuildMats;
        /// <summary>
        /// Effects attached to the texture by CreateBuildEff and RandomAnAnime; SetBuildColor and
        /// SetBuildDepth walk this list.
        /// </summary>
        public List<Effect> mBuildEffect = new List<Effect> { };
        /// <summary>
        /// RemoveFriendEvent destroys the bubble only while this is true.
        /// </summary>
        public bool mIsFinishEvent = true;
        /// <summary>
        /// Random animation spawned by RandomAnAnime; it is also added to mBuildEffect.
        /// </summary>
        public Effect mGirlEffect = null;
        /// <summary>
        /// Reset to false whenever CreateGetEffect runs.
        /// </summary>
        public bool mCubIsBack = false;
        public RgSprite tHook;
        private bool mHasFriendClick = false;
        public string mBuildSkinName;
        public int mLevel = 1;
        public string mIcon;
        public bool mCanPutInBag = true;
        /// <summary>
        /// Last depth passed to SetBuildDepth; a move raises it to 10000.
        /// </summary>
        public int mBuildDepth;
        public bool mCanClose = true;
        /// <summary>
        /// Delegates everything to Create.
        /// </summary>
        public Build(RgContainer _cont, int _id, float _x, float _y, DNetCsb.CsbTs netData, int level = 1)
        {
            Create(_cont, _id, _x, _y, netData, level);
        }
        /// <summary>
        /// Sets the identity, level, skin, size and facing fields, then calls Init, which relies on
        /// all of them already being set.
        /// </summary>
        public void Create(RgContainer _cont, int _id, float _x, float _y, DNetCsb.CsbTs netData, int level = 1)
        {
            mPreantCont = _cont;
            // The bid is only known from server data; local placement leaves it at its previous
            // value.
            if (netData != null)
            {
                mBid = netData.bid;
            }
            mId = _id;
            // GetDataByID returns null when no config row has this id.
            mData = GetDataByID(mId);
            mLevel = level;
            // Buildtype 5 skips the skin lookup, so its texture falls back to build_<id>.
            if (mData.buildtype != 5)
            {
                // lvbuildbot is a semicolon list of skins indexed by level minus one; with "a;b;c"
                // and level 2 the skin is "b". A level from the server replaces the level
                // parameter.
                if (!string.IsNullOrEmpty(mData.lvbuildbot))
                {
                    if (netData != null)
                    {
                        mLevel = netData.l;
                        // A server level of 0 leaves the skin unset, and the texture then uses
                        // build_<id>.
                        if (mLevel != 0)
                        {
                            mBuildSkinName = mData.lvbuildbot.Split(';')[mLevel - 1];
                        }
                    }
                    if (Cf.IS_SET_BUILD && mLevel != 0)
                    {
                        // While editing the layout the skin is re-read from mLevel even when the
                        // server sent no data; a level of 0 leaves it unset (build_<id>), as above.
                        mBuildSkinName = mData.lvbuildbot.Split(';')[mLevel - 1];
                    }
                }
                else if (!string.IsNullOrEmpty(mData.buildskin))
                {
                    // The buildskin list follows the same level-minus-one rule whenever lvbuildbot
                    // is empty.
                    if (netData != null)
                    {
                        mLevel = netData.l;
                        if (mLevel != 0)
                        {
                            mBuildSkinName = mData.buildskin.Split(';')[mLevel - 1];
                        }
                    }
                    if (Cf.IS_SET_BUILD && mLevel != 0)
                    {
                        mBuildSkinName = mData.buildskin.Split(';')[mLevel - 1];
                    }
                }
            }
            mPreIndexX = _x;
            mPreIndexY = _y;
            mIndexX = _x;
            mIndexY = _y;
            mNetData = netData;
            // size is "width,height"; "3,2" gives mWidth 3 and mHeight 2.
            string[] size = mData.size.Split(',');
            mWidth = int.Parse(size[0]);
            mHeight = int.Parse(size[1]);
            refresh = mData.refresh1;
            walkGrid = mData.walkfield1;
            // walkfield holds an "x,y" offset; with the anchor at (5,5) and "1,-1", outPos becomes
            // (6,4).
            if (!string.IsNullOrEmpty(walkGrid))
            {
                outPos = new Vector2(mIndexX + walkGrid.Split(',')[0].ConvertToInt32(), mIndexY + walkGrid.Split(',')[1].ConvertToInt32());
            }
            // The facing comes from server data; otherwise the building faces the default
            // direction, 1.
            if (mNetData != null)
            {
                f = mNetData.f;
            }
            else
            {
                f = 1;
            }
            // Mirrored: the footprint is transposed, so a 3x2 building covers 2x3, and the walk
            // offset is recomputed from walkfield2.
            if (f == 2)
            {
                int w = mHeight ;
                mHeight = mWidth ;
                
                mWidth = w;
                refresh = mData.refresh2;
                walkGrid = mData.walkfield2;
                if (!string.IsNullOrEmpty(walkGrid))
                {
                    outPos = new Vector2(mIndexX + walkGrid.Split(',')[0].ConvertToInt32(), mIndexY + walkGrid.Split(',')[1].ConvertToInt32());
                }
            }
            // Runs last because Init reads the cell indices, facing and config set above.
            Init();
        }
        private CONFIG_BUILD GetDataByID(int id)
        {
            // Linear scan of the build table; the first row with a matching id wins.
            foreach (var item in TableMgr.inst.BuildConfigArray.items)
            {
                if (item.id == id)
                {
                    return item;
                }
            }
            return null;
        }
        private void Init()
        {
            // The board's cell dictionary is keyed by (x, y, 0); the container is placed at that
            // cell object's local position.
            Vector3 olvePos = new Vector3(mIndexX, mIndexY);
            Vector3 pos = (Vector3)UMain.mr.newBoard.mDicGridsOffset[olvePos].transform.localPosition;
            mCont = RgCreator.CreateContainer(mPreantCont, "mCont", pos.x, pos.y, 9);
            // The footprint sprite is made before the texture, and both go into mCont.
            AddBuildGirds();
            AddBuildPng();
            // The collect timer is loaded only when Cf.MINE_OR_FRIEND is set and server data
            // exists; otherwise mCurTime stays 0.
            if (Cf.MINE_OR_FRIEND && mNetData != null)
            {
                mCurTime = mNetData.t;
            }
            // Config id 100001 registers itself as the board's main building.
            if (mData.id == 100001)
            {
                UMain.mr.newBoard.mMainBuild = this;
            }
        }
        public void CantReachBuild(bool canCollect)
        {
            // Stores reachability, then refreshes the bubble, but only outside set-build mode and
            // when not visiting a friend.
            mCanCollect = canCollect;
            if (!Cf.IS_SET_BUILD)
            {
                if (!UMain.mr.uHomeInfo.IsAskFriend)
                {
                    InitCollectInfo();
                }
            }
        }
        // 创建收集提示
        private void CreateCollect(string icon, MDele.MCallback click)
        {
            // Always destroys the old bubble first, so repeated calls replace it instead of
            // stacking. Visiting through the maze friend flag leaves no bubble at all.
            mCollect = UtilG.Destory<RgSprite>(mCollect);
            //好友访问屏蔽
            if (MazeMgr.inst.mIsFriend) return;
            if (mBuild != null && mCont != null)
            {
                // The bubble sits 40 units above the texture's top. It is scaled by the inverse of
                // the texture's scale, so it keeps its size when the building is scaled down.
                mCollect = RgCreator.CreateSprite(mBuild.tf, "internalNGUI/Atlas/Base/Base", "bg_item", 0, (float)mBuild.Height + 40f, 1500, UIWidget.Pivot.Center);
                mCollect.SetScale(1f / mBuild.tf.localScale.x);
                // icon is "sprite,atlasSuffix"; the second part is appended to the Item atlas path
                // and the first part is the sprite name, so "silver," uses sprite silver from the
                // unsuffixed atlas.
                mCollectGold = RgCreator.CreateSprite(mCollect.tf, "externalNGUI/Atlas/Item/Item" + icon.Split(',')[1], icon.Split(',')[0], 0, 5, mCollect.Depth + 1, UIWidget.Pivot.Center);
                // Only the exact string "silver," keeps full size; every other icon is shrunk to
                // 0.6.
                if (icon != "silver,")
                {
                    mCollectGold.SetScale(0.6f);
                }
                if (click != null)
                {
                    mCollect.GetEventLis().onClick += delegate(GameObject _go)
                    {
                        click();
                    };
                }
            }
        }
        /// <summary>
        /// Stops and drops the countdown so a later InitCollectInfo can start a fresh one.
        /// </summary>
        public void ClearTask()
        {
            if (mCountDownTask != null)
            {
                TaskManager.inst.StopTask(mCountDownTask);
                mCountDownTask = null;
            }
        }

        /// <summary>
        /// 显示收集提示
        /// </summary>
        public void InitCollectInfo()
        {
            // Nothing is shown when the building is unreachable or stype is "0", when there is no
            // server data, or for ids 100002 and 100003.
            if (!mCanCollect) return;
            if (mData.stype == "0") return;
            if (mNetData == null || mData.id == 100002 || mData.id == 100003) return;
            // Ready means the truncated time is 0, that is -1 < mCurTime < 1. For example, 0.6
            // truncates to 0 and counts as ready, while 1.2 truncates to 1 and starts or keeps the
            // countdown.
            if ((int)mCurTime < 1 && (int)mCurTime > -1)
            {
                if (Cf.IS_SET_BUILD) return;
                int num = 0;
                int ico = 0;
                // If this building is the one in the last received building data (matching bid),
                // that newer data is read; otherwise its own net data is read.
                if (Dt.inst.dBuildReceive != null && Dt.inst.dBuildReceive.bid == mNetData.bid)
                {
                    // Reward order: ti as "itemId,count" first, then the first product of
                    // mNetBData, else silver with the plain s amount.
                    if (!string.IsNullOrEmpty(Dt.inst.dBuildReceive.ti))
                    {
                        ico = Dt.inst.dBuildReceive.ti.Split(',')[0].ConvertToInt32();
                        num = Dt.inst.dBuildReceive.ti.Split(',')[1].ConvertToInt32();
                    }
                    else if (mNetBData != null)
                    {
                        if (mNetBData.ps != null && mNetBData.ps.Count > 0)
                        {
                            ico = mNetBData.ps[0].pi;
                            num = mNetBData.ps[0].pn;
                        }
                    }
                    else
                    {
                        // The silver case sets mIcon directly and leaves ico at 0, so the
                        // item-table lookup below is skipped.
                        mIcon = "silver,";
                        num = Dt.inst.dBuildReceive.s;

                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(mNetData.ti))
                    {
                        ico = mNetData.ti.Split(',')[0].ConvertToInt32();
                        num = mNetData.ti.Split(',')[1].ConvertToInt32();
                    }
                    else if (mNetBData != null)
                    {
                        if (mNetBData.ps != null && mNetBData.ps.Count > 0)
                        {
                            ico = mNetBData.ps[0].pi;
                            num = mNetBData.ps[0].pn;
                        }
                    }
                    else
                    {
                        mIcon = "silver,";
                        num = mNetData.s;
                    }
                }
                // An item id becomes "icon,iconteam", the format CreateCollect splits. When ico
                // stays 0 and the silver branch did not run, mIcon keeps its previous value.
                if (ico != 0)
                {
                    foreach (CONFIG_ITEM item in TableMgr.inst.ItemArray.items)
                    {
                        if (item.id == ico)
                        {
                            mIcon = item.icon + "," + item.iconteam;
                            break;
                        }
                    }
                }
                // Clicking the bubble sends the collect request.
                CreateCollect(mIcon, delegate
                {
                    GetBuildMoney();
                });
                if (mCollect != null)
                {
                    // Bobs the bubble 23 units up and down.
                    mCollect.SetTweenPos(0f, 23f, 0.7f, UITweener.Style.PingPong, UITweener.Method.EaseOut);
                }
            }
            else
            {
                // InitCollectInfo is passed as the finish callback and UpdateTime as the tick
                // callback, so when the countdown ends this method runs again and shows the
                // bubble.
                if (mCountDownTask == null)
                {
                    mCountDownTask = UtilUI.NewCountDown(null, mCurTime, InitCollectInfo, UpdateTime);
                }
            }
            // A time of exactly -1 truncates to -1 and goes through the branch above, starting a
            // countdown if none runs; it is stopped here, so the building ends with no countdown
            // and no bubble.
            if (mCurTime == -1)
            {
                ClearTask();
            }
        }
        public void GetBuildMoney()
        {
            // Collect action b6 for this building's bid.
            RgNetwork.SendHttp(UMain.mr, "action", "&key=b6" + "&a=" + mBid, 6);
        }
        public void UpdateTime()
        {
            // Subtracts frame time only while positive. The value can dip slightly below zero, for
            // example 0.01 - 0.016 = -0.006, which still truncates to 0 and counts as ready.
            if (mCurTime > 0)
            {
                mCurTime -= Time.deltaTime;
            }
        }

        public void RemoveCollet()
        {
            // Destroys the bubble and stores the returned value back in mCollect.
            mCollect = UtilG.Destory<RgSprite>(mCollect);
        }

        /// <summary>
        /// 获得经验、币的动画提示
        /// </summary>
        public void CreateGetEffect()
        {
            // Clears the previous floating container and removes this building from the board's
            // tGetBgs list, so only one set of floating rewards exists per building.
            if (mGetBg != null)
            {
                UMain.mr.newBoard.tGetBgs.Remove(this);
                mGetBg = UtilG.Destory<RgContainer>(mGetBg);
            }
            if (mGetTask != null)
            {
                TaskManager.inst.StopTask(mGetTask);
            }
            // Nothing floats up when no reward icon was resolved by InitCollectInfo.
            if (!string.IsNullOrEmpty(mIcon))
            {
                // Spawns the reward icon effect 100 units above the container in the board's build
                // layer; a collider on its first child lets a click set isClicked on the effect.
                Effect effect = EffectMgr.inst.AddEffect(Vector3.zero, EffectType.CrbEffect, mIcon, 0);
                effect.mNeedTick = true;
                effect.Go.transform.parent = UMain.mr.newBoard.mHadBuildCont.tf;
                effect.Go.transform.localPosition = new Vector3(mCont.X, mCont.Y + 100);
                GameObject tg = effect.Go.transform.GetChild(0).gameObject;
                NGUITools.AddWidgetCollider(tg);
                tg.GetComponent<Collider>();
                tg.GetComponent<Rigidbody2D>();
                UIEventListener.Get(tg).onClick += delegate(GameObject _go)
                {
                    effect.isClicked = true;
                };

                // A second effect floats the experience icon from the same spot with the same
                // click handling.
                Effect effect2 = EffectMgr.inst.AddEffect(Vector3.zero, EffectType.CrbEffect, "exp,", 0);
                effect2.mNeedTick = true;
                effect2.Go.transform.parent = UMain.mr.newBoard.mHadBuildCont.tf;
                effect2.Go.transform.localPosition = new Vector3(mCont.X, mCont.Y + 100);
                GameObject tg2 = effect2.Go.transform.GetChild(0).gameObject;
                NGUITools.AddWidgetCollider(tg2);
                tg2.GetComponent<Collider>();
                tg2.GetComponent<Rigidbody2D>();
                UIEventListener.Get(tg2).onClick += delegate(GameObject _go)
                {
                    effect2.isClicked = true;
                };
            }
            // mCubIsBack is reset after the reward effects are spawned.
            mCubIsBack = false;
        }
        /// <summary>
        /// 创建建筑占地格子
        /// </summary>
        public void AddBuildGirds()
        {
            // baseoffset is the "x,y" offset of the footprint sprite; a mirrored building negates
            // x so the sprite lines up with its flipped texture.
            string[] baseoffset = mData.baseoffset.Split(',');
            int x = int.Parse(baseoffset[0]);
            int y = int.Parse(baseoffset[1]);
            if (f == 2)
            {
                x = -x;
            }
            // The sprite name is the size string itself, so a "3,2" building uses the sprite named
            // "3,2" from the Build atlas.
            mGrids = RgCreator.CreateSprite(mCont, "internalNGUI/Atlas/Build/Build", (mData.size), x, y, 99, UIWidget.Pivot.Top);
            mGrids.SetScale(0.95f);
            mGrids.SetTweenTowardScale(1f, 0.4f, UITweener.Style.PingPong, UITweener.Method.EaseOut);
            // Buildings with road 1 get their footprint lowered 10 units.
            if (mData.road == 1)
            {
                mGrids.Y += 10;
            }
            // Hidden and red by default; a move shows it in green.
            mGrids.active = false;
            mGrids.SetColor(Color.red);
            if (f == 1)
            {
                mGrids.RY = 0;
            }
            else
            {
                mGrids.RY = 180;
            }
        }
        /// <summary>
        /// 创建图片
        /// </summary>
        public void AddBuildPng()
        {

            // Destroys any previous texture so a repeat call replaces it instead of adding a
            // second one.
            if (mBuild != null)
            {
                mBuild = UtilG.Destory<RgTexture>(mBuild);
                mBuild = null;
            }
            // The texture offset follows the same x-negation rule as the footprint.
            string[] buildoffset = mData.buildoffset.Split(',');
            int x = int.Parse(buildoffset[0]);
            int y = int.Parse(buildoffset[1]);
            if (f == 2)
            {
                x = -x;
            }
            // The texture is the level skin when one was chosen in Create, otherwise build_<id>.
            if (!string.IsNullOrEmpty(mBuildSkinName))
            {
                mBuild = RgCreator.CreateTexture(mCont, "externalNGUI/Textures/Build/" + mBuildSkinName, "" + mBuildSkinName, x, y, 0, UIWidget.Pivot.Bottom);
            }
            else
            {
                mBuild = RgCreator.CreateTexture(mCont, "externalNGUI/Textures/Build/build_" + mId, "" + "build_" + mId, x, y, 0, UIWidget.Pivot.Bottom);
            }
            // Config id 400002 is drawn at half scale; CreateCollect and the move arrow divide by
            // this scale.
            if(mData.id == 400002)
            {
                mBuild.SetScale(0.5f);
            }
            if (f == 1)
            {
                mBuild.RY = 0;
            }
            else
            {
                mBuild.RY = 180;
            }
            // effectsc "1" runs its effect from creation; "0", "2" and "4" create theirs on click
            // instead.
            if (mData.effectsc == "1")
            {
                CreateBuildEff();
            }
            bool cleraBuildId;
            // Building 100002 passes false to GetEventLis; every other building passes true.
            if (mData.id == 100002)
            {
                cleraBuildId = false;
            }
            else
            {
                cleraBuildId = true;
            }
            mBuild.GetEventLis(cleraBuildId).onClick += delegate(GameObject _go)
            {
                // Clicks are ignored while any building is being moved or while the maze runs.
                if(UMain.mr.newBoard.mCurMoveBuild != null)
                {
                    return;
                }
                if (!MazeMgr.inst.mIsMazeStart)
                {
                    if (mData.effectsc == "0" || mData.effectsc == "2" || mData.effectsc == "4")
                    {
                        // On click with existing effects, "2" fades them out over 0.5 s and clears
                        // them, "4" removes them at once and restarts them, and "0" leaves them;
                        // with no effects, any of the three creates them.
                        if (mBuildEffect != null && mBuildEffect.Count > 0)
                        {
                            if (mData.effectsc == "2")
                            {
                                for (int i = 0; i < mBuildEffect.Count; i++)
                                {
                                    mBuildEffect[i].RemoveEffect(0.5f);
                                }
                                mBuildEffect.Clear();
                            }
                            else if (mData.effectsc == "4")
                            {
                                for (int i = 0; i < mBuildEffect.Count; i++)
                                {
                                    mBuildEffect[i].RemoveEffect(0f);
                                }
                                mBuildEffect.Clear();
                                CreateBuildEff();
                            }

                        }
                        else
                        {
                            CreateBuildEff();
                        }
                    }
                    // In set-build mode, any click turns into a move of this building.
                    if (UMain.mr.newBoard.mCurMoveBuild == null && Cf.IS_SET_BUILD)
                    {
                        mBuildInputType = BuildInputType.Move;
                    }
                    Debug.Log("mBuildInputType========" + mBuildInputType);
                    switch (mBuildInputType)
                    {
                        case BuildInputType.Listenner:
                            // The sound plays for every buildtype except 6.
                            if (!string.IsNullOrEmpty(mData.sound))
                            {
                                if (mData.buildtype != 6)
                                {
                                    Sound.instance.PlaySoundOneShotSpecial("internalSound/" + mData.sound);
                                }
                            }
                            // Config id 200006 plays one of its random animations on every
                            // listening click.
                            if (mData.id == 200006)
                            {
                                RandomAnAnime();
                            }
                            if (!mCanCollect)
                            {
                                UWinTool.ShowTextPrompt(UMain.mr, MultiLanguage.inst.Format("2587"), 10, 0);
                                return;
                            }
                            // Buildtype 5 and id 100002 stop after the sound and animation, with
                            // no collect or function.
                            if (UMain.mr.newBoard.mCurMoveBuild != null || mData.buildtype == 5 || mData.id == 100002)
                            {
                                return;
                            }
                            // Collects when a bubble is shown, the truncated time is at most 0 and
                            // the player is not visiting a friend; otherwise the building's
                            // function group runs.
                            if (mCollect != null && (int)mCurTime < 1 && !UMain.mr.uHomeInfo.IsAskFriend)
                            {
                                GetBuildMoney();
                            }
                            else
                            {
                                if (UMain.mr.uHomeInfo != null && !UMain.mr.uHomeInfo.IsAskFriend)
                                {
                                    Runfunction(mData.functiongroup);
                                }
                            }
                            break;
                        case BuildInputType.Move:
                            // Marks this building as the board's moving one and frees its cells
                            // from the used set, so the placement check ignores its old footprint.
                            mIsChange = true;
                            UMain.mr.RemoveSetHadBuildMenu();
                            UMain.mr.newBoard.mCurMoveBuild = this;
                            UMain.mr.newBoard.SetDecoration();
                            foreach (Vector2 item2 in mUseGrids)
                            {
                                if (UMain.mr.newBoard.mUsedGrids.Contains(item2))
                                {
                                    UMain.mr.newBoard.mUsedGrids.Remove(item2);
                                }
                            }
                            mGrids.active = true;
                            mGrids.SetColor(Color.green);
                            mBuild.SetAlpha(0.7f);
                            mGrids.SetAlpha(1f);
                            // Depth 10000 lifts the building and its effects above the others; the
                            // footprint goes another 100 higher.
                            SetBuildDepth(10000);
                            mGrids.Depth += 100;
                            //创建箭头
                            tAttackArrow = RgCreator.CreateSprite(mBuild.tf, "internalNGUI/Atlas/Base/Base", "battle_arrow", 0, (float)mBuild.Height + 40f, mBuild.Depth + 1, UIWidget.Pivot.Center);
                            tAttackArrow.SetScale(1f / mBuild.tf.localScale.x);
                            tAttackArrow.SetTweenPos(0f, 50f, 0.5f, UITweener.Style.PingPong, UITweener.Method.EaseOut);
                            break;
                        case BuildInputType.EffectListenner:
                            // Records the bid on the home info. Own home outside set-build mode
                            // sends e10 with the action type; a friend visit sends e11 with the
                            // friend id.
                            UMain.mr.uHomeInfo.m_Bid = mBid;
                            if (!UMain.mr.uHomeInfo.IsAskFriend && !Cf.IS_SET_BUILD)
                            {
                                RgNetwork.SendHttp(UMain.mr, "action", "&key=e10" + "&a=" + (int)mActionType, (int)mActionType - 1);
                            }
                            else if (UMain.mr.uHomeInfo.IsAskFriend)
                            {
                                RgNetwork.SendHttp(UMain.mr, "action", "&key=e11&fid=" + Dt.inst.dFhome.fid + "&a=" + (int)mActionType, 1);
                            }
                            break;
                    }
                }
            };
            BoxCollider col = mBuild.go.GetComponent<BoxCollider>();
            // Shrinks the click box to two thirds on each axis; 300x150 becomes 200x100.
            col.size = col.size * (2f / 3f);
        }
        /// <summary>
        /// 功能
        /// </summary>
        public void Runfunction(string functiongroup)
        {
            // Empty groups do nothing. A group containing ';' opens the building's own menu
            // instead of a single function.
            if (string.IsNullOrEmpty(functiongroup))
            {
                return;
            }
            if (functiongroup.Contains(';'))
            {
                UMain.mr.UpdateSetHadBuildMenu(mBid);
                return;
            }
            // One code is dispatched below; codes not listed, such as 10011, do nothing.
            string[] strs = functiongroup.Split(',');
            if (strs.Length == 1)
            {
                switch (UtilG.ConvertToInt32(functiongroup))
                {
                    ///1.	设置界面
                    case 10001:
                        RgNetwork.SendHttp(UMain.mr, "binfo", "&a=" + mBid, 1);
                        break;
                    ///2.	建设界面
                    case 10002:
                        RgNetwork.SendHttp(UMain.mr, "bdata", "&a=" + mBid, 0);
                        break;
                    ///3.	回收界面
                    case 10003:
                        RgNetwork.SendHttp(UMain.mr, "bresc", "&a=" + mBid, 0);
                        break;
                    ///4.	转盘界面
                    case 10004:
                        RgNetwork.SendHttp(UMain.mr, "dial", "", 0);
                        break;
                    ///5.	信件界面
                    case 10005:
                        // The mail function checks the second comma field of mguide: under 11 it
                        // shows a confirm dialog instead of mail, and that dialog sends bshop a=3
                        // when the first field is at least 6, otherwise a=2.
                        if (Dt.inst.mguide.Split(',')[1].ConvertToInt32() < 11)
                        {
                            UWinTool.ConfirmWinNew(UMain.mr, "提示", MultiLanguage.inst.Format("15850"), delegate ()
                            {
                                if(Dt.inst.mguide.Split(',')[0].ConvertToInt32() >= 6)
                                {
                                    RgNetwork.SendHttp(UMain.mr, "bshop", "&a=3", 5);
                                }
                                else {
                                    RgNetwork.SendHttp(UMain.mr, "bshop", "&a=2", 0);
                                }
                                
                            });
                            return;
                        }
                        RgNetwork.SendHttp(UMain.mr, "mail", "", 0);
                        break;
                    ///6.	商铺界面
                    case 10006:
                        RgNetwork.SendHttp(UMain.mr, "ishop", "", 0);
                        break;
                    ///7.	工单界面
                    case 10007:
                        RgNetwork.SendHttp(UMain.mr, "order", "", 0);
                        break;
                    ///8.	海报界面
                    case 10008:
                        RgNetwork.SendHttp(UMain.mr, "poster", "", 0);
                        break;
                    ///9.	仪表盘界面
                    case 10009:
                        RgNetwork.SendHttp(UMain.mr, "utekiya", "", 0);
                        break;
                     ///10.	悬赏界面
                    case 10010:
                        // The sixth comma field of mguide must be at least 30 before the advfield
                        // request is sent; below that only a prompt appears.
                        if (Dt.inst.mguide.Split(',')[5].ConvertToInt32() < 30)
                        {
                            UWinTool.ShowTextPrompt(UMain.mr, "好像有好友发来了邮件，先去看看吧", 10, 0);
                            return;
                        }
                        RgNetwork.SendHttp(UMain.mr, "advfield", "", 0);
                        break;
                    ///12.	活动界面
                    case 10012:
                        UMain.mr.UpdateWinActivity();
                        break;
                    ///13.	任务界面
                    case 10013:
                        RgNetwork.SendHttp(UMain.mr, "task", "&a=1", 0);
                        break;
                    ///14.	咖啡店
                    case 10014:
                        RgNetwork.SendHttp(UMain.mr, "mgcoffee", "", 0);
                        break;
                    ///15.	仓库
                    case 10015:
                        RgNetwork.SendHttp(UMain.mr, "bag", "&a=103", 40);
                        break;
                    ///16.	寄存处
                    case 10016:
                        RgNetwork.SendHttp(UMain.mr, "bag", "&a=104", 30);
                        break;
                    ///17.	宠物店
                    case 10017:
                        RgNetwork.SendHttp(UMain.mr, "mgpet", "", 0);
                        break;
                    ///18.	背包
                    case 10018:
                        RgNetwork.SendHttp(UMain.mr, "bag", "&a=102", 20);
                        break;
                }
            }
            else
            {
                // With several codes, the first 10002 or 10003 in list order wins;
                // "10001,10003,10002" sends bresc. Other codes in the list are skipped.
                for (int i = 0; i < strs.Length; i++)
                {
                    if (strs[i] == "10002")
                    {
                        RgNetwork.SendHttp(UMain.mr, "bdata", "&a=" + mBid, 0);
                        break;
                    }
                    if (strs[i] == "10003")
                    {
                        RgNetwork.SendHttp(UMain.mr, "bresc", "&a=" + mBid, 0);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 创建建筑动画
        /// </summary>
        public void CreateBuildEff()
        {
            // lveffect is a semicolon list per level, each entry "name,kind". The list is emptied
            // without removing effect objects, so callers such as the click handler remove old
            // effects first.
            if (string.IsNullOrEmpty(mData.lveffect))
            {
                return;
            }
            mBuildEffect.Clear();
            int frame = (int)mData.frame.ConvertToInt32();
            // A level of 0 or less is raised to 1 and written back to mLevel, so the
            // level-minus-one index stays valid.
            if (mLevel <= 0)
            {
                mLevel = 1;
            }
            string strType = mData.lveffect.Split(';')[mLevel - 1];
            string strName = strType.Split(',')[0];
            // Kind 0 builds frame animations: one per '/'-separated "x,y" in this level's offset
            // entry. "10,20/30,40" gives two effects at (10,20) and (30,40).
            if (strType.Split(',')[1] == "0")
            {
                int lvframe = 0;
                if (!string.IsNullOrEmpty(mData.lvframe))
                {
                    lvframe = int.Parse(mData.lvframe.Split(';')[mLevel - 1]);
                }
                string[] str = mData.offset.Split(';');
                string[] strs = str[mLevel - 1].Split('/');
                string strSpeed = string.Empty;
                if (!string.IsNullOrEmpty(mData.effectspeed))
                {
                    strSpeed = mData.effectspeed.Split(';')[mLevel - 1];
                }
                bool isScale = false;
                if (mData.effectsc == "4")
                {
                    isScale = true;
                }
                // Effects start staggered by i*0.2 s when a speed is configured. Otherwise they
                // use speed 15 and i*0.8 s. For effectsc "4" the effect gets its scale flag and
                // the inverse of that flag for the other boolean.
                for (int i = 0; i < strs.Length; i++)
                {
                    Effect effect;
                    if (!string.IsNullOrEmpty(strSpeed))
                    {
                        effect = new Effect(new Vector3(0, 0, 0), EffectType.BuildFrame, strName, lvframe, !isScale, strSpeed.ConvertToInt32(), i * 0.2f, isScale);
                    }
                    else
                    {
                        effect = new Effect(new Vector3(0, 0, 0), EffectType.BuildFrame, strName, lvframe, true, 15, i * 0.8f);
                    }
                    // Only effects whose object was created are parented to the texture, one depth
                    // above it, and kept in the list.
                    if (effect.Go != null)
                    {
                        Vector3 pos = new Vector3(System.Convert.ToSingle(strs[i].Split(',')[0]), System.Convert.ToSingle(strs[i].Split(',')[1]), 0);
                        effect.Go.transform.parent = mBuild.tf;
                        effect.sprite.depth = mBuild.Depth + 1;
                        effect.Go.transform.localPosition = new Vector3(pos.x, pos.y);
                        effect.Go.transform.localRotation = Quaternion.identity;
                        effect.Go.transform.localScale = new Vector3(1, 1, 1);
                        mBuildEffect.Add(effect);
                    }
                }
                // effectsc "2" plays briefly: every new effect is told to remove itself after 0.5
                // s, so a click always finds the list empty and starts it again.
                if (mData.effectsc == "2")
                {
                    for (int i = 0; i < mBuildEffect.Count; i++)
                    {
                        mBuildEffect[i].RemoveEffect(0.5f);
                    }
                    mBuildEffect.Clear();
                }
            }
            else if (strType.Split(',')[1] == "1")
            {
                // Kind 1 is a scene effect. Each renderer gets its own material copy, so changes
                // to mBuildMats touch only this building.
                Effect effect = new Effect(new Vector3(0, 0, 0), EffectType.BuildSceneEffect, strName, frame, true, 15);
                if (effect.mRenders.Length > 0)
                {
                    mBuildMats = new Material[effect.mRenders.Length];
                    for (int i = 0; i < mBuildMats.Length; i++)
                    {
                        mBuildMats[i] = new Material(effect.mRenders[i].material);
                        effect.mRenders[i].material = mBuildMats[i];
                    }
                }
                if (effect.Go != null)
                {
                    // Scene effects use a single "x,y" offset from this level's entry.
                    string[] str = mData.offset.Split(';');
                    string[] strs = str[mLevel - 1].Split(',');
                    effect.Go.transform.parent = mBuild.tf;
                    effect.Go.transform.localPosition = new Vector3(strs[0].ConvertToFloat(), strs[1].ConvertToFloat());
                    effect.Go.transform.localRotation = Quaternion.identity;
                    mBuildEffect.Add(effect);
                }
            }
        }
        public void RandomAnAnime()
        {
            // Only buildings with isgirl 1 that are in listening mode animate.
            if (mData.isgirl == 1)
            {
                if (mBuildInputType == BuildInputType.Listenner)
                {
                    if (mBuildEffect.Count > 0)
                    {
                        // Earlier effects are removed and the list emptied before one new
                        // animation is chosen.
                        for (int i = 0; i < mBuildEffect.Count; i++)
                        {
                            if (mBuildEffect[i] != null)
                            {
                                mBuildEffect[i].RemoveEffect(true);
                            }
                        }
                    }
                    mBuildEffect.Clear();
                    string[] str = mData.offset.Split(';');
                    string[] strs = mData.frame.Split(',');
                    // Random.Range with int bounds returns 0 to 99. Below 40 (40%) uses entry 2,
                    // 40 to 69 (30%) uses entry 1, and 70 to 99 (30%) uses entry 0 of offset,
                    // lveffect and frame. Sound suffixes _1, _2 and _3 follow the same ranges. All
                    // three entries must exist.
                    int rand = UnityEngine.Random.Range(0, 100);
                    string strName = string.Empty;
                    Vector3 pos = new Vector3(0, 0, 0);
                    int frame = 0;
                    if (rand < 40)
                    {
                        if (!string.IsNullOrEmpty(mData.sound))
                        {
                            Sound.instance.PlaySoundOneShotSpecial("internalSound/" + mData.sound + "_1");
                        }
                        string[] posstr = str[2].Split(',');
                        strName = mData.lveffect.Split(';')[2].Split(',')[0];
                        pos = new Vector3(UtilG.ConvertToInt32(posstr[0]), UtilG.ConvertToInt32(posstr[1]), 0);
                        frame = UtilG.ConvertToInt32(strs[2]);
                    }
                    else if (rand >= 40 && rand < 70)
                    {
                        if (!string.IsNullOrEmpty(mData.sound))
                        {
                            Sound.instance.PlaySoundOneShotSpecial("internalSound/" + mData.sound + "_2");
                        }
                        string[] posstr = str[1].Split(',');
                        strName = mData.lveffect.Split(';')[1].Split(',')[0];
                        pos = new Vector3(UtilG.ConvertToInt32(posstr[0]), UtilG.ConvertToInt32(posstr[1]), 0);
                        frame = UtilG.ConvertToInt32(strs[1]);
                    }
                    else if (rand >= 70 && rand <= 100)
                    {
                        if (!string.IsNullOrEmpty(mData.sound))
                        {
                            Sound.instance.PlaySoundOneShotSpecial("internalSound/" + mData.sound + "_3");
                        }
                        string[] posstr = str[0].Split(',');
                        strName = mData.lveffect.Split(';')[0].Split(',')[0];
                        pos = new Vector3(UtilG.ConvertToInt32(posstr[0]), UtilG.ConvertToInt32(posstr[1]), 0);
                        frame = UtilG.ConvertToInt32(strs[0]);
                    }
                    // The effect is named after the bid and parented to the texture at the chosen
                    // offset.
                    mGirlEffect = new Effect(new Vector3(0, 0, 0), EffectType.BuildFrame, strName, frame, false, 15, 0, false);
                    mGirlEffect.Go.name = mBid.ToString();
                    mGirlEffect.Go.transform.parent = mBuild.tf;
                    mGirlEffect.Go.transform.localPosition = pos;
                    // A mirrored building flips the animation with a negative x scale.
                    if (f == 1)
                    {
                        mGirlEffect.Go.transform.localScale = new Vector3(1, 1, 1);
                    }
                    else
                    {
                        mGirlEffect.Go.transform.localScale = new Vector3(-1, 1, 1);
                    }
                    if (mGirlEffect != null && mGirlEffect.Go != null && mGirlEffect.sprite != null)
                    {
                        mGirlEffect.sprite.depth = mBuild.Depth + 1;
                    }
                    // Kept in mBuildEffect so depth, colour and the next random pick reach it.
                    mBuildEffect.Add(mGirlEffect);
                }
            }
        }

        /// <summary>
        /// 设置颜色
        /// </summary>
        public void SetGridsColor(Color c)
        {
            // Tints only the footprint sprite, as the move mode's green and red do.
            mGrids.SetColor(c);
        }
        /// <summary>
        /// 设置颜色
        /// </summary>
        public void SetBuildColor(Color c)
        {
            // The tint reaches effect sprites too, so animations match the building.
            mBuild.SetColor(c);
            if (mBuildEffect != null && mBuildEffect.Count > 0)
            {
                for (int i = 0; i < mBuildEffect.Count; i++)
                {
                    if (mBuildEffect[i] != null && mBuildEffect[i].sprite != null)
                    {
                        mBuildEffect[i].sprite.color = c;
                    }
                }
            }
        }
        public void SetBuildDepth(int depth)
        {
            // Keeps the layering: effects, the random animation, the bubble and the board's two
            // tips sit one above the building, and the bubble icon two above.
            mBuildDepth = depth;
            mBuild.Depth = depth;
            if (mBuildEffect != null)
            {
                for (int i = 0; i < mBuildEffect.Count; i++)
                {
                    if (mBuildEffect[i] != null && mBuildEffect[i].Go != null)
                    {
                        if (mBuildEffect[i].sprite != null)
                        {
                            mBuildEffect[i].sprite.depth = depth + 1;
                        }
                    }
                }
            }
            if (mGirlEffect != null && mGirlEffect.Go != null && mGirlEffect.sprite != null)
            {
                mGirlEffect.sprite.depth = depth + 1;
            }
            if (mCollect != null)
            {
                mCollect.Depth = depth + 1;
            }
            if (mCollectGold != null)
            {
                mCollectGold.Depth = depth + 2;
            }

            if (UMain.mr.newBoard.TipForJXL != null)
            {
                UMain.mr.newBoard.TipForJXL.Depth = (depth + 1);
            }

            if (UMain.mr.newBoard.TipForRes != null)
            {
                UMain.mr.newBoard.TipForRes.Depth = (depth + 1);
            }

        }
        public void AddFriendClickEvent(int bid)
        {
            // Drops the earlier texture handler so repeated calls do not stack it.
            if (mHasFriendClick)
            {
                mBuild.GetEventLis().onClick -= FriendEvent;
            }
            // The marker bubble is created only when none exists and the friend window's
            // triggered-event count is below its maximum.
            if (mCollect == null && UMain.mr.uWinFriendHome.mHasTriggerEvent.Count < UMain.mr.uWinFriendHome.mMaxEventId)
            {
                mCollect = RgCreator.CreateSprite(mBuild.tf, "internalNGUI/Atlas/Base/Base", "bg_item", 0, mBuild.Height + 40f, 1500, UIWidget.Pivot.Center);
                mCollect.SetScale(1f / mBuild.tf.localScale.x);
                mCollectGold = RgCreator.CreateSprite(mCollect.tf, "internalNGUI/Atlas/Base2/Base2", "Mark", 0, 0, mCollect.Depth + 1, UIWidget.Pivot.Center);
                mCollect.SetTweenPos(0f, 23f, 0.7f, UITweener.Style.PingPong, UITweener.Method.EaseOut);
                UIEventListener lis = mCollect.GetEventLis();
                lis.parameter = bid;
                lis.onClick += FriendEvent;
                mHasFriendClick = true;
            }
            // Attaches the handler to the texture and the bubble, each carrying bid as its
            // parameter. Removing once before re-adding on the bubble leaves exactly one
            // subscription, even when the branch above just added it.
            if (mCollect != null)
            {
                UIEventListener lis2 = mBuild.GetEventLis();
                lis2.parameter = bid;
                lis2.onClick += FriendEvent;
                mHasFriendClick = true;
                mCollect.GetEventLis().onClick -= FriendEvent;
                UIEventListener lis1 = mCollect.GetEventLis();
                lis1.parameter = bid;
                lis1.onClick += FriendEvent;
            }
        }
        public void RemoveFriendEvent()
        {
            // Detaches the texture handler; the bubble is destroyed only while mIsFinishEvent is
            // true.
            mBuild.GetEventLis().onClick -= FriendEvent;
            if (mIsFinishEvent)
            {
                mCollect = UtilG.Destory<RgSprite>(mCollect);
                mCollect = null;
            }
        }
        public void FriendEvent(GameObject go)
        {
            // The bid comes from the listener parameter set in AddFriendClickEvent. The window
            // receives that value as mBid, while ClickEvent receives this building's own mBid.
            int bid = (int)RgView.GetListener(go).parameter;
            if (UMain.mr.uWinFriendHome != null)
            {
                UMain.mr.uWinFriendHome.mBid = bid;
                UMain.mr.uWinFriendHome.mBuild = this;

                UMain.mr.uWinFriendHome.ClickEvent(mBid);
            }
        }
        public void CloseEdit(bool islocalClose = false)
        {
            // The arrow and the countdown are cleared on both paths.
            tAttackArrow = UtilG.Destory<RgSprite>(tAttackArrow);
            // For an old building, the board's current moving building loses its container. Its
            // net data becomes dBuildReceive, which InitCollectInfo reads when the bid matches.
            // The board then rebuilds it through UpdateChangeBuild and clears mCurMoveBuild.
            if (mBuildType == BuildType.Old)
            {
                UMain.mr.newBoard.mCurMoveBuild.mCont = UtilG.Destory<RgContainer>(UMain.mr.newBoard.mCurMoveBuild.mCont);
                Dt.inst.dBuildReceive = UMain.mr.newBoard.mCurMoveBuild.mNetData;
                UMain.mr.newBoard.UpdateChangeBuild();
                UMain.mr.newBoard.mCurMoveBuild = null;
                if (UMain.mr.newBoard.mSetToolsCont != null)
                {
                    UMain.mr.newBoard.mSetToolsCont.active = false;
                }
                if (UMain.mr.uWinMiniDepot != null)
                {
                    UMain.mr.uWinMiniDepot.Appear();
                }
                // Back to listening: the footprint is made almost transparent and the texture
                // fully opaque.
                mBuildInputType = BuildInputType.Listenner;
                mGrids.SetAlpha(0.01f);
                mBuild.SetAlpha(1f);
            }
            else
            {
                // A new building only refreshes the board when the close was local, then closes
                // placement and hides the cell backgrounds outside set-build mode.
                if (islocalClose)
                {
                    UMain.mr.newBoard.CloseEditRefresh();
                }
                UMain.mr.newBoard.SetBuildClose();
                if (!Cf.IS_SET_BUILD)
                {
                    foreach (GameObject item in UMain.mr.newBoard.mGridBg)
                    {
                        item.SetActive(false);
                    }
                }
                mGrids.active = false;
                // Restores the menu when its quit-move button is showing.
                if (UMain.mr.menu.tQuitMove.active)
                {
                    UMain.mr.menu.BackShow();
                }
            }
            ClearTask();
        }
        /// <summary>
        /// 确认摆放
        /// </summary>
        public void ConfirmBuild()
        {
            // Closes the board's ray first, then sends nothing unless Cf.BUILD_ISCANSET allows
            // this spot.
            UMain.mr.newBoard.CloseRay();
            if (Cf.BUILD_ISCANSET)
            {
                string[] size = mData.size.Split(',');
                int width = int.Parse(size[0]);
                int height = int.Parse(size[1]);
                Vector2 vecV1 = new Vector2(mIndexX, mIndexY);
                // The four corners use the facing-adjusted size; at (4,6) with width 3 and height
                // 2 the string is "4,6;6,6;4,7;6,7".
                Vector2 vecV2 = new Vector2(vecV1.x + mWidth - 1, vecV1.y);
                Vector2 vecV3 = new Vector2(vecV1.x, vecV1.y + mHeight - 1);
                Vector2 vecV4 = new Vector2(vecV1.x + mWidth - 1, vecV1.y + mHeight - 1);
                string position = vecV1.x + "," + vecV1.y + ";" + vecV2.x + "," + vecV2.y + ";" + vecV3.x + "," + vecV3.y + ";" + vecV4.x + "," + vecV4.y;
                // Build type value 0 is a new placement. It sends b1 with the config id, or b3
                // with the bid when it comes from storage; b3 also sends e=2 for buildtype 5,
                // otherwise 1. Any other type moves an existing building with b2; every request
                // carries the facing as c.
                if ((int)mBuildType == 0)
                {
                    if (!mIsDepot)
                    {
                        RgNetwork.SendHttp(UMain.mr, "action", "&key=b1" + "&a=" + mId + "&b=" + position + "&c=" + f, 1);
                    }
                    else
                    {
                        int chage = 1;
                        if (mData.buildtype == 5)
                        {
                            chage = 2;
                        }
                        RgNetwork.SendHttp(UMain.mr, "action", "&key=b3" + "&a=" + mBid + "&b=" + position + "&c=" + f + "&e=" + chage + "&g=" + mId, 3);
                    }
                }
                else
                {
                    RgNetwork.SendHttp(UMain.mr, "action", "&key=b2" + "&a=" + mBid + "&b=" + position + "&c=" + f, 2);
                }
            }
            else
            {
                // Otherwise the player gets a prompt that the building cannot be placed here.
                UWinTool.ShowTextPrompt(UMain.mr, "此位置不能摆放建筑！", 10, 0);
            }
        }
    }
}
