/*
 * Runs the home board: it builds a square grid of cells laid out as an isometric diamond, the
 * background, ground, fences and walls, places the buildings the server lists, and handles pan,
 * pinch zoom and moving or placing buildings on the grid. Init starts LoadNewBoard, which reads
 * the grid size, builds the static scene, grids and buildings, runs the path cache and NPC
 * spawning, and only then registers InputUpdate. Cells are 1-based Vector2 keys shared by
 * mDicGridsOffset, mDicGrids, mUsedGrids and each Build's mUseGrids. An edit starts with StartEdit
 * or AddNewBuild, ClickGrid and IsHitBuild move and check mCurMoveBuild, and SetBuildSuccess or
 * the tool buttons end it.
 */
using System;
using System.Runtime;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using obdelin;
using Pivot = UIWidget.Pivot;

namespace com.rg.VeldeTor
{
    public class NewBoard : UWin
    {
        #region 资源
        /// <summary>
        /// Root window given to Init; used here for network requests, the menu, and the wait screen
        /// shown while the board expands.
        /// </summary>
        private UMain mRt;
        //底块
        public List<Vector2> mUsedGrids = new List<Vector2>();      //已占用九宫格集合
        public List<Vector2> mCanUseGrids = new List<Vector2>();    //可用九宫格集合
        //建筑素材
        public Material mBuildMat;  //建筑材质
        //建筑
        public RgContainer mBoardCont;
        public RgContainer mGridsCont;
        private Effect mAtkEff;     //进攻特效
        public RgContainer tNewItemCont;     //新品展示面板
        /// <summary>
        /// The building being placed or moved, or null outside editing. InputUpdate only calls
        /// UpdateBuildTool and ClickGrid when it is set, while IsHitBuild, BuildSetTool and the
        /// tool button handlers read it directly and expect it to be non-null.
        /// </summary>
        public Build mCurMoveBuild;  //编辑集合
        public Build mMainBuild;      //鸣神大社
        /// <summary>
        /// What the current one-finger gesture does: set on touch begin to Buildind if the finger
        /// lands on the moving building's footprint, otherwise DragMap, and reset to None when the
        /// touch ends; a move is ignored while it is None.
        /// </summary>
        private InputType mCurInputType = InputType.None;
        public RgContainer mHadBuildCont;      //已有建筑
        /// <summary>
        /// Keyed by the server bid; AddHadBuild2D fills it and UpdateChangeBuild adds or replaces
        /// entries. Path setup, depth sorting, sign badges and the NPC count all iterate over it.
        /// </summary>
        public Dictionary<int, Build> mDicHadBuild = new Dictionary<int, Build>(); //已建造建筑(这个字段可能会有访问不到的情况)
        public List<Vector2> mListNewBuild = new List<Vector2>();    //用于纪录原有背景和新摆放的背景集合
        private bool mDamnInit = true;

        private GameObject borderUp;
        private GameObject borderDown;
        private GameObject borderRight;
        private GameObject borderLeft;

        //背景
        private RgTexture tLeftTop;
        private RgTexture tRightTop;
        private RgTexture tBottomGround;
        private RgTexture tSky;

        #region 缩放

        /// <summary>
        /// Finger positions from the previous pinch frame; each moving frame compares them with the
        /// current positions to get the change in finger spread, then stores the current ones.
        /// </summary>
        private Vector3 oldPosition1;
        private Vector3 oldPosition2;

        #endregion
        #endregion
        #region Npc数据
        private int mMaxNpcCount = 0;
        /// <summary>
        /// AddSomeElse only appends to this list, so ClearSomeElse must empty it before the next
        /// AddSomeElse call or cells would repeat.
        /// </summary>
        public List<Vector2> mCurEmptyGrids = new List<Vector2>(); //当前维度下未占用的格子
        public ITask mNpcTask;
        /// <summary>
        /// Set by CheckPlazeConectToMain; when false and AStarMgr has no building path, CreateNpc
        /// sends new NPCs toward a plaza road cell.
        /// </summary>
        public bool mConecting = true;
        #endregion
        #region 光
        public RgSprite light;          //移动编辑状态指示方框
        #endregion
        #region NGUI建造代码段


        private const int GRID_WIDTH = 100; //格子宽度
        /// <summary>
        /// Used by the grid builders as the horizontal step between neighbouring cells; together
        /// with the vertical step of 25 it gives each cell a 2:1 diamond shape.
        /// </summary>
        private const int GRID_HEIGHT = 50; //格子高度
        /// <summary>
        /// Number of cells on each side of the square board. InitGridCache replaces the default;
        /// many offsets scale with (mGridswidth - 20), so they are zero at 20 cells.
        /// </summary>
        public int mGridswidth = 20; //格子数量
        public int OldWidth;
        public int mBuildBaseDepth = 0;

        public RgTexture ground;
        public RgTexture ground_l;
        public RgTexture ground_d;
        public RgTexture ground_r;
        public Effect mBuidEffect;
        public ITask mLoadTask;
        private ITask mEditGridTask;
        /// <summary>
        /// Largest orthographic size pinch zoom allows, computed as 1.6 + (mGridswidth - 20) *
        /// 0.08; for example 20 cells give 1.6 and 30 cells give 2.4.
        /// </summary>
        public float mCamSizeLimit;
        public Effect tDragEffect;
        public RgContainer mSetToolsCont;
        private Vector3 mStartDragMousePos = Vector3.zero;
        private Vector3 mPreDragMousePos = Vector3.zero;
        private Vector3 mCurDragMousePos = Vector3.zero;
        private Vector2 mStartBuildGird = Vector2.zero;
        private Vector3 v3 = Vector3.zero;
        /// <summary>
        /// Cleared through CloseRay by the building tool buttons; InputUpdate only runs the
        /// tap-to-move ClickGrid while it is true, and turns it back on after every touch release.
        /// </summary>
        private bool m_canRay = true;

        /// <summary>
        /// Input gates. If any of the three is false, InputUpdate does no zoom, pan or grid
        /// handling that frame.
        /// </summary>
        public bool m_canGetInputForUi = true;
        public bool m_canGetInputForLesson = true;
        public bool m_canGetInputForMenu = true;

        /// <summary>
        /// Holds every grid cell object and every grid line object, so RefreshEditGrid shows them
        /// all in edit mode and CloseEdit hides them all.
        /// </summary>
        public List<GameObject> mGridBg = new List<GameObject>();      //用于编辑状态状态再显示格子的集合
        public List<RgTexture> mGridLine = new List<RgTexture>();      //用于编辑状态下显示格子连线的集合
        public List<RgSprite> mExpendGrid = new List<RgSprite>();      //用于显示扩充时的地矩
        /// <summary>
        /// Together with mDicGridsOffset below, a two-way map between grid objects and their cell
        /// coordinates (1 to mGridswidth on each axis): raycast hits go object to cell, layout code
        /// goes cell to object.
        /// </summary>
        public Dictionary<GameObject, Vector2> mDicGrids = new Dictionary<GameObject, Vector2>();
        public Dictionary<Vector2, GameObject> mDicGridsOffset = new Dictionary<Vector2, GameObject>();

        /// <summary>
        /// CheckGetResBuild appends to this list and never clears it.
        /// </summary>
        public List<Build> mCanGetResBuilds = new List<Build>();
        public List<Build> tGetBgs = new List<Build>();
        #endregion
        #region 对外参数
        /// <summary>
        /// Both bids are set in AddHadBuild2D from buildings with config ids 100001 and 100002;
        /// CheckPlazeConectToMain expects both to be keys in mDicHadBuild.
        /// </summary>
        public int mainBid = 0;  //本部建筑的bid
        public int plazeBid = 0;//广场建筑的bid
        #endregion
        #region NpcData
        /// <summary>
        /// CreateNpcByTime keeps spawning until this list's count reaches mMaxNpcCount; this file
        /// never adds to it.
        /// </summary>
        public List<int> mNpcIds = new List<int>();
        /// <summary>
        /// NPC config ids whose minlv to maxlv range includes the player level; InitNpcData fills
        /// it and RandomNpc picks from it.
        /// </summary>
        private List<int> mRandomNpcIds = new List<int>();
        public Dictionary<Actor, List<Vector2>> mEnemyNpcs = new Dictionary<Actor, List<Vector2>>();
        public List<int> mTaskNpcs = new List<int>();
        public List<int> mEvtNpcs = new List<int>();
        /// <summary>
        /// Enemy actors on the board. RefreshEnemyNpc counts their m_id values against the server
        /// list to decide how many more to create.
        /// </summary>
        public List<Actor> mNetEnemyNpcs = new List<Actor>();
        #endregion
        #region 屏幕能展示卡片
        private RgTexture mNewItemBg;//新品展示板子
        private RgLabel mOutPutTxt;
        private RgLabel mNewItemMsg;  //卡片描述文本
        private RgLabel mHeadLabel;  //标题
        private Effect mFireEffect;  //烟花
        private RgSprite tItem;
        private RgTexture tBuild;
        /// <summary>
        /// Texture name that AddNewItemStatic loads for the display board, so callers set it before
        /// calling that method.
        /// </summary>
        private string mNewItemBgName = string.Empty;
        #endregion
        #region 消息角标
        public RgSprite mNewMailSign;
        public RgSprite mNewTaskSign;
        public RgSprite mNewGameSign;
        public RgSprite mNewShopSign;
        public RgSprite mNewBaiTanSign;
        public RgSprite mNewAdvenSign;
        //提示飞艇
        public RgSprite mAirShip;
        #endregion
        #region 事件Npc气泡
        /// <summary>
        /// Entries from the last non-empty event NPC string given to RefreshEvtNpc, one per
        /// ';'-separated item.
        /// </summary>
        public string[] mEvtNpcStr;
        #endregion
        #region 建筑新增部分
        public RgTexture tAttack;      //攻击按钮
        #endregion

        #region Aleart
        public RgSprite TipForFight;
        public RgSprite TipForJXL;
        public RgSprite TipForRes;

        #endregion

        /// <summary>
        /// Stores the root window and runs LoadNewBoard as a task; mLoadTask keeps the handle.
        /// </summary>
        public void Init(UMain _rt)
        {
            mRt = _rt;
            this.mLoadTask = TaskManager.inst.RunSimpleTask(this.LoadNewBoard(), 0u);
        }

        /// <summary>
        /// Builds the board in a fixed order: the effect update, the material load and the path
        /// cache come first, then the grid size and the whole static scene; only after that are
        /// input handling, camera zoom, weather and scattered trees set up.
        /// </summary>
        private IEnumerator LoadNewBoard()
        {
            // Registered before anything loads so that touch click effects work while the scene is
            // still being built.
            this.RegisterUpdate(new RgMono.DeleUpdate(this.EffectUpdate));
            this.LoadBuildMat();
            AStarMgr.inst.InitCache();
            // Has to run before AddStatic, because AddGrids and every size-dependent offset read
            // mGridswidth.
            this.InitGridCache();
            // Waits for the full static build, which also creates the buildings, runs the path
            // setup and places the borders.
            yield return new _WaitTask(this.AddStatic());
            // Registered only now because InputUpdate reads the border objects and the grid maps
            // that AddStatic creates.
            this.RegisterUpdate(new RgMono.DeleUpdate(this.InputUpdate));
            // Example: a 24-cell board gives 1.6 + 4 * 0.08 = 1.92, which is also the starting
            // zoom.
            this.mCamSizeLimit = 1.6f+(this.mGridswidth - 20) * 0.08f;
            Cam.instance.cameraScene.orthographicSize = this.mCamSizeLimit;
            if (Cam.instance.cameraScene != null)
            {
                // Uses the same x of -10000 that AddGrids gives this window's transform.
                Cam.instance.cameraScene.gameObject.transform.localPosition = new Vector3(-10000, -153);
            }
            WeatherEffect.inst.Init();
            // On a friend visit the maze manager is started as well.
            if (UMain.mr.uHomeInfo.IsAskFriend)
            {
                MazeMgr.inst.StartMaze();
            }

            // AddSomeElse only appends trees and empty cells, so the old ones are cleared first.
            this.ClearSomeElse();
            this.AddSomeElse();
        }

        /// <summary>
        /// Reopens the UI input gate that InputUpdate checks.
        /// </summary>
        public void CanInputForUI()
        {
            this.m_canGetInputForUi = true;
        }

        /// <summary>
        /// Closes the UI input gate; InputUpdate then skips all board input.
        /// </summary>
        public void CantInputForUI()
        {
            this.m_canGetInputForUi = false;
        }

        /// <summary>
        /// Loads the building material asynchronously. The listener runs when loading ends, and a
        /// null asset leaves mBuildMat as it was.
        /// </summary>
        public void LoadBuildMat()
        {
            RgAsset.Ref tRef = RgAsset.instance.GetRef("internalNGUI/BuildMat", typeof(Material), string.Empty);
            tRef.RegisterListener(RgAsset.ListenerType.End, delegate()
            {
                object tAsset = tRef.GetAsset();
                if (tAsset == null)
                {
                    return;
                }
                this.mBuildMat = (Material)tAsset;
            });
            tRef.BeginLoad();
        }

        /// <summary>
        /// Sets mConecting to whether the plaza footprint (plazeBid) contains the main building's
        /// outPos cell (mainBid). Both bids must already be keys in mDicHadBuild.
        /// </summary>
        public void CheckPlazeConectToMain()
        {
            if (this.mDicHadBuild[this.plazeBid].mUseGrids.Contains(this.mDicHadBuild[this.mainBid].outPos))
            {
                this.mConecting = true;
            }
            else
            {
                this.mConecting = false;
            }
        }

        /// <summary>
        /// Collects every placed building whose mCurTime is exactly 0. Repeated calls append again,
        /// because the list is not cleared here.
        /// </summary>
        public void CheckGetResBuild()
        {
            foreach (KeyValuePair<int, Build> kvp in this.mDicHadBuild)
            {
                if (kvp.Value.mCurTime == 0f)
                {
                    this.mCanGetResBuilds.Add(kvp.Value);
                }
            }
        }

        #region 原部分函数
        /// <summary>
        /// Builds the static backdrop inside a panel that starts at render queue 2000, then the
        /// grids, then the buildings, then occupancy, the air ship and the borders. The yields
        /// spread the texture creation over several frames.
        /// </summary>
        public System.Collections.IEnumerator AddStatic()
        {
            this.mBoardCont = RgCreator.CreateContainer((RgContainer)this, "mBoardCont", 0, 0, 0, 0);
            // Every board layer is a child of this container, so the -50 shift moves all of them
            // together.
            this.mBoardCont.tf.localPosition = new Vector3(0, -50f, 0);
            RgContainer tBgCont = RgCreator.CreateContainer(this.mBoardCont, "bgCont", 0, 0, 0, 0);
            UIPanel panel = tBgCont.SetPanel();
            // Panel depth 1 with a fixed starting render queue keeps the backdrop behind the grid
            // and building panels.
            panel.depth = 1;
            panel.renderQueue = UIPanel.RenderQueue.StartAt;
            panel.startingRenderQueue = 2000;
            //云层-----------------------
            this.tSky = RgCreator.CreateTexture(tBgCont, "externalNGUI/Textures/Sky", "Sky", -20f, 1220f, -1, Pivot.Center, false);
            // One frame per large texture, so the loads are not all started in the same frame.
            yield return null;
            //底地-----------------------
            this.tBottomGround = RgCreator.CreateTexture(tBgCont, "externalNGUI/Textures/BottomGround", "BottomGround", -20f, -938f, -1, Pivot.Center, false);
            yield return null;
            //左边悬崖顶图--------------
            this.tLeftTop = RgCreator.CreateTexture(tBgCont, "externalNGUI/Textures/LeftTop", "LeftTop", -1210f, 135f, 0, Pivot.Center, false);
            yield return null;
            //右边悬崖------------------
            this.tRightTop = RgCreator.CreateTexture(tBgCont, "externalNGUI/Textures/RightTop", "RightTop", 1200, -90f, 0, Pivot.Center, false);
            yield return null;
            // Sizes are applied only after all four textures exist.
            this.tLeftTop.SetWH(2609, 2543);
            this.tRightTop.SetWH(2555, 2377);
            this.tSky.SetWH(5000, 1904);
            this.tBottomGround.SetWH(5000, 2128);
            // Adds colliders to the backdrop pieces.
            this.tLeftTop.GetCollider();
            this.tRightTop.GetCollider();
            this.tSky.GetCollider();
            this.tBottomGround.GetCollider();
            // A short pause before the grid build.
            yield return new _Wait(0.2f);
            // Grids come before buildings because building placement and AddBorder look up cells
            // in mDicGridsOffset.
            yield return new _WaitTask(this.AddGrids());
            yield return new _WaitTask(this.AddHadBuild2D());
            // Marks every loaded building's footprint as used; AddHadBuild2D alone does not fill
            // mUsedGrids.
            this.CheckHadBuildGrid();
            if (!UMain.mr.uHomeInfo.IsAskFriend)
            {
                // On the player's own home, a server value of -1 means an air ship is shown; the
                // menu flag is set either way before its button is created.
                if (int.Parse(Dt.inst.dCbb.tp8) == -1)
                {
                    mRt.menu.mIsHasShip = true;
                    this.AddAirShipping();
                }
                else
                {
                    mRt.menu.mIsHasShip = false;
                }
                mRt.menu.CreatAriShipBtn();
            }
            else if (Dt.inst.dFhome.ship == 1)
            {
                // On a friend visit the ship is shown only when the friend's data says ship == 1.
                this.AddAirShipping();
            }
            //大黑框
            this.AddBorder();
        }

        /// <summary>
        /// Picks the board size from the friend's data when Cf.MINE_OR_FRIEND is false and from the
        /// player's own data otherwise. OldWidth gets the same value.
        /// </summary>
        public void InitGridCache()
        {
            //缓存格子的数量
            if (!Cf.MINE_OR_FRIEND)
            {
                this.mGridswidth = Dt.inst.dFhome.fxy;
            }
            else
            {
                this.mGridswidth = Dt.inst.dCub.xy;
            }
            if (!Cf.MINE_OR_FRIEND)
            {
                this.OldWidth = Dt.inst.dFhome.fxy;
            }
            else
            {
                this.OldWidth = Dt.inst.dCub.xy;
            }
        }

        /// <summary>
        /// Creates four empty markers that CameraLimit clamps the camera against. Up is a fixed
        /// local point; the other three follow the outer corner cells, so grids must already exist.
        /// </summary>
        public void AddBorder()
        {
            this.borderUp = new GameObject();
            this.borderUp.transform.parent = this.mBoardCont.tf;
            // Only this marker is placed in local units; the other three are placed in world units
            // next to corner cells.
            this.borderUp.transform.localPosition = new Vector3(0f, 1721, 0f);

            this.borderLeft = new GameObject();
            // Left marker: 0.6 world units left of cell (1, W). Right marker: 0.6 right of cell
            // (W, 1). Bottom marker: 0.2 below cell (W, W).
            Transform like = this.mDicGridsOffset[new Vector2(1f, (float)this.mGridswidth)].transform;
            this.borderLeft.transform.parent = this.mBoardCont.tf;
            this.borderLeft.transform.position = new Vector3(like.position.x - 0.6f, like.position.y, like.position.z);

            this.borderRight = new GameObject();
            like = this.mDicGridsOffset[new Vector2((float)this.mGridswidth, 1f)].transform;
            this.borderRight.transform.parent = this.mBoardCont.tf;
            this.borderRight.transform.position = new Vector3(like.position.x + 0.6f, like.position.y, like.position.z);

            this.borderDown = new GameObject();
            like = this.mDicGridsOffset[new Vector2((float)this.mGridswidth, (float)this.mGridswidth)].transform;
            this.borderDown.transform.parent = this.mBoardCont.tf;
            this.borderDown.transform.position = new Vector3(like.position.x, like.position.y - 0.2f, like.position.z);
        }



        /// <summary>
        /// 已建造建筑占用九宫格（初始化）
        /// </summary>
        /// <param name="_vec"></param>
        /// <param name="w"></param>
        /// <param name="h"></param>
        public void GetBuildVec(Vector2 _vec, int w, int h)
        {
            // Marks a w by h block starting at _vec as used. Example: _vec (5,7), w 2, h 2 adds
            // (5,7), (5,8), (6,7) and (6,8), skipping any already present.
            int tw = w;
            int th = h;

            for (int i = 0; i < tw; i++)
            {
                // Vector2 is a struct, so each Add stores a copy and reusing v2 across the loop is
                // fine.
                Vector2 v2;
                v2 = new Vector2();
                v2.x = _vec.x + i;
                for (int j = 0; j < th; j++)
                {
                    v2.y = _vec.y + j;
                    // Contains keeps the list free of duplicates when footprints touch or a
                    // building is marked twice.
                    if (!this.mUsedGrids.Contains(v2))
                    {
                        this.mUsedGrids.Add(v2);
                    }
                }
            }
        }
        /// <summary>
        /// Puts the board into edit mode: removes all sign badges, home effects, trees, NPCs and
        /// collection visuals, switches every building to Listenner input, and starts showing the
        /// grid cells and lines in batches.
        /// </summary>
        public void StartEdit()
        {
            if (this.mNewMailSign != null)
            {
                this.mNewMailSign = UtilG.Destory<RgSprite>(this.mNewMailSign);
            }
            if (this.mNewTaskSign != null)
            {
                this.mNewTaskSign = UtilG.Destory<RgSprite>(this.mNewTaskSign);
            }
            if (this.mNewGameSign != null)
            {
                this.mNewGameSign = UtilG.Destory<RgSprite>(this.mNewGameSign);
            }
            if (this.mNewShopSign != null)
            {
                this.mNewShopSign = UtilG.Destory<RgSprite>(this.mNewShopSign);
            }
            if (this.mNewBaiTanSign != null)
            {
                this.mNewBaiTanSign = UtilG.Destory<RgSprite>(this.mNewBaiTanSign);
            }
            if (this.mNewAdvenSign != null)
            {
                this.mNewAdvenSign = UtilG.Destory<RgSprite>(this.mNewAdvenSign);
            }
            // Effects are removed before the dictionary is cleared below, so none are left
            // orphaned.
            foreach (Effect tEff in UMain.mr.uHomeInfo.mMyHomeEffectItem.Values)
            {
                tEff.RemoveEffect(0.1f);
            }
            // Trees are removed so they do not cover the grid during editing.
            this.ClearSomeElse();
            foreach (Build var in this.mDicHadBuild.Values)
            {
                var.mBuildInputType = BuildInputType.Listenner;
            }
            UMain.mr.uHomeInfo.mMyHomeEffectItem.Clear();
            // Stops the NPC spawning task before ActorManager clears all actors, so no new NPC
            // appears during the edit.
            UMain.mr.newBoard.DisposeNpcTask();
            ActorManager.inst.ClearActors();
            this.DestroyBuildGold();
            // Activation is spread over frames by RefreshEditGrid; DisposeEditTask can stop it.
            this.mEditGridTask = TaskManager.inst.RunSimpleTask(this.RefreshEditGrid(), 0u);
        }

        /// <summary>
        /// Activates every object in mGridBg, yielding one frame at each multiple of mGridswidth *
        /// 5.
        /// </summary>
        private IEnumerator RefreshEditGrid()
        {
            int index = 0;
            foreach (GameObject go in this.mGridBg)
            {
                go.SetActive(true);
                // Example: with 20 cells per side it yields at index 0, 100, 200 and so on, so
                // about 100 objects turn on per frame after the first frame.
                if (index % (this.mGridswidth * 5) == 0)
                {
                    yield return null;
                }
                index ++;
            }
            yield break;
        }

        /// <summary>
        /// Stops a running RefreshEditGrid task and drops the handle; nothing happens when none is
        /// running.
        /// </summary>
        public void DisposeEditTask()
        {
            if (this.mEditGridTask != null)
            {
                TaskManager.inst.StopTask(this.mEditGridTask, null);
                this.mEditGridTask = null;
            }
        }

        /// <summary>
        /// Syncs the bobbing badges above some buildings with server flags in Dt.inst.dCbb. For
        /// each flag, if it is 1 and the building with the matching config id exists, a badge is
        /// created once; otherwise any existing badge is destroyed. Nothing changes while placing
        /// buildings.
        /// </summary>
        public void CheckSignsNew()
        {
            // Badges are left alone during placement, since StartEdit has already removed them.
            if (Cf.IS_SET_BUILD || Cf.IS_SET_NEWBUILD)
            {
                return;
            }
            if (Dt.inst.dCbb.tp1 == 1)
            {
                Build mMail = null;
                // Linear search for the first building with this config id; none found means no
                // badge.
                foreach (KeyValuePair<int, Build> b in this.mDicHadBuild)
                {
                    if (b.Value.mData.id == 100003)
                    {
                        mMail = b.Value;
                        break;
                    }
                }
                // Creating only when the field is null keeps repeated calls from stacking badges.
                if (mMail != null && this.mNewMailSign == null)
                {
                    //添加消息
                    this.mNewMailSign = RgCreator.CreateSprite(mMail.mBuild.tf, "internalNGUI/Atlas/Base/Base", "bg_item", 0, UtilG.ConvertToFloat(mMail.mBuild.Height) + 40, mMail.mBuild.Depth + 1, Pivot.Center);
                    RgSprite mailimg = RgCreator.CreateSprite(this.mNewMailSign.tf, "internalNGUI/Atlas/Base/Base", "new_mail", 0, 5f, this.mNewMailSign.Depth + 1, Pivot.Center);
                    // Bobs 23 units up and down every 0.7 seconds.
                    this.mNewMailSign.SetTweenPos(0, 23f, 0.7f, UITweener.Style.PingPong, UITweener.Method.EaseOut);
                    this.mNewMailSign.GetEventLis(true, false, true).onClick = delegate(GameObject go)
                    {
                        // Reads the second field of the comma-separated guide string; below 11 a
                        // dialog is shown instead of sending the request.
                        if (int.Parse(Dt.inst.mguide.Split(',')[1]) < 11)
                        {
                            UWinTool.ConfirmWinNew(UMain.mr, "提示", "邮差出远门购买货品了, 建设魔法商店能够让邮差不再经常出远门。", null, true, "确定");
                        }
                        else
                        {
                            RgNetwork.SendHttp(UMain.mr, "mail");
                        }
                    };
                }
            }
            else
            {
                // Flag off: the badge goes away and the field is set back to null so a later call
                // can recreate it.
                if (this.mNewMailSign != null)
                {
                    this.mNewMailSign = UtilG.Destory<RgSprite>(this.mNewMailSign);
                }
            }
            // Any one of these four flags shows this badge.
            if (Dt.inst.dCbb.tp3 == 1 || Dt.inst.dCbb.tp15 == 1 || Dt.inst.dCbb.tp16 == 1 || Dt.inst.dCbb.tp17 == 1)
            {
                Build mMinami = null;
                foreach (KeyValuePair<int, Build> b in this.mDicHadBuild)
                {
                    if (b.Value.mData.id == 200006)
                    {
                        mMinami = b.Value;
                        break;
                    }
                }
                if (mMinami != null && this.mNewTaskSign == null)
                {
                    //添加消息
                    this.mNewTaskSign = RgCreator.CreateSprite(mMinami.mBuild.tf, "internalNGUI/Atlas/Base/Base", "bg_item", 0, UtilG.ConvertToFloat(mMinami.mBuild.Height) + 40, mMinami.mBuild.Depth + 1, Pivot.Center);
                    RgSprite TaskImg = RgCreator.CreateSprite(this.mNewTaskSign.tf, "internalNGUI/Atlas/Text/Text", "menu_10012", 0, 10, this.mNewTaskSign.Depth + 1, Pivot.Center);
                    this.mNewTaskSign.SetTweenPos(0, 23f, 0.7f, UITweener.Style.PingPong, UITweener.Method.EaseOut);
                    this.mNewTaskSign.GetEventLis(true, false, true).onClick = delegate(GameObject go)
                    {
                        // The click runs that building's own function group.
                        mMinami.Runfunction(mMinami.mData.functiongroup);
                    };
                }
            }
            else
            {
                if (this.mNewTaskSign != null)
                {
                    this.mNewTaskSign = UtilG.Destory<RgSprite>(this.mNewTaskSign);
                }
            }

            //-------------------
            if (Dt.inst.dCbb.tp7 == 1)
            {
                // Same badge pattern for the building with config id 300013; its icon is scaled to
                // 0.6.
                Build mST = null;
                foreach (KeyValuePair<int, Build> b in this.mDicHadBuild)
                {
                    if (b.Value.mData.id == 300013)
                    {
                        mST = b.Value;
                        break;
                    }
                }
                if (mST != null && this.mNewGameSign == null)
                {
                    //添加消息
                    this.mNewGameSign = RgCreator.CreateSprite(mST.mBuild.tf, "internalNGUI/Atlas/Base/Base", "bg_item", 0, UtilG.ConvertToFloat(mST.mBuild.Height) + 40, mST.mBuild.Depth + 1, Pivot.Center);
                    RgSprite GameImg = RgCreator.CreateSprite(this.mNewGameSign.tf, "internalNGUI/Atlas/Base/Base", "play", 0, 5f, this.mNewGameSign.Depth + 1, Pivot.Center);
                    GameImg.SetScale(0.6f);
                    this.mNewGameSign.SetTweenPos(0, 23f, 0.7f, UITweener.Style.PingPong, UITweener.Method.EaseOut);
                    this.mNewGameSign.GetEventLis(true, false, true).onClick = delegate(GameObject go)
                    {
                        RgNetwork.SendHttp(this.mRt, "dial");
                    };
                }
            }
            else
            {
                if (this.mNewGameSign != null)
                {
                    this.mNewGameSign = UtilG.Destory<RgSprite>(this.mNewGameSign);
                }
            }
            //--------------------
            if (Dt.inst.dCbb.tp9 == 1)
            {
                // Same pattern for config id 300009.
                Build mIZ = null;
                foreach (KeyValuePair<int, Build> b in this.mDicHadBuild)
                {
                    if (b.Value.mData.id == 300009)
                    {
                        mIZ = b.Value;
                        break;
                    }
                }
                if (mIZ != null && this.mNewShopSign == null)
                {
                    //添加消息
                    this.mNewShopSign = RgCreator.CreateSprite(mIZ.mBuild.tf, "internalNGUI/Atlas/Base/Base", "bg_item", 0, UtilG.ConvertToFloat(mIZ.mBuild.Height) + 40, mIZ.mBuild.Depth + 1, Pivot.Center);
                    RgSprite ShopImg = RgCreator.CreateSprite(this.mNewShopSign.tf, "internalNGUI/Atlas/Base/Base", "shop", 0, 10, this.mNewShopSign.Depth + 1, Pivot.Center);
                    ShopImg.SetScale(0.6f);
                    this.mNewShopSign.SetTweenPos(0, 23f, 0.7f, UITweener.Style.PingPong, UITweener.Method.EaseOut);
                    this.mNewShopSign.GetEventLis(true, false, true).onClick = delegate(GameObject go)
                    {
                        RgNetwork.SendHttp(this.mRt, "ishop");
                    };
                }
            }
            else
            {
                if (this.mNewShopSign != null)
                {
                    this.mNewShopSign = UtilG.Destory<RgSprite>(this.mNewShopSign);
                }
            }
            //-------------------
            if (Dt.inst.dCbb.tp10 == 1)
            {
                // Same pattern for config id 300012.
                Build mCG = null;
                foreach (KeyValuePair<int, Build> b in this.mDicHadBuild)
                {
                    if (b.Value.mData.id == 300012)
                    {
                        mCG = b.Value;
                        break;
                    }
                }
                if (mCG != null && this.mNewBaiTanSign == null)
                {
                    //添加消息
                    this.mNewBaiTanSign = RgCreator.CreateSprite(mCG.mBuild.tf, "internalNGUI/Atlas/Base/Base", "bg_item", 0, UtilG.ConvertToFloat(mCG.mBuild.Height) + 40, mCG.mBuild.Depth + 1, Pivot.Center);
                    RgSprite ShopImg = RgCreator.CreateSprite(this.mNewBaiTanSign.tf, "internalNGUI/Atlas/Base/Base", "dollor", 0, 10, this.mNewBaiTanSign.Depth + 1, Pivot.Center);
                    ShopImg.SetScale(0.6f);
                    this.mNewBaiTanSign.SetTweenPos(0, 23f, 0.7f, UITweener.Style.PingPong, UITweener.Method.EaseOut);
                    this.mNewBaiTanSign.GetEventLis(true, false, true).onClick = delegate(GameObject go)
                    {
                        RgNetwork.SendHttp(this.mRt, "utekiya");
                    };
                }
            }
            else
            {
                if (this.mNewBaiTanSign != null)
                {
                    this.mNewBaiTanSign = UtilG.Destory<RgSprite>(this.mNewBaiTanSign);
                }
            }
            //-------------------
            if (Dt.inst.dCbb.tp11 == 1)
            {
                // Same pattern for config id 300014, with an icon from the item atlas.
                Build mCK = null;
                foreach (KeyValuePair<int, Build> b in this.mDicHadBuild)
                {
                    if (b.Value.mData.id == 300014)
                    {
                        mCK = b.Value;
                        break;
                    }
                }
                if (mCK != null && this.mNewAdvenSign == null)
                {
                    //添加消息
                    this.mNewAdvenSign = RgCreator.CreateSprite(mCK.mBuild.tf, "internalNGUI/Atlas/Base/Base", "bg_item", 0, UtilG.ConvertToFloat(mCK.mBuild.Height) + 40, mCK.mBuild.Depth + 1, Pivot.Center);
                    RgSprite ShopImg = RgCreator.CreateSprite(this.mNewAdvenSign.tf, "externalNGUI/Atlas/Item/Item", "1040", 0, 0, this.mNewAdvenSign.Depth + 1, Pivot.Center);
                    ShopImg.SetScale(0.6f);
                    this.mNewAdvenSign.SetTweenPos(0, 23f, 0.7f, UITweener.Style.PingPong, UITweener.Method.EaseOut);
                    this.mNewAdvenSign.GetEventLis(true, false, true).onClick = delegate(GameObject go)
                    {
                        RgNetwork.SendHttp(this.mRt, "advfield");
                    };
                }
            }
            else
            {
                if (this.mNewAdvenSign != null)
                {
                    this.mNewAdvenSign = UtilG.Destory<RgSprite>(this.mNewAdvenSign);
                }
            }
        }

        /// <summary>
        /// Leaves edit mode on screen: hides every grid cell and line, closes the moving building's
        /// editor, puts the trees back and shows the menu again.
        /// </summary>
        public void CloseEdit()
        {
            foreach (var var in this.mGridBg)
            {
                var.SetActive(false);
            }
            if (this.mCurMoveBuild != null)
            {
                this.mCurMoveBuild.CloseEdit(false);
            }
            this.AddSomeElse();
            UMain.mr.menu.BackShow(true);
        }

        /// <summary>
        /// Data side of leaving edit mode: stops the grid reveal task, rebuilds paths (which
        /// restarts NPC spawning through InitNpcData), clears the placement flags and refreshes
        /// badges.
        /// </summary>
        public void CloseEditRefresh()
        {
            this.DisposeEditTask();
            TaskManager.inst.RunSimpleTask(this.DamnInitAStar(), 0u);
            Cf.IS_SET_BUILD = false;
            Cf.IS_FROM_DEPOT = false;
            this.CheckSignsNew();
        }

        /// <summary>
        /// Sets whether the next touch release may move the building with ClickGrid; the tool
        /// buttons pass false, and InputUpdate sets it back to true after each release.
        /// </summary>
        public void CloseRay(bool canRay = false)
        {
            this.m_canRay = canRay;
        }

        /// <summary>
        /// Removes collection visuals from every placed building.
        /// </summary>
        public void DestroyBuildGold()
        {
            foreach (KeyValuePair<int, Build> kvp in this.mDicHadBuild)
            {
                kvp.Value.RemoveCollet();
            }
        }

        /// <summary>
        /// Snaps the moving building to the tapped cell, clamped so its footprint stays inside the
        /// board, tweens it there, rebuilds its footprint and tints it by whether it overlaps or
        /// leaves the board. Drags use a 0.4 second tween, taps 0.8.
        /// </summary>
        public void ClickGrid(GameObject _go, bool isDrag = false)
        {
            // Nothing to move outside editing, or once the building's container has been
            // destroyed.
            if (this.mCurMoveBuild == null || this.mCurMoveBuild.mCont == null)
            {
                return;
            }
            Vector2 boardVec = (Vector2)_go.transform.parent.localPosition;
            Vector2 cvec;
            cvec = new Vector2();
            int w = this.mCurMoveBuild.mWidth;
            int h = this.mCurMoveBuild.mHeight;
            // An object not in the map leaves cvec at (0,0).
            if (this.mDicGrids.ContainsKey(_go))
            {
                // Clamp example: board 20, building width 3, tapped x 19: 19 + 3 > 21, so x
                // becomes 21 - 3 = 18 and the building covers 18 to 20. The same is done for y
                // with the height.
                if (this.mDicGrids[_go].x + w > this.mGridswidth + 1)
                {
                    cvec.x = this.mGridswidth + 1 - w;
                }
                else
                {
                    cvec.x = this.mDicGrids[_go].x;
                }
                if (this.mDicGrids[_go].y + h > this.mGridswidth + 1)
                {
                    cvec.y = this.mGridswidth + 1 - h;
                }
                else
                {
                    cvec.y = this.mDicGrids[_go].y;
                }
            }
            this.mCurMoveBuild.mIndexX = cvec.x;
            this.mCurMoveBuild.mIndexY = cvec.y;
            // The tween target is the clamped origin cell's local position.
            Vector2 boardPos = (Vector2)this.mDicGridsOffset[cvec].transform.localPosition;
            float dt = 0.8f;
            if (isDrag)
            {
                dt = 0.4f;
            }
            this.mCurMoveBuild.mCont.SetTweenTowardPos(boardPos.x, boardPos.y, dt, UITweener.Style.Once, UITweener.Method.EaseOut);
            // The footprint must be rebuilt before IsHitBuild, which reads mUseGrids.
            this.GetNewBuildGrids(1, cvec, this.mCurMoveBuild);
            // Cf.BUILD_ISCANSET records the result for the confirm step; overlap tints the
            // building with a warning colour and the grid red.
            bool isHit = this.IsHitBuild();
            if (isHit)
            {
                Cf.BUILD_ISCANSET = false;
                this.mCurMoveBuild.SetBuildColor(NGUIMath.HexToColor(0xff744fff));
                this.mCurMoveBuild.SetGridsColor(Color.red);
            }
            else
            {
                Cf.BUILD_ISCANSET = true;
                this.mCurMoveBuild.SetBuildColor(Color.white);
                this.mCurMoveBuild.SetGridsColor(Color.white);
            }
        }

        /// <summary>
        /// Marks the footprint of every building in mDicHadBuild as used; an empty dictionary
        /// leaves mUsedGrids unchanged.
        /// </summary>
        public void CheckHadBuildGrid()
        {
            if (this.mDicHadBuild != null && this.mDicHadBuild.Count > 0)
            {
                int id = 0;
                foreach (KeyValuePair<int, Build> b in this.mDicHadBuild)
                {
                    Build build = b.Value;
                    this.GetBuildVec(new Vector2(build.mIndexX, build.mIndexY), build.mWidth, build.mHeight);
                    id++;
                }
            }
        }

        /// <summary>
        /// Creates mGridswidth squared hidden cell objects with trigger colliders, grid lines for
        /// every row and column plus the two far edges, the fences, and the ground pieces. It
        /// yields every 30 cells.
        /// </summary>
        public System.Collections.IEnumerator AddGrids()
        {
            // Replaces any earlier grid container; both grid maps are cleared too, so the cell
            // keys start fresh.
            this.mGridsCont = UtilG.Destory<RgContainer>(this.mGridsCont);
            this.mGridsCont = RgCreator.CreateContainer((RgContainer)this.mBoardCont, "mGridsCont", -30, -30, 1, 0f);
            this.mGridsCont.Depth = 400;
            this.mDicGrids.Clear();
            this.mDicGridsOffset.Clear();
            // Moves this window to x -10000, the same x LoadNewBoard gives the scene camera.
            this.tf.localPosition = new Vector3(-10000f, this.tf.localPosition.y, this.tf.localPosition.z);
            // One cell per index i, with column c = i % W and row r = i / W.
            int gridNum = this.mGridswidth * this.mGridswidth;
            float firstY = 240;
            float firstX = 0;
            {
                int i = 0;
                while (i < gridNum)
                {
                    //一个格子
                    GameObject grid = new GameObject("Grid");
                    int w = GRID_HEIGHT;
                    int h = 25;
                    grid.transform.parent = this.mGridsCont.tf;
                    grid.transform.localScale = Vector3.one;
                    // The formula reduces to x = 50 * (c - r) and y = 215 - 25 * (c + r). Example
                    // on a 20 board: i = 21 gives c = 1, r = 1, so x = 0, y = 165, cell (2,2).
                    grid.transform.localPosition = new Vector3(firstX + i % this.mGridswidth * w - i / this.mGridswidth * w, firstY - i * h + i / this.mGridswidth * h * (this.mGridswidth - 1) - h, 0);
                    grid.SetActive(false);
                    grid.tag = "MapUI";
                    grid.layer = LayerMask.NameToLayer("Layer_UI");
                    // A trigger sphere of radius 33 on Layer_UI, tagged MapUI, is what the
                    // InputUpdate raycasts hit.
                    SphereCollider col = grid.AddComponent<SphereCollider>();
                    col.radius = 33;
                    col.isTrigger = true;
                    col.center = new Vector3(0f, -25f, 0);
                    // Cell keys are 1-based, so (1,1) is the top cell and (W,W) the bottom one.
                    Vector2 gridVec = new Vector2(i % this.mGridswidth + 1, i / this.mGridswidth + 1);
                    this.mGridBg.Add(grid);
                    this.mDicGrids.Add(grid, gridVec);
                    this.mDicGridsOffset.Add(gridVec, grid);
                    // Yields on indices 0, 30, 60 and so on, so about 30 cells are built per
                    // frame.
                    if (i % 30 == 0)
                    {
                        yield return null;
                    }
                    i ++;
                }
            }
            // sqrt(3125) = sqrt(50 squared + 25 squared), about 55.9, is the length of one cell
            // step; times W gives a full edge. Example: 20 cells give about 1118.
            float length = Mathf.Sqrt(3125) * this.mGridswidth;
            {
                int i = 1;
                // For each index, one line runs from (i,1) to (i,W) and another from (1,i) to
                // (W,i), rotated in opposite directions.
                while (i < this.mGridswidth + 1)
                {

                    Vector2 v2Start = new Vector2(i, 1);
                    Vector2 v2End = new Vector2(i, this.mGridswidth);
                    this.CreateGridLine(v2Start, v2End, length, -1, Vector3.zero);
                    v2Start = new Vector2(1, i);
                    v2End = new Vector2(this.mGridswidth, i);
                    this.CreateGridLine(v2Start, v2End, length, 1, Vector3.zero);
                    i ++;
                }
            }
            // Two extra lines shifted half a cell step by (50,-25) and (-50,-25) from the last
            // column and row close the far sides of the diamond.
            Vector2 speV2Start = new Vector2(this.mGridswidth, 1);
            Vector2 speV2End = new Vector2(this.mGridswidth, this.mGridswidth);
            Vector3 offset = new Vector3(50, -25, 0);
            this.CreateGridLine(speV2Start, speV2End, length, -1, offset);
            speV2Start = new Vector2(1, this.mGridswidth);
            speV2End = new Vector2(this.mGridswidth, this.mGridswidth);
            offset = new Vector3(-50, -25, 0);
            this.CreateGridLine(speV2Start, speV2End, length, 1, offset);
            // Fences come after the lines because their positions read cell (W,W) from the map.
            this.CreateEnclosure();

            // The ground is aligned to cell (1,1)'s x and cell (1,20)'s y in world space, then
            // lowered 25 local units.
            float bgX = this.mDicGridsOffset[new Vector2(1, 1)].transform.position.x;
            float bgY = this.mDicGridsOffset[new Vector2(1, 20)].transform.position.y;
            this.ground = RgCreator.CreateTexture(this.mBoardCont, "externalNGUI/Textures/dz3", "dz3", 0, 0, 0, Pivot.Center, false);
            this.ground.SetWH(2000, 1000);
            this.ground.tf.position = new Vector3(bgX, bgY, this.ground.tf.position.z);
            this.ground.tf.localPosition = new Vector3(this.ground.tf.localPosition.x, this.ground.tf.localPosition.y - 25f, this.ground.tf.localPosition.z);
            this.ground_d = RgCreator.CreateTexture(this.ground.tf, "externalNGUI/Textures/dz3", "dz3", 0, 0, this.ground.Depth + 2, Pivot.Center, false);
            this.ground_d.SetWH(2000, 1000);
            // The extra ground pieces move out with board size. Example: a 24 board puts the lower
            // piece 200 units down and the side pieces 200 units left and right and 100 down.
            this.ground_d.SetPos(new Vector3(0, -50 * (this.mGridswidth - 20)), false);
            this.ground_l = RgCreator.CreateTexture(this.ground.tf, "externalNGUI/Textures/dz3", "dz3", 0, 0, this.ground.Depth + 1, Pivot.Center, false);
            this.ground_l.SetWH(2000, 1000);
            this.ground_l.SetPos(new Vector3(-50 * (this.mGridswidth - 20), -25 * (this.mGridswidth - 20)), false);
            this.ground_r = RgCreator.CreateTexture(this.ground.tf, "externalNGUI/Textures/dz3", "dz3", 0, 0, this.ground.Depth + 1, Pivot.Center, false);
            this.ground_r.SetWH(2000, 1000);
            this.ground_r.SetPos(new Vector3(50 * (this.mGridswidth - 20), -25 * (this.mGridswidth - 20)), false);
            
        }

        /// <summary>
        /// Draws one hidden line texture, pivoted at its top, from the start cell toward the end
        /// cell, rotated and stretched to the given length.
        /// </summary>
        private void CreateGridLine(Vector2 start, Vector2 end, float length, int leftOrRight, Vector3 offset)
        {
            Vector2 v2Start = start;
            Vector2 v2End = end;
            RgTexture tLine = RgCreator.CreateTexture(this.mBoardCont, "externalNGUI/Textures/line", "line", 0, 0, 2, Pivot.Top, false);
            Vector3 trans1 = this.mDicGridsOffset[v2Start].transform.position;
            Vector3 trans2 = this.mDicGridsOffset[v2End].transform.position;
            // Placed in world space at the start cell, then shifted by the offset in local units.
            tLine.tf.position = this.mDicGridsOffset[v2Start].transform.position;

            tLine.tf.localPosition += offset;
            // Vector3.Angle returns an unsigned angle, so leftOrRight supplies the sign of the Z
            // rotation.
            Vector3 diff = (trans1 - trans2).normalized;
            float angle = Vector3.Angle(Vector3.up, new Vector3(diff.x, diff.y, 0));
            tLine.SetRot(Quaternion.Euler(new Vector3(0, 0, angle * leftOrRight)));
            tLine.Height = length;
            // Hidden until edit mode. Being in mGridBg lets RefreshEditGrid and CloseEdit toggle
            // it, and being in mGridLine lets expansion code resize it.
            tLine.active = false;
            this.mGridBg.Add(tLine.go);
            this.mGridLine.Add(tLine);
        }

        /// <summary>
        /// Every fence sprite from the last CreateEnclosure call; each call destroys and clears
        /// them before rebuilding.
        /// </summary>
        private List<RgSprite> mEnclosureList = new List<RgSprite>();
        private RgTexture mBottomRight;
        private RgTexture mBottomLeft;
        /// <summary>
        /// Rebuilds all fence art for the current size: top fences on both sides, a post at the
        /// bottom corner, bottom fences on both sides, two large bottom wall textures that move out
        /// as the board grows, and expand buttons on them when the player is at home.
        /// </summary>
        private void CreateEnclosure()
        {
            // Each destroy result is written back into the list before Clear.
            for(int i = 0; i < mEnclosureList.Count; i++)
            {
                mEnclosureList[i] = UtilG.Destory<RgSprite>(mEnclosureList[i]);
            }
            mEnclosureList.Clear();
            //格子上层围墙绘制
            this.TopEnclosure(-1);
            // TopEnclosure is called with -1 and 1 to mirror the same row onto both upper sides.
            this.TopEnclosure(1);

            //格子下层围墙绘制
            int gridWidth = this.mGridswidth + 2;
            // Bottom corner post: 100 local units below cell (W,W), with depth W + 3.
            int w = GRID_HEIGHT;
            int h = 25;
            float topY = this.mDicGridsOffset[new Vector2(this.mGridswidth, this.mGridswidth)].transform.localPosition.y - h*2*2;
            float leftX = 0;
            RgSprite tFence = RgCreator.CreateSprite(this.mGridsCont.tf, "internalNGUI/Atlas/Base2/Base2", "zhuzi", 0, 0, gridWidth + 1, Pivot.Top);
            tFence.SetScale(new Vector3(1, 1, 1));
            tFence.SetPos(new Vector3(leftX, topY, 0), false);
            this.mEnclosureList.Add(tFence);

            this.BottomEnclosure(1);
            this.BottomEnclosure(-1);
            
            // The wall textures are destroyed and rebuilt on every call so they pick up the new
            // size.
            if (mBottomRight != null)
            {
                mBottomRight = UtilG.Destory<RgTexture>(mBottomRight);
                mBottomRight = null;
            }
            if (mBottomLeft != null)
            {
                mBottomLeft = UtilG.Destory<RgTexture>(mBottomLeft);
                mBottomLeft = null;
            }

            // Shifts per extra cell beyond 20. Example: a 24 board moves the left wall 153 left
            // and 135 down, and the right wall 136 right and 132 down, from a base y of -785.
            Vector3 pos = this.mDicGridsOffset[new Vector2(this.mGridswidth, this.mGridswidth)].transform.localPosition;
            float wOffsetXL = (this.mGridswidth - 20) * 38.25f;
            float wOffsetYL = (this.mGridswidth - 20) * 33.75f;
            float wOffsetXR = (this.mGridswidth - 20) * 34;
            float wOffsetYR = (this.mGridswidth - 20) * 33;
            this.mBottomRight = RgCreator.CreateTexture(this.mGridsCont.tf, "externalNGUI/Textures/RightBottom", "RightBottom", pos.x + wOffsetXR, -785f - wOffsetYR, 1000, Pivot.Left, false);
            this.mBottomLeft = RgCreator.CreateTexture(this.mGridsCont.tf, "externalNGUI/Textures/LeftBottom", "LeftBottom", pos.x - wOffsetXL, -785f - wOffsetYL, 1000, Pivot.Right, false);
            // 扩建
            RgSprite gridLeftExpendSprite = RgCreator.CreateSprite(this.mBottomLeft.tf, "internalNGUI/Atlas/Base2/Base2", "expend", -575, 70, this.mBottomLeft.Depth + 1, Pivot.Center);
            RgSprite gridRightExpendSprite = RgCreator.CreateSprite(this.mBottomRight.tf, "internalNGUI/Atlas/Base2/Base2", "expend", 525, 15, this.mBottomRight.Depth + 1, Pivot.Center);
            // Only the player's own board gets expand handlers.
            if (Cf.MINE_OR_FRIEND)
            {
                gridLeftExpendSprite.GetEventLis(true, false, true).onClick = delegate(GameObject go)
                {
                    if (!Cf.IS_SET_BUILD)
                    {
                        // Below 40 cells the expand window opens; at 40 a prompt is shown instead;
                        // during placement the tap does nothing.
                        if (this.mGridswidth < 40)
                        {
                            UMain.mr.UpdateWinExpand();
                        }
                        else
                        {
                            UWinTool.ShowTextPrompt(UMain.mr, "当前已扩充到最大", 10, 0f);
                        }
                    }
                };
                gridRightExpendSprite.GetEventLis(true, false, true).onClick = delegate(GameObject go)
                {
                    if (!Cf.IS_SET_BUILD)
                    {
                        if (this.mGridswidth < 40)
                        {
                            UMain.mr.UpdateWinExpand();
                        }
                        else
                        {
                            UWinTool.ShowTextPrompt(UMain.mr, "当前已扩充到最大", 10, 0f);
                        }
                    }
                };
            }
        }

        /// <summary>
        /// Lays fence pieces along one upper edge, starting at local (0,295) and stepping 100
        /// across and 50 down per piece; leftOrRight mirrors the sprite and the direction.
        /// </summary>
        private void TopEnclosure(int leftOrRight = -1)
        {
            // Uses W + 3 half-length pieces so the row covers the edge plus overhang. Example: a
            // 20 board gives 23, so 11 double pieces.
            int w = this.mGridswidth + 3;
            int wNum = w / 2;
            float topY = 295;
            float leftX = 0f;
            for (int i = 0; i < wNum; i++)
            {
                RgSprite tFence = RgCreator.CreateSprite(this.mGridsCont.tf, "internalNGUI/Atlas/Base2/Base2", "zhuzi2", 0, 0, 1, Pivot.TopRight);
                tFence.SetScale(new Vector3(leftOrRight, 1, 1));
                float offsetX = 50;
                float offsetY = 25;
                // Piece i sits at x = -i * 100 * leftOrRight, y = 295 - i * 50.
                tFence.SetPos(new Vector3(leftX - i * offsetX * 2 * leftOrRight, topY - i * offsetY * 2, 0), false);
                this.mEnclosureList.Add(tFence);
            }
            // An odd count gets one single-width piece at index count / 2. Example: 23 puts it at
            // index 11.
            if (w % 2 == 1)
            {
                //单数
                RgSprite tFence = RgCreator.CreateSprite(this.mGridsCont.tf, "internalNGUI/Atlas/Base2/Base2", "zhuzi2_dan", 0, 0, 1, Pivot.TopRight);
                tFence.SetScale(new Vector3(leftOrRight, 1, 1));
                float offsetX = 50;
                float offsetY = 25;
                int len = w / 2;
                tFence.SetPos(new Vector3(leftX - len * offsetX * 2 * leftOrRight, topY - len * offsetY * 2, 0), false);
                this.mEnclosureList.Add(tFence);
            }
        }

        /// <summary>
        /// Lays bottom fences from 100 units below cell (W,W) outward along one side: groups of
        /// planters broken by posts every five cells, then the rest as planters, with one last post
        /// if an odd cell is left over.
        /// </summary>
        private void BottomEnclosure(int leftOrRight = 1)
        {
            int gridWidth = this.mGridswidth + 2;
            int wNum = gridWidth / 2;
            // Example on a 20 board: 22 span cells give 4 groups of 5, so 8 planters and 4 posts,
            // then 2 leftover cells, which make 1 more planter.
            int tableNum = gridWidth / 5;
            int tNum = tableNum * 2;
            int h = 25;
            float topY = this.mDicGridsOffset[new Vector2(this.mGridswidth, this.mGridswidth)].transform.localPosition.y - h * 2 * 2;
            float leftX = 0f;
            float offsetX = 50;
            float offsetY = 25;
            for (int i = 0; i < tNum; i++)
            {
                float xl = offsetX;
                float yl = offsetY;
                // Depth falls with distance so nearer pieces draw over farther ones; planter i
                // gets W + 2 - (2i + i/2).
                RgSprite tFence = RgCreator.CreateSprite(this.mGridsCont.tf, "internalNGUI/Atlas/Base2/Base2", "huatan", 0, 0, gridWidth - (i * 2 + i / 2), Pivot.TopLeft);
                tFence.SetScale(new Vector3(leftOrRight, 1, 1));
                // Each planter steps 100 across and 50 up, plus 50 and 25 after every pair to
                // leave room for a post. Example: i = 2 lands at x 250, where the first post
                // stands.
                tFence.SetPos(new Vector3(leftX + i * offsetX * 2 * leftOrRight + xl * (i / 2) * leftOrRight, topY + i * offsetY * 2 + yl * (i / 2), 0), false);
                this.mEnclosureList.Add(tFence);
            }
            // Posts stand every 250 across and 125 up, one per group of five cells.
            for (int i = 1; i < tableNum + 1; i++)
            {
                RgSprite tFence = RgCreator.CreateSprite(this.mGridsCont.tf, "internalNGUI/Atlas/Base2/Base2", "zhuzi", 0, 0, gridWidth - i * 5 + 1, Pivot.Top);
                tFence.SetScale(new Vector3(leftOrRight, 1, 1));
                tFence.SetPos(new Vector3(leftX + i * offsetX * 5 * leftOrRight, topY + i * offsetY * 5, 0), false);
                this.mEnclosureList.Add(tFence);
            }
            // rima counts the cells left after the full groups; they are filled with one planter
            // per two cells, continuing the planter index.
            int rima = gridWidth - tableNum * 5;
            int rimaNum = rima / 2;
            for (int i = 0; i < rimaNum; i++)
            {
                float xl = offsetX;
                float yl = offsetY;
                int tNumCopy = tNum;
                RgSprite tFence = RgCreator.CreateSprite(this.mGridsCont.tf, "internalNGUI/Atlas/Base2/Base2", "huatan", 0, 0, gridWidth - ((tNumCopy + i) * 2 + (tNumCopy + i) / 2), Pivot.TopLeft);
                tFence.SetScale(new Vector3(leftOrRight, 1, 1));
                tFence.SetPos(new Vector3(leftX + (tNumCopy + i) * offsetX * 2 * leftOrRight + xl * ((tNumCopy + i) / 2) * leftOrRight, topY + (tNumCopy + i) * offsetY * 2 + yl * ((tNumCopy + i) / 2), 0), false);
                this.mEnclosureList.Add(tFence);
            }
            // An odd leftover gets one more post. Example on a 21 board: 23 cells, 4 groups, 3
            // left, so one planter and a post pulled back by (2 - 1) * 2 cell steps from the next
            // group's post spot.
            if (rima % 2 == 1)
            {
                //单数 补一个柱子
                int tNumCopy = tableNum + 1;
                RgSprite tFence = RgCreator.CreateSprite(this.mGridsCont.tf, "internalNGUI/Atlas/Base2/Base2", "zhuzi", 0, 0, gridWidth - (tNumCopy * 5 - (2 - rimaNum) * 2) + 1, Pivot.Top);
                tFence.SetScale(new Vector3(leftOrRight, 1, 1));
                tFence.SetPos(new Vector3(leftX + tNumCopy * offsetX * 5 * leftOrRight - (2 - rimaNum) * 2 * offsetX * leftOrRight, topY + tNumCopy * offsetY * 5 - (2 - rimaNum) * 2 * offsetY, 0), false);
                this.mEnclosureList.Add(tFence);
            }
        }

        /// <summary>
        /// Grows the board after an expansion: tweens the ground pieces out over 0.3 seconds, and
        /// when the lower one finishes, adds only the missing cells, the new far-edge lines,
        /// rebuilt fences and moved borders, then removes the wait screen and replaces the trees.
        /// </summary>
        public void ChangeGrids()
        {
            // The wait screen stays up until the tween callback removes it.
            UMain.mr.UpdateWaitForExpend();
            this.ClearSomeElse();
            this.mGridswidth = Dt.inst.dCub.xy;
            // Only this tween's onFinished is used, and it fires once because the delegate is
            // added as one-shot.
            TweenPosition tp = this.ground_d.SetTweenTowardPos(0, -50 * (this.mGridswidth - 20), 0.3f, UITweener.Style.Once, UITweener.Method.Linear);
            this.ground_l.SetTweenTowardPos(-50 * (this.mGridswidth - 20), -25 * (this.mGridswidth - 20), 0.3f, UITweener.Style.Once, UITweener.Method.Linear);
            this.ground_r.SetTweenTowardPos(50 * (this.mGridswidth - 20), -25 * (this.mGridswidth - 20), 0.3f, UITweener.Style.Once, UITweener.Method.Linear);
            EventDelegate.Add(tp.onFinished, delegate()
            {
                //一共建造的格子数量
                int gridNum = this.mGridswidth * this.mGridswidth;
                float firstY = 240;
                float firstX = 0;

                for (int i = 0; i < gridNum; i++)
                {
                    //一个格子
                    Vector2 gridVec = new Vector2(i % this.mGridswidth + 1, i / this.mGridswidth + 1);
                    // Existing cells keep their objects, because a cell's position depends only on
                    // its column and row (x = 50(c - r), y = 215 - 25(c + r)) and not on W.
                    if (!this.mDicGridsOffset.ContainsKey(gridVec))
                    {
                        GameObject grid = new GameObject("Grid");
                        int w = GRID_HEIGHT;
                        int h = 25;
                        grid.transform.parent = this.mGridsCont.tf;
                        grid.transform.localScale = Vector3.one;
                        grid.transform.localPosition = new Vector3(firstX + i % this.mGridswidth * w - i / this.mGridswidth * w, firstY - i * h + i / this.mGridswidth * h * (this.mGridswidth - 1) - h, 0);
                        grid.SetActive(false);
                        grid.tag = "MapUI";
                        grid.layer = LayerMask.NameToLayer("Layer_UI");
                        SphereCollider col = grid.AddComponent<SphereCollider>();
                        col.radius = 26;
                        col.isTrigger = true;
                        col.center = new Vector3(0f, -25f, 0);
                        this.mGridBg.Add(grid);
                        this.mDicGrids.Add(grid, gridVec);
                        this.mDicGridsOffset.Add(gridVec, grid);
                    }
                }

                // Every existing line is stretched to the new full edge length below.
                float length = Mathf.Sqrt(3125) * this.mGridswidth;

                Vector2 v2Start = new Vector2(this.mGridswidth, 1);
                Vector2 v2End = new Vector2(this.mGridswidth, this.mGridswidth);
                Vector3 offset = new Vector3(50, -25, 0);
                this.CreateGridLine(v2Start, v2End, length, -1, offset);
                v2Start = new Vector2(1, this.mGridswidth);
                v2End = new Vector2(this.mGridswidth, this.mGridswidth);
                offset = new Vector3(-50, -25, 0);
                this.CreateGridLine(v2Start, v2End, length, 1, offset);
                foreach (RgTexture line in this.mGridLine)
                {
                    line.Height = length;
                }
                // Fence counts and wall offsets depend on W, so they are rebuilt rather than
                // moved.
                this.CreateEnclosure();
                float bgX = this.mDicGridsOffset[new Vector2(1, 1)].transform.position.x;
                float bgY = this.mDicGridsOffset[new Vector2(1, this.mGridswidth)].transform.position.y;
                // The zoom limit is updated, but the current zoom is not changed here.
                this.mCamSizeLimit = 1.6f+(this.mGridswidth - 20) * 0.08f;
                Transform littlePos = this.mDicGridsOffset[new Vector2(1, this.mGridswidth)].transform;

                // Borders follow the new corner cells so CameraLimit allows panning over the
                // larger board.
                this.borderLeft.transform.parent = mBoardCont.tf;
                this.borderLeft.transform.position = new Vector3(littlePos.position.x
                    - 0.6f, littlePos.position.y, littlePos.position.z);

                littlePos = this.mDicGridsOffset[new Vector2(this.mGridswidth, 1)].transform;
                this.borderRight.transform.parent = mBoardCont.tf;
                this.borderRight.transform.position = new Vector3(littlePos.position.x
                    + 0.6f, littlePos.position.y, littlePos.position.z);

                littlePos = this.mDicGridsOffset[new Vector2(this.mGridswidth, this.mGridswidth)].transform;
                this.borderDown.transform.parent = mBoardCont.tf;
                this.borderDown.transform.position = new Vector3(littlePos.position.x
                    , littlePos.position.y - 0.2f, littlePos.position.z);
                // Trees go back only after the wait screen is removed.
                mRt.RemoveWaitForExpend();
                this.AddSomeElse();
            }, true);
        }

        /// <summary>
        /// Coroutine form of the expansion: adds the missing cells one per frame, each with a
        /// one-cell marker sprite collected in mExpendGrid, then adds the far-edge lines, resizes
        /// lines, fences and ground, applies the new zoom limit to the camera, moves the borders
        /// and removes the wait screen.
        /// </summary>
        public System.Collections.IEnumerator CreateChangeGrids()
        {
            this.mGridswidth = Dt.inst.dCub.xy;
            int gridNum = this.mGridswidth * this.mGridswidth;
            float firstY = 240;
            float firstX = 0;

            for (int i = 0; i < gridNum; i++)
            {
                //一个格子
                Vector2 gridVec = new Vector2(i % this.mGridswidth + 1, i / this.mGridswidth + 1);
                // Cells already in the map are skipped, so only the new L-shaped band is created.
                if (!this.mDicGridsOffset.ContainsKey(gridVec))
                {
                    GameObject grid = new GameObject("Grid");
                    int w = GRID_HEIGHT;
                    int h = 25;
                    grid.transform.parent = this.mGridsCont.tf;
                    grid.transform.localScale = Vector3.one;
                    grid.transform.localPosition = new Vector3(firstX + i % this.mGridswidth * w - i / this.mGridswidth * w,
                        firstY - i * h + i / this.mGridswidth * h * (this.mGridswidth - 1) - h, 0);
                    grid.SetActive(false);
                    grid.tag = "MapUI";
                    grid.layer = LayerMask.NameToLayer("Layer_UI");
                    SphereCollider col = grid.AddComponent<SphereCollider>();
                    col.radius = 26;
                    col.isTrigger = true;
                    col.center = new Vector3(0f, -25f, 0);
                    this.mGridBg.Add(grid);
                    this.mDicGrids.Add(grid, gridVec);
                    this.mDicGridsOffset.Add(gridVec, grid);
                    // The marker sprite is 100 by 50, one cell, at the same position as the cell.
                    RgSprite expendGrid = RgCreator.CreateSprite(this.mGridsCont.tf, "internalNGUI/Atlas/Base/Base", "dzb_02", 0, 0, 1, Pivot.Top);
                    expendGrid.tf.localPosition = new Vector3(firstX + i % this.mGridswidth * w - i / this.mGridswidth * w,
                        firstY - i * h + i / this.mGridswidth * h * (this.mGridswidth - 1) - h, 0);
                    expendGrid.SetWH(100f, 50f);
                    this.mExpendGrid.Add(expendGrid);
                    // One frame per new cell; growing from 20 to 24 adds 176 cells, so about 176
                    // frames.
                    yield return null;
                }
            }
            float length = Mathf.Sqrt(3125) * this.mGridswidth;
            Vector2 speV2Start = new Vector2(this.mGridswidth, 1);
            Vector2 speV2End = new Vector2(this.mGridswidth, this.mGridswidth);
            Vector3 offset = new Vector3(50, -25, 0);
            this.CreateGridLine(speV2Start, speV2End, length, -1, offset);
            speV2Start = new Vector2(1, this.mGridswidth);
            speV2End = new Vector2(this.mGridswidth, this.mGridswidth);
            offset = new Vector3(-50, -25, 0);
            this.CreateGridLine(speV2Start, speV2End, length, 1, offset);
            // Lines from the old size are stretched to the new edge length.
            foreach (RgTexture line in this.mGridLine)
            {
                line.Height = length;
            }
            this.CreateEnclosure();
            float bgX = this.mDicGridsOffset[new Vector2(1, 1)].transform.position.x;
            float bgY = this.mDicGridsOffset[new Vector2(1, this.mGridswidth)].transform.position.y;
            if (this.ground != null)
            {
                // The ground is sized to 100 by 50 units per cell. Example: 24 cells give 2400 by
                // 1200.
                this.ground.SetWH(100 * this.mGridswidth, 50 * this.mGridswidth);
                this.ground.tf.position = new Vector3(bgX, bgY, this.ground.tf.position.z);
                this.ground.tf.localPosition = new Vector3(this.ground.tf.localPosition.x, this.ground.tf.localPosition.y - 25, this.ground.tf.localPosition.z);
            }
            this.mCamSizeLimit = 1.6f + (this.mGridswidth - 20) * 0.08f;
            // Unlike ChangeGrids, this also sets the camera to the new limit, which zooms fully
            // out.
            Cam.instance.cameraScene.orthographicSize = this.mCamSizeLimit;
            Transform tf = this.mDicGridsOffset[new Vector2(1, this.mGridswidth)].transform;

            this.borderLeft.transform.parent = mBoardCont.tf;
            this.borderLeft.transform.position = new Vector3(tf.position.x
                - 0.6f, tf.position.y, tf.position.z);

            tf = this.mDicGridsOffset[new Vector2(this.mGridswidth, 1)].transform;
            this.borderRight.transform.parent = mBoardCont.tf;
            this.borderRight.transform.position = new Vector3(tf.position.x
                + 0.6f, tf.position.y, tf.position.z);

            tf = this.mDicGridsOffset[new Vector2(this.mGridswidth, this.mGridswidth)].transform;
            this.borderDown.transform.parent = mBoardCont.tf;
            this.borderDown.transform.position = new Vector3(tf.position.x
                , tf.position.y - 0.2f, tf.position.z);
            this.mRt.RemoveWaitForExpend();
        }

        /// <summary>
        /// Shows an air ship sprite that flies from (320,700) to (-258,433) over 5 seconds, then
        /// bobs 6 units every 0.8 seconds.
        /// </summary>
        public void AddAirShipping()
        {
            this.mAirShip = RgCreator.CreateSprite(this.mHadBuildCont, "internalNGUI/Atlas/Base3/Base3", "airship_10", 320, 700, this.mHadBuildCont.Depth + 1, Pivot.Center);
            this.mAirShip.SetScale(0.7f);
            this.mAirShip.Depth = 490;
            TweenPosition tp = this.mAirShip.SetTweenTowardPos(-258, 433, 5, UITweener.Style.Once, UITweener.Method.EaseOut);
            EventDelegate.Add(tp.onFinished, delegate()
            {
                this.mAirShip.SetTweenPos(0, 6, 0.8f, UITweener.Style.PingPong, UITweener.Method.EaseOut);
            }, true);
            // A click at home sends "shipping"; on a friend visit it sends "fshipping" with the
            // friend id if the friend has a ship, otherwise it removes the sprite.
            this.mAirShip.GetEventLis(true, true, true).onClick = delegate(GameObject _go)
            {
                if (UMain.mr.uHomeInfo != null)
                {
                    if (UMain.mr.uSetHadBuildMenu != null)
                    {
                        UMain.mr.RemoveSetHadBuildMenu();
                    }
                    if (!UMain.mr.uHomeInfo.IsAskFriend)
                    {
                        RgNetwork.SendHttp(this.mRt, "shipping");
                    }
                    else
                    {
                        if (Dt.inst.dFhome.ship == 1)
                        {
                            RgNetwork.SendHttp(this.mRt, "fshipping", "&fid=" + Dt.inst.dFhome.fid);
                        }
                        else
                        {
                            this.mAirShip = UtilG.Destory<RgSprite>(this.mAirShip);
                        }
                    }
                }
            };
        }
        #region 创建已有建筑
        private TalkGroup lessonTalk;
        /// <summary>
        /// Creates the building container with two clickable scene objects the first time, then
        /// builds one Build per server record, recording the main and plaza bids, each footprint
        /// and the path origin, and finishes with path setup and depth sorting.
        /// </summary>
        public System.Collections.IEnumerator AddHadBuild2D()
        {
            // The container and its two scene objects are created only when the container is
            // missing, so a later call only adds buildings.
            if (this.mHadBuildCont == null)
            {
                this.mHadBuildCont = UtilG.Destory<RgContainer>(this.mHadBuildCont);
                this.mHadBuildCont = RgCreator.CreateContainer((RgContainer)this.mBoardCont, "mHadBuildCont", -30, -30, 1, 0f);
                this.mHadBuildCont.Depth = 490;
                UIPanel tUIPanel = this.mHadBuildCont.SetPanel();
                // Takes the next free panel depth so this panel draws above the ones created
                // before it.
                tUIPanel.depth = UIPanel.nextUnusedDepth;
                RgTexture tCast = RgCreator.CreateTexture(this.mHadBuildCont, "externalNGUI/Textures/Build/cast", "cast", -695f, 336f, this.mHadBuildCont.Depth + 1, Pivot.Center, false);
                tCast.Depth = 490;
                tCast.SetScale(1.1F);
                // The click only shows a prompt, and only on the player's own home outside
                // placement with no cast window open.
                tCast.GetEventLis(false, true, true).onClick = delegate(GameObject _go)
                {
                    if (!Cf.IS_SET_BUILD && UMain.mr.uWinCast == null)
                    {
                        if (UMain.mr.uHomeInfo != null && !UMain.mr.uHomeInfo.IsAskFriend)
                        {
                            if (UMain.mr.uSetHadBuildMenu != null)
                            {
                                UMain.mr.RemoveSetHadBuildMenu();
                            }
                            UWinTool.ShowTextPrompt(UMain.mr, "敬请期待", 10, 0f);
                        }
                    }
                };
                // Attack entrance: a texture with a bouncing arrow above it and a looping door
                // effect.
                this.tAttack = RgCreator.CreateTexture(this.mHadBuildCont, "externalNGUI/Textures/Build/attack", "attack", 792f, 324f, this.mHadBuildCont.Depth + 5, Pivot.Center, false);
                //攻击街口
                RgSprite tAttackArrow = RgCreator.CreateSprite(this.tAttack.tf, "internalNGUI/Atlas/Base/Base", "battle_tip", 0, 200f, this.tAttack.Depth + 1, Pivot.Center);
                tAttackArrow.SetScale(1.5f);
                tAttackArrow.SetTweenPos(0, 50f, 0.5f, UITweener.Style.PingPong, UITweener.Method.EaseOut);
                this.tAttack.Depth = 490;
                this.tAttack.GetEventLis(false, false, true).onClick = delegate(GameObject _go)
                {
                    // The attack needs the second guide field to be at least 13; otherwise a
                    // prompt is shown.
                    if (UtilG.ConvertToInt32(Dt.inst.mguide.Split(',')[1]) < 13)
                    {
                        UWinTool.ShowTextPrompt(UMain.mr, "请先建造魔法商店", 10, 0f);
                        return;
                    }
                    this.OpenDoor();
                };
                this.mAtkEff = new Effect(new Vector3(0f, 0f, 0f), EffectType.SceneEffect, "Effect_Door", 0, true, 15, 0f, false);
                this.mAtkEff.Go.transform.parent = this.tAttack.tf;
                this.mAtkEff.Go.transform.localPosition = new Vector3(-40f, 0f, 0f);
                //结束
            }
            // Each record gives bid, config id and a position string "x,y". Example: "6,9" gives
            // the origin cell (6,9).
            for (int i = 0; i < Dt.inst.dCsb.ts.Count; i++)
            {
                int bid = Dt.inst.dCsb.ts[i].bid;
                string[] tVecArr = Dt.inst.dCsb.ts[i].z.Split(',');
                Vector2 tVec = new Vector2(int.Parse(tVecArr[0]), int.Parse(tVecArr[1]));
                Build build = null;
                RgContainer tCont = RgCreator.CreateContainer(this.mHadBuildCont, "tCont", 0, 0, 1, 0);
                // The last argument 1 is the level passed for loaded buildings.
                build = new Build(tCont, Dt.inst.dCsb.ts[i].i, tVec.x, tVec.y, Dt.inst.dCsb.ts[i], 1);
                // Config ids 100001 and 100002 supply mainBid and plazeBid.
                if (build.mData.id == 100001)
                {
                    this.mainBid = bid;
                }
                if (build.mData.id == 100002)
                {
                    this.plazeBid = bid;
                }
                build.mBid = bid;
                build.mBuildType = BuildType.Old;
                build.mBuildInputType = BuildInputType.Listenner;
                // The building's own footprint is filled here; the board-wide mUsedGrids waits for
                // CheckHadBuildGrid in AddStatic.
                this.GetNewBuildGrids(1, tVec, build);
                // Dictionary.Add throws if the same bid appears twice in the server list.
                this.mDicHadBuild.Add(bid, build);
                if (build != null && build.mId == 100001)
                {
                    // Path origin is the main building's origin plus its road offset from
                    // refresh1; DamnInitAStar and CreateNpc use it.
                    Vector2 tVec1 = AStarMgr.inst.GetBuildRoad(build.mData.refresh1);
                    AStarMgr.inst.mMainBuildOrigin = new Vector2(build.mIndexX + tVec1.x, build.mIndexY + tVec1.y);
                }
                // Yields on records 0, 10, 20 and so on, about ten buildings per frame.
                if (i % 10 == 0)
                {
                    yield return null;
                }
            }
            // Paths must exist before sorting; DamnInitAStar also starts NPC spawning.
            yield return new _WaitTask(this.DamnInitAStar());
            this.BuildSort();
        }

        /// <summary>
        /// Sends the "field" request only when no maze is running, nothing is being placed, no
        /// battle window is open and this is the player's own home; the menu and the building menu
        /// are closed first.
        /// </summary>
        public void OpenDoor()
        {
            if (!MazeMgr.inst.mIsMazeStart)
            {
                if (!Cf.IS_SET_BUILD)
                {
                    if (UMain.mr.uWinBattle == null)
                    {
                        if (!UMain.mr.uHomeInfo.IsAskFriend)
                        {
                            UMain.mr.menu.CloseMenu(null);
                            if (UMain.mr.uSetHadBuildMenu != null)
                            {
                                UMain.mr.RemoveSetHadBuildMenu();
                            }
                            RgNetwork.SendHttp(this.mRt, "field");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the path cache: first every building's road, so all roads exist before any path
        /// search, then a path to the main origin for each building except build types 1 and 5,
        /// yielding every second search, then starts NPC data.
        /// </summary>
        public System.Collections.IEnumerator DamnInitAStar()
        {
            AStarMgr.inst.ClearCache();
            foreach (KeyValuePair<int, Build> kvp in this.mDicHadBuild)
            {
                Build curBuild = kvp.Value;
                AStarMgr.inst.InitRoad(curBuild);
            }
            int index = 0;
            foreach (KeyValuePair<int, Build> kvp in this.mDicHadBuild)
            {
                Build curBuild = kvp.Value;
                // Build types 1 and 5 get no path search; among them only config id 100001 gets
                // CantReachBuild(true).
                if (curBuild.mData.buildtype == 1 || curBuild.mData.buildtype == 5)
                {
                    if (curBuild.mId == 100001)
                    {
                        curBuild.CantReachBuild(true);
                    }
                }
                else
                {
                    AStarMgr.inst.CalRoadPath(curBuild, AStarMgr.inst.mMainBuildOrigin, false);
                    // Yields before searches 0, 2, 4 and so on, so about two searches run per
                    // frame.
                    if (index % 2 == 0)
                    {
                        yield return null;
                    }
                    index++;
                }
            }
            // NPC spawning starts only after paths exist, since CreateNpc asks AStarMgr for
            // routes.
            this.InitNpcData();
        }

        /// <summary>
        /// Takes a base depth from the container of the building with the lowest origin (x first,
        /// then y), then gives road buildings and config id 100002 base - 1 so they sit under
        /// everything, and all others a depth from their footprint.
        /// </summary>
        private void BuildSort()
        {
            if (this.mDicHadBuild == null || this.mDicHadBuild.Count <= 0)
            {
                return;
            }
            List<Build> list = new List<Build>();
            foreach (KeyValuePair<int, Build> b in this.mDicHadBuild)
            {
                list.Add(b.Value);
            }
            // Ordering is by mIndexX, then mIndexY for equal x; only the first element is used.
            list.Sort(delegate(Build b1, Build b2)
            {
                int result = b1.mIndexX.CompareTo(b2.mIndexX);
                if (result == 0)
                {
                    result = b1.mIndexY.CompareTo(b2.mIndexY);
                }
                return result;
            });
            // An empty dictionary returns early above, so list[0] exists here.
            this.mBuildBaseDepth = list[0].mCont.Depth;
            foreach (Build b in this.mDicHadBuild.Values)
            {
                if (b.mData.road == 1 || b.mData.id == 100002)
                {
                    b.SetBuildDepth(this.mBuildBaseDepth - 1);
                }
                else
                {
                    this.SetBuildDepth(b, this.mBuildBaseDepth);
                }
            }
        }

        /// <summary>
        /// 设置没有草坪的建筑深度
        /// </summary>
        /// <param name="b"></param>
        /// <param name="baseDepth"></param>
        public void SetBuildDepth(Build b, int baseDepth)
        {
            // Depth comes from the sum of the footprint's corner coordinates, so buildings lower
            // on screen (larger column plus row) draw over those behind them.
            float x1 = (float)b.mIndexX;
            float y1 = (float)b.mIndexY;
            float x2 = (float)b.mIndexX + (float)b.mWidth - 1f;
            float y2 = (float)b.mIndexY + (float)b.mHeight - 1f;
            // Example: origin (3,4), width 2, height 3 gives far corner (4,6), num (3+4+4+6)/2 =
            // 8.5, depth base + 9.
            float num = (x1 + y1 + x2 + y2) / 2f;
            int depth = baseDepth + Mathf.CeilToInt(num);
            b.SetBuildDepth(depth);
        }
        #endregion
        /// <summary>
        /// 摆放新建筑
        /// </summary>
        /// <param name="_data"></param>
        /// <param name="bid">建造的建筑都传0，服务器返回时赋值</param>
        public void AddNewBuild(bool isDepot, Vector2 tVec, CONFIG_BUILD _data = null, int bid = 0, int level = 1)
        {
            // Starts placing a new or depot building at tVec: enters edit mode, creates the Build
            // with no server data at depth 10000 with a bouncing arrow, makes it mCurMoveBuild,
            // checks overlap and shows the tool panel.
            if (_data == null)
            {
                return;
            }
            Vector2 GRID = tVec;
            // The flag is set before StartEdit, so CheckSignsNew and RefreshEnemyNpc skip while
            // this placement runs.
            Cf.IS_SET_BUILD = true;
            this.StartEdit();
            RgContainer tCont = RgCreator.CreateContainer(this.mHadBuildCont, "tCont", 0, 0, 1, 0);
            Build curBuild = new Build(tCont, _data.id, tVec.x, tVec.y, null, level);
            curBuild.mBid = bid;
            curBuild.mIsDepot = isDepot;
            curBuild.mBuildType = BuildType.New;
            // Depth 10000 keeps the building being placed above every placed building.
            curBuild.SetBuildDepth(10000);
            curBuild.tAttackArrow = RgCreator.CreateSprite(curBuild.mBuild.tf, "internalNGUI/Atlas/Base/Base", "battle_arrow", 0, UtilG.ConvertToFloat(curBuild.mBuild.Height) + 40, curBuild.mBuild.Depth + 1, Pivot.Center);
            // Scaled by the inverse of the building sprite's scale so the arrow keeps its normal
            // size.
            curBuild.tAttackArrow.SetScale(1f / curBuild.mBuild.tf.localScale.x);
            curBuild.tAttackArrow.SetTweenPos(0, 50f, 0.5f, UITweener.Style.PingPong, UITweener.Method.EaseOut);
            mCurMoveBuild = curBuild;
            // Placing a decoration (build type 5) fades the other buildings to half alpha.
            this.SetDecoration();
            this.mCurMoveBuild.mGrids.active = true;
            // Footprint first, then the overlap check that sets the tint and BUILD_ISCANSET.
            this.GetNewBuildGrids(1, tVec, this.mCurMoveBuild);
            var isHit = this.IsHitBuild();
            if (isHit)
            {
                Cf.BUILD_ISCANSET = false;
                this.mCurMoveBuild.SetBuildColor(NGUIMath.HexToColor(0xff744fff));
                this.mCurMoveBuild.SetGridsColor(Color.red);
            }
            else
            {
                Cf.BUILD_ISCANSET = true;
                this.mCurMoveBuild.SetBuildColor(Color.white);
                this.mCurMoveBuild.SetGridsColor(Color.white);
            }
            // Move mode lets InputUpdate start a building drag when a touch lands on its
            // footprint.
            this.mCurMoveBuild.mBuildInputType = BuildInputType.Move;
            // The tool panel is rebuilt if it was never made or its object has been destroyed.
            if (this.mSetToolsCont == null || this.mSetToolsCont.go == null)
            {
                this.BuildSetTool(); 
            }
            this.mSetToolsCont.active = true;
            if (UMain.mr.uWinMiniDepot != null)
            {
                UMain.mr.uWinMiniDepot.Appear();
            }
        }
        /// <summary>
        /// 获取九宫格在建筑上的位置（新建状态）
        /// </summary>
        /// <param name="_id"></param>
        /// <param name="_vec"></param>
        public void GetNewBuildGrids(int _id, Vector2 _vec, Build curBuild)
        {
            // Replaces curBuild's footprint with the mWidth by mHeight block starting at _vec,
            // listed column by column. Example: origin (2,3), width 2, height 2 gives (2,3),
            // (2,4), (3,3), (3,4). The _id argument is not read.
            curBuild.mUseGrids.Clear();
            int w = curBuild.mWidth;
            int h = curBuild.mHeight;

            for (int i = 0; i < w; i++)
            {
                Vector2 v2;
                v2 = new Vector2();
                v2.x = _vec.x + i;
                for (int j = 0; j < h; j++)
                {
                    v2.y = _vec.y + j;
                    curBuild.mUseGrids.Add(v2);
                }
            }
        }

        /// <summary>
        /// True when any footprint cell of mCurMoveBuild is in mUsedGrids or beyond mGridswidth on
        /// either axis; stops at the first such cell.
        /// </summary>
        public bool IsHitBuild()
        {
            bool isHitGrid = false;
            foreach (Vector2 v in mCurMoveBuild.mUseGrids)
            {
                if (this.mUsedGrids.Contains(v))
                {
                    isHitGrid = true;
                }
                if (v.x > this.mGridswidth || v.y > this.mGridswidth)
                {
                    isHitGrid = true;
                }
                if (isHitGrid)
                {
                    break;
                }
            }
            return isHitGrid;
        }

        /// <summary>
        /// Scatters up to ten tree textures on random empty cells, all from one randomly picked
        /// tree row, with their depth set from the cell so they sort among buildings; each scales
        /// in over 0.3 seconds.
        /// </summary>
        public void AddSomeElse()
        {
            // Board size comes from the player's own data at home and from the friend's data on a
            // visit.
            if (!UMain.mr.uHomeInfo.IsAskFriend)
            {
                for (int i = 1; i < Dt.inst.dCub.xy + 1; i++)
                {
                    for (int j = 1; j < Dt.inst.dCub.xy + 1; j++)
                    {
                        this.mCurEmptyGrids.Add(new Vector2(i, j));    //将当前未占用的格子添加进集合
                    }
                }
            }
            else
            {
                for (int i = 1; i < Dt.inst.dFhome.fxy + 1; i++)
                {
                    for (int j = 1; j < Dt.inst.dFhome.fxy + 1; j++)
                    {
                        this.mCurEmptyGrids.Add(new Vector2(i, j));    //将当前未占用的格子添加进集合
                    }
                }
            }
            // Occupied cells are removed after the full square is listed, so the remaining list is
            // the empty cells.
            foreach (Vector2 v2 in this.mUsedGrids)
            {
                this.mCurEmptyGrids.Remove(v2);
            }
            Dictionary<int, Vector2> tRd = new Dictionary<int, Vector2>();
            // Ten or fewer empty cells are all used; more than ten get ten distinct random
            // indices.
            if (this.mCurEmptyGrids.Count <= 10)
            {
                for (int i = 0; i < mCurEmptyGrids.Count; i++)
                    tRd.Add(i, this.mCurEmptyGrids[i]);
            }
            else
            {
                // i only advances on a new index, so the loop ends once ten distinct cells are
                // picked.
                for (int i = 0; i < 10;)
                {
                    int j = UnityEngine.Random.Range(0, this.mCurEmptyGrids.Count);
                    if (!tRd.ContainsKey(j))
                    {
                        tRd.Add(j, this.mCurEmptyGrids[j]);
                        i ++;
                    }
                }
            }

            int g1 = 1;
            // Random.Range with ints excludes the upper bound, so the tree row id is 1 to 6.
            var tId = UnityEngine.Random.Range(1, 7);
            CONFIG_TREES sData = this.GetTreesDataByID(tId);
            foreach (KeyValuePair<int, Vector2> kvp in tRd)
            {
                Vector3 pos = this.mDicGridsOffset[kvp.Value].transform.localPosition;
                // The row's tree field is a comma list of texture names; each placement picks one.
                string[] tVecArr = sData.tree.Split(',');
                var tRd1 = UnityEngine.Random.Range(0, tVecArr.Length);
                RgTexture tSmallThing2 = RgCreator.CreateTexture(this.mHadBuildCont, "externalNGUI/Textures/Build/" +  tVecArr[tRd1], tVecArr[tRd1], pos.x, pos.y - 50, 0, Pivot.Bottom, false);
                tSmallThing2.SetScale(0f);
                tSmallThing2.SetTweenTowardScale(1, 0.3f, UITweener.Style.Once, UITweener.Method.EaseOut);
                // Example: base depth 50 at cell (4,7) gives depth 61, matching SetBuildDepth's
                // larger-is-nearer order.
                tSmallThing2.Depth = (int)(this.mBuildBaseDepth + kvp.Value.x + kvp.Value.y);
                this.mSmallThings.Add(tSmallThing2);
                g1++;
            }
        }

        /// <summary>
        /// Tree textures from AddSomeElse; ClearSomeElse destroys them.
        /// </summary>
        public List<RgTexture> mSmallThings = new List<RgTexture>();
        /// <summary>
        /// Destroys the trees and empties both the tree list and the empty-cell list so the next
        /// AddSomeElse starts fresh.
        /// </summary>
        public void ClearSomeElse()
        {
            for (int i = 0; i < this.mSmallThings.Count; i++)
            {
                this.mSmallThings[i] = UtilG.Destory<RgTexture>(this.mSmallThings[i]);
            }
            this.mSmallThings.Clear();
            this.mCurEmptyGrids.Clear();
        }

        /// <summary>
        /// Linear search of the trees table by id; returns null when no row matches.
        /// </summary>
        public CONFIG_TREES GetTreesDataByID(int id)
        {
            foreach (obdelin.CONFIG_TREES uD in TableMgr.inst.TreesArray.items)
            {
                if (uD.id == id)
                {
                    return uD;
                }
            }
            return null;
        }
        #region 背景编辑相关
        /// <summary>
        /// Fades every non-decoration building to half alpha while a decoration (build type 5) is
        /// being moved.
        /// </summary>
        public void SetDecoration()
        {
            if (mCurMoveBuild != null && this.mCurMoveBuild.mData.buildtype == 5)
            {
                foreach (KeyValuePair<int, Build> tKvp in mDicHadBuild)
                {
                    if (tKvp.Value.mData.buildtype != 5)
                    {
                        tKvp.Value.mBuild.SetAlpha(0.5f);
                    }
                }
            }
        }

        /// <summary>
        /// Restores full alpha on all buildings, but only once no building is being moved.
        /// </summary>
        public void RecoverBuildAlpha()
        {
            if (mCurMoveBuild == null)
            {
                foreach (KeyValuePair<int, Build> tKvp in mDicHadBuild)
                {
                    tKvp.Value.mBuild.SetAlpha(1f);
                }
            }
        }
        #endregion
        #region 建筑处理
        /// <summary>
        /// The last two origins at which decorations were placed in a row; CalAddNewBuildPos uses
        /// them to guess the next spot.
        /// </summary>
        private Vector2 preDecBuildPos = Vector2.zero;
        private Vector2 curDecBuildPos = Vector2.zero;

        /// <summary>
        /// Handles a successful placement: removes the moving building's visuals and tool panel,
        /// adds the server-confirmed building, and then either ends editing or, for decorations,
        /// starts the next copy at a guessed nearby cell.
        /// </summary>
        public void SetBuildSuccess()
        {
            if (UMain.mr.uWinMiniDepot != null)
            {
                UMain.mr.uWinMiniDepot.mIsPutBuild = false;
            }
            if (mCurMoveBuild != null && mCurMoveBuild.mGrids != null)
            {
                mCurMoveBuild.mGrids.active = false;
            }
            if (this.mCurMoveBuild != null)
            {
                // The edit copy is destroyed; UpdateChangeBuild creates the building that stays on
                // the board.
                this.mCurMoveBuild.mCont = UtilG.Destory<RgContainer>(this.mCurMoveBuild.mCont);
                this.mSetToolsCont = UtilG.Destory<RgContainer>(mSetToolsCont);
                this.mCurMoveBuild.ClearTask();
                this.UpdateChangeBuild();
                // Each decoration placed from the depot uses up one of the remaining count.
                if (this.mCurMoveBuild.mIsDepot && Dt.inst.dDepot != null &&
                    this.mCurMoveBuild.mData.buildtype == 5)
                {
                    Dt.inst.dDepot.RemainBuildNum--;
                }
                // Only new placements reach this branch; moved existing buildings skip it.
                if (this.mCurMoveBuild.mBuildType == BuildType.New)//摆放装饰物的情况
                {
                    // Editing ends for non-decorations or when the depot has none left; with the
                    // mini depot open, the depot is shown again instead.
                    if (this.mCurMoveBuild.mData.buildtype != 5 || (this.mCurMoveBuild.mIsDepot && Dt.inst.dDepot != null && Dt.inst.dDepot.RemainBuildNum <= 0))
                    {
                        if (UMain.mr.uWinMiniDepot == null)
                        {
                            this.CloseEditRefresh();
                            this.CloseEdit();
                        }
                        else
                        {
                            UMain.mr.uWinMiniDepot.Appear();
                        }
                    }
                    else
                    {
                        // The chain of decoration placements continues: the previous spot is kept
                        // and the current one recorded before guessing the next.
                        Vector2 tf = new Vector2(this.mCurMoveBuild.mIndexX, this.mCurMoveBuild.mIndexY);
                        this.preDecBuildPos = this.curDecBuildPos;
                        this.curDecBuildPos = tf;
                        Vector2 newBuildPos = this.CalAddNewBuildPos();
                        //如果从迷你仓库拖出装饰物
                        if (UMain.mr.uWinMiniDepot != null && !UMain.mr.uWinMiniDepot.mIsPutBuild)
                        {
                            UMain.mr.uWinMiniDepot.mIsPutBuild = true;
                            UMain.mr.uWinMiniDepot.RemoveBuildItem(this.mCurMoveBuild);
                        }
                        // This call sets mCurMoveBuild to the new copy, which the check below
                        // keeps.
                        this.AddNewBuild(this.mCurMoveBuild.mIsDepot, newBuildPos, this.mCurMoveBuild.mData, this.mCurMoveBuild.mBid, this.mCurMoveBuild.mLevel);
                    }
                }
            }
            Vector2 vec = new Vector2(this.mCurMoveBuild.mIndexX, this.mCurMoveBuild.mIndexY);
            Vector3 pos = new Vector3(this.mDicGridsOffset[vec].transform.position.x, this.mDicGridsOffset[vec].transform.position.y - 0.1f, this.mDicGridsOffset[vec].transform.position.z);
            // mCurMoveBuild is kept only while a decoration placement chain continues.
            if (mCurMoveBuild.mData.buildtype != 5 || mCurMoveBuild.mBuildType == BuildType.Old
                || (this.mCurMoveBuild.mIsDepot && Dt.inst.dDepot != null && Dt.inst.dDepot.RemainBuildNum <= 0))
            {
                mCurMoveBuild = null;
            }
            mRt.mNewBuildSetSuccess = false;
        }
        /// <summary>
        /// 更新建造发送消息后的返回
        /// </summary>
        public void UpdateChangeBuild()
        {
            // Builds the server-confirmed building from Dt.inst.dBuildReceive when its bid matches
            // the moving building or the move was a new placement, stores it by bid (replacing any
            // old entry), marks its footprint used, then re-sorts depths in all cases.
            if (Dt.inst.dBuildReceive != null)
            {
                if (Dt.inst.dBuildReceive.bid == this.mCurMoveBuild.mBid ||
                    (this.mCurMoveBuild.mBuildType == BuildType.New))
                {
                    int bid = Dt.inst.dBuildReceive.bid;
                    string[] tVecArr = Dt.inst.dBuildReceive.z.Split(',');
                    // The confirmed position comes from the server's "x,y" string, not from the
                    // edit copy.
                    Vector2 tVec = new Vector2(int.Parse(tVecArr[0]), int.Parse(tVecArr[1]));
                    RgContainer tCont = RgCreator.CreateContainer(this.mHadBuildCont, "tCont", 0, 0, 1, 0);
                    Build curBuild = new Build(tCont, Dt.inst.dBuildReceive.i, tVec.x, tVec.y, Dt.inst.dBuildReceive, Dt.inst.dBuildReceive.l);
                    curBuild.mBid = bid;
                    curBuild.mBuildType = BuildType.Old;
                    curBuild.mBuildInputType = BuildInputType.Listenner;
                    this.GetNewBuildGrids(1, tVec, curBuild);
                    // An existing bid is replaced, which covers moving a building that was already
                    // placed.
                    if (this.mDicHadBuild.ContainsKey(bid))
                    {
                        this.mDicHadBuild[bid] = curBuild;
                    }
                    else
                    {
                        this.mDicHadBuild.Add(bid, curBuild);
                    }
                    // Adds the new footprint to mUsedGrids so later placements see it as occupied.
                    this.GetBuildVec(new Vector2(curBuild.mIndexX, curBuild.mIndexY), curBuild.mWidth, curBuild.mHeight);
                }
            }
            this.BuildSort();
        }

        /// <summary>
        /// Guesses the next decoration spot. If there is no previous spot, or the last two are more
        /// than one cell apart, DefaultNewBuildDir chooses; otherwise the same step is repeated.
        /// Example: previous (5,5), current (6,5) gives (7,5).
        /// </summary>
        private Vector2 CalAddNewBuildPos()
        {
            Vector2 newBuildPos = Vector2.zero;
            // A previous spot of (0,0) means the chain has just started, since real cells start at
            // 1.
            if (this.preDecBuildPos == Vector2.zero ||
                (Mathf.Abs(this.curDecBuildPos.x - this.preDecBuildPos.x) +
                Mathf.Abs(this.curDecBuildPos.y - this.preDecBuildPos.y)) > 1)
            {
                newBuildPos = this.DefaultNewBuildDir((int)this.curDecBuildPos.x, (int)this.curDecBuildPos.y);
            }
            else
            {
                int disX = (int)this.curDecBuildPos.x - (int)this.preDecBuildPos.x;
                int disY = (int)this.curDecBuildPos.y - (int)this.preDecBuildPos.y;
                newBuildPos = new Vector2(this.curDecBuildPos.x + disX, this.curDecBuildPos.y + disY);
                // A repeated step that leaves the board falls back to the default direction.
                if (newBuildPos.x > this.mGridswidth || newBuildPos.x < 1 || newBuildPos.y > this.mGridswidth || newBuildPos.y < 1)
                {
                    newBuildPos = this.DefaultNewBuildDir((int)this.curDecBuildPos.x, (int)this.curDecBuildPos.y);
                }
            }
            return newBuildPos;
        }

        /// <summary>
        /// Picks a neighbour of (curX,curY): on the right edge x = W it goes one down in y; on x =
        /// 1 one up in y; elsewhere one across in x. The corners (W,W), (W,1) and (1,W) return the
        /// same cell. Example: (3,4) gives (4,4).
        /// </summary>
        private Vector2 DefaultNewBuildDir(int curX, int curY, bool isDefault = true)
        {
            if ((curX == this.mGridswidth && curY == this.mGridswidth) ||
                (curX == this.mGridswidth && curY == 1) ||
                (curX == 1 && curY == this.mGridswidth))
            {
                return new Vector2(curX, curY);
            }

            int backX = curX;
            int backY = curY;
            // On the x = W edge, y grows until W.
            if (backX == this.mGridswidth)
            {
                if (backY < this.mGridswidth)
                {
                    backY += 1;
                }
            }
            else if (backX == 1)
            {
                if (backY > 1)
                {
                    backY -= 1;
                }
            }
            else
            {
                // With isDefault false an inner cell is returned unchanged.
                if (isDefault)
                {
                    backX += 1;
                }
            }
            Vector2 backV2 = new Vector2(backX, backY);

            return backV2;
        }

        /// <summary>
        /// Cancels the placement visuals: hides the footprint grid, destroys the tool panel and the
        /// building container, and shows the mini depot if it is open.
        /// </summary>
        public void SetBuildClose()
        {
            this.mCurMoveBuild.mGrids.active = false;
            this.mSetToolsCont = UtilG.Destory<RgContainer>(this.mSetToolsCont);
            if (UMain.mr.uWinMiniDepot != null)
            {
                UMain.mr.uWinMiniDepot.Appear();
            }
            this.mCurMoveBuild.mCont = UtilG.Destory<RgContainer>(this.mCurMoveBuild.mCont);
        }
        /// <summary>
        /// After a server removal: drops the building from the dictionary, destroys its container
        /// and the tool panel, shows the mini depot, and clears mCurMoveBuild.
        /// </summary>
        public void RemoveOneBuildSuccess()
        {
            this.mDicHadBuild.Remove(this.mCurMoveBuild.mBid);
            UtilG.Destory<RgContainer>(this.mCurMoveBuild.mCont);
            UtilG.Destory<RgContainer>(this.mSetToolsCont);
            if (UMain.mr.uWinMiniDepot != null)
            {
                UMain.mr.uWinMiniDepot.Appear();
            }
            this.mCurMoveBuild.ClearTask();
            this.mCurMoveBuild = null;
        }

        /// <summary>
        /// For a known bid, refreshes the collection bubble from the new data and plays the collect
        /// effect; unknown bids are ignored.
        /// </summary>
        public void UpdateBuildCollect(DNetCsb.CsbTs data)
        {
            int bid = data.bid;
            if (this.mDicHadBuild.ContainsKey(bid))
            {
                this.ShowBuildBubble(data);
                this.mDicHadBuild[bid].CreateGetEffect();
            }
        }

        /// <summary>
        /// Resets the building's tasks, stores the new network data and its time t, and rebuilds
        /// the collection display; unknown bids are ignored.
        /// </summary>
        public void ShowBuildBubble(DNetCsb.CsbTs data)
        {
            int bid = data.bid;
            if (this.mDicHadBuild.ContainsKey(bid))
            {
                this.mDicHadBuild[bid].ClearTask();
                this.mDicHadBuild[bid].mNetData = data;
                this.mDicHadBuild[bid].mCurTime = data.t;
                this.mDicHadBuild[bid].RemoveCollet();
                this.mDicHadBuild[bid].InitCollectInfo();
            }
        }

        /// <summary>
        /// Same as ShowBuildBubble but for DNetBdata, with the timer set to 0.
        /// </summary>
        public void ShowShowBuildBubble(DNetBdata data)
        {
            int bid = data.bid;
            if (this.mDicHadBuild.ContainsKey(bid))
            {
                this.mDicHadBuild[bid].ClearTask();
                this.mDicHadBuild[bid].mNetBData = data;
                this.mDicHadBuild[bid].mCurTime = 0f;
                this.mDicHadBuild[bid].RemoveCollet();
                this.mDicHadBuild[bid].InitCollectInfo();
            }
        }
        #endregion

        #region Npc
        /// <summary>
        /// Sets the plaza link flag, counts buildings other than build types 1 and 5 up to a cap of
        /// 5 as the NPC target, collects NPC ids for the player level, places event NPCs, and
        /// starts the timed spawner.
        /// </summary>
        public void InitNpcData()
        {
            CheckPlazeConectToMain();
            
            foreach (KeyValuePair<int, Build> kvp in this.mDicHadBuild)
            {
                Build curBuild = kvp.Value;
                // Build types 1 and 5 add nothing to the NPC count.
                if (curBuild.mData.buildtype == 1 || curBuild.mData.buildtype == 5)
                {
                    continue;
                }
                this.mMaxNpcCount += 1;
            }
            // Example: 8 counted buildings give a target of 5; 3 give 3.
            this.mMaxNpcCount = Mathf.Min(this.mMaxNpcCount, 5);
            int lv = Dt.inst.dCub.l;
            foreach (CONFIG_NPC naData in TableMgr.inst.NpcArray.items)
            {
                // Rows with -1 in either level bound are never picked at random.
                if (naData.minlv == -1 || naData.maxlv == -1)
                {
                    continue;
                }
                if (lv >= naData.minlv && lv <= naData.maxlv)
                {
                    this.mRandomNpcIds.Add(naData.id);
                }
            }
            //添加事件NPC
            UMain.mr.newBoard.RefreshEvtNpc(Dt.inst.evtnpc);
            // The task handle is kept so DisposeNpcTask can stop it during editing.
            this.mNpcTask = TaskManager.inst.RunSimpleTask(this.CreateNpcByTime(), 0u);
        }

        /// <summary>
        /// Stops the NPC spawner if it is running and drops the handle.
        /// </summary>
        public void DisposeNpcTask()
        {
            if (this.mNpcTask != null)
            {
                TaskManager.inst.StopTask(this.mNpcTask, null);
                this.mNpcTask = null;
            }
        }

        /// <summary>
        /// On the player's own home, destroys every actor listed in mEvtNpcs, then creates one NPC
        /// per ';'-separated entry of evtnpc using the second comma field as the NPC id. Example:
        /// "a,12;b,15" creates NPCs 12 and 15.
        /// </summary>
        public void RefreshEvtNpc(string evtnpc)
        {
            if (UMain.mr.uHomeInfo == null)
            {
                return;
            }
            if (UMain.mr.uHomeInfo.IsAskFriend)
            {
                return;
            }
            //先清除所有事件NPC
            for (int i = 0; i < this.mEvtNpcs.Count; i++)
            {
                ActorManager.inst.DestoryActor(this.mEvtNpcs[i]);
            }
            this.mEvtNpcs.Clear();
            //再添加新的事件NPC
            if (!string.IsNullOrEmpty(evtnpc))
            {
                // An empty or null string only clears; the stored pieces keep their last values.
                this.mEvtNpcStr = evtnpc.Split(';');
                for (int i = 0; i < this.mEvtNpcStr.Length; i++)
                {
                    string[] strArray = this.mEvtNpcStr[i].Split(',');
                    int npcID = int.Parse(strArray[1]);
                    this.CreateNpc(npcID, false, true);
                }
            }
        }

        /// <summary>
        /// On the player's own home, brings task NPCs in line with a comma list of ids: an empty
        /// string destroys them all, otherwise missing ids are created and listed ids not in the
        /// string are destroyed and removed.
        /// </summary>
        public void RefreshTaskNpc(string tasknpc)
        {
            if (UMain.mr.uHomeInfo == null)
            {
                return;
            }
            if (UMain.mr.uHomeInfo.IsAskFriend)
            {
                return;
            }
            if (string.IsNullOrEmpty(tasknpc))
            {
                for (int i = 0; i < this.mTaskNpcs.Count; i++)
                {
                    ActorManager.inst.DestoryActor(this.mTaskNpcs[i]);
                }
                this.mTaskNpcs.Clear();
                return;
            }
            string[] arydef = tasknpc.Split(',');
            for (int i = 0; i < arydef.Length; i++)
            {
                int num = int.Parse(arydef[i]);
                // Ids already in mTaskNpcs are skipped so they are not created twice.
                if (this.mTaskNpcs.Contains(num))
                {
                    continue;
                }
                this.CreateNpc(num);
            }
            // isRemove is true when the id is still wanted, and only unwanted ids are destroyed.
            // Example: list [3,5] with "5,7" destroys 3.
            List<int> removeNpcs = new List<int>();
            for (int i = 0; i < this.mTaskNpcs.Count; i++)
            {
                bool isRemove = false;
                for (int j = 0; j < arydef.Length; j++)
                {
                    if (int.Parse(arydef[j]) == this.mTaskNpcs[i])
                    {
                        isRemove = true;
                        break;
                    }
                }
                if (!isRemove)
                {
                    ActorManager.inst.DestoryActor(this.mTaskNpcs[i]);
                    removeNpcs.Add(this.mTaskNpcs[i]);
                }
            }
            // Removal happens in a second pass so mTaskNpcs is not changed while the loop above
            // walks it.
            foreach(int npcId in removeNpcs)
            {
                for (int i = 0; i < this.mTaskNpcs.Count; i++)
                {
                    if (this.mTaskNpcs[i] == npcId)
                    {
                        this.mTaskNpcs.RemoveAt(i);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Creates enemy NPCs until, for each id, the board has at least as many as the comma list.
        /// Example: "4,4,9" with one enemy 4 present creates one 4 and one 9. Surplus enemies stay;
        /// an empty string destroys them all.
        /// </summary>
        public void RefreshEnemyNpc(string enemyNpc)
        {
            if (Cf.IS_SET_BUILD)
            {
                return;
            }
            if (string.IsNullOrEmpty(enemyNpc))
            {
                foreach(Actor _actor in this.mNetEnemyNpcs)
                {
                    ActorManager.inst.DestoryActor(_actor.m_dicID);
                }
                this.mNetEnemyNpcs.Clear();
                return;
            }

            Dictionary<int, int> dicNetMonstersTemp = new Dictionary<int, int>();
            Dictionary<int, int> dicEnemyMonstersTemp = new Dictionary<int, int>();

            // Counts how many times each id appears in the server list.
            string[] arrayMonsters = enemyNpc.Split(',');
            for (int i = 0; i < arrayMonsters.Length; i++)
            {
                int idNew = int.Parse(arrayMonsters[i]);
                if (dicNetMonstersTemp.ContainsKey(idNew))
                    dicNetMonstersTemp[idNew]++;
                else
                    dicNetMonstersTemp.Add(idNew, 1);
            }
            // Counts current enemies by their config id m_id.
            foreach(Actor a in this.mNetEnemyNpcs)
            {
                int idOld = a.m_id;
                if (dicEnemyMonstersTemp.ContainsKey(idOld))
                    dicEnemyMonstersTemp[idOld]++;
                else
                    dicEnemyMonstersTemp.Add(idOld, 1);
            }
            // Ids with equal or higher counts on the board are left alone.
            foreach (KeyValuePair<int, int> v2 in dicNetMonstersTemp)
            {
                if (dicEnemyMonstersTemp.ContainsKey(v2.Key))
                {
                    if (v2.Value == dicEnemyMonstersTemp[v2.Key])
                        continue;
                    if (v2.Value > dicEnemyMonstersTemp[v2.Key])
                    {
                        for (int i = 0; i < v2.Value - dicEnemyMonstersTemp[v2.Key]; i++)
                        {
                            this.CreateNpc(v2.Key, true);
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < v2.Value; i++)
                    {
                        this.CreateNpc(v2.Key, true);
                    }
                }
            }
        }

        /// <summary>
        /// Uniform pick from the level-filtered ids; the list needs at least one entry.
        /// </summary>
        public int RandomNpc()
        {
            int tNpcId;
            int tRandom = UnityEngine.Random.Range(0, this.mRandomNpcIds.Count);
            tNpcId = this.mRandomNpcIds[tRandom];
            return tNpcId;
        }

        /// <summary>
        /// Spawns one random NPC at a time, waiting as many seconds as NPCs already listed, with at
        /// least 1. Example: 0 or 1 listed waits 1 second, 3 listed waits 3.
        /// </summary>
        IEnumerator CreateNpcByTime()
        {
            while (this.mNpcIds.Count < this.mMaxNpcCount)
            {
                // The loop ends only when mNpcIds reaches mMaxNpcCount.
                float time = this.mNpcIds.Count;
                time = Mathf.Max(time, 1f);
                yield return new _Wait(time);
                int id = this.RandomNpc();
                this.CreateNpc(id);
                yield return null;
            }
            yield break;
        }

        /// <summary>
        /// Chooses a path and hands it to ActorManager. When the plaza is not linked to the main
        /// building and no building path exists, the path aims at a random plaza road cell;
        /// otherwise Vector2.zero is passed. x and y are not read.
        /// </summary>
        public void CreateNpc(int id, bool isEnemy = false, bool isEvt = false, int x = 0, int y = 0)
        {
            BuildPathKvp tKvp;
            if (!this.mConecting && !AStarMgr.inst.HasBuildPath)
            {
                int tRd = UnityEngine.Random.Range(0, AStarMgr.inst.mPlazaRoad.Count);
                Vector2 tAimVec = AStarMgr.inst.mPlazaRoad[tRd];
                tKvp = AStarMgr.inst.RandomNewPath(tAimVec);
            }
            else
            {
                tKvp = AStarMgr.inst.RandomNewPath(Vector2.zero);
            }
            Actor a = ActorManager.inst.CreateActor(id, tKvp, isEnemy, isEvt);
        }

        /// <summary>
        /// Weighted random pick of a talk group for the building's config id, from parallel comma
        /// lists of groups and chances. Example: chances "30,70", groups "5,6": a roll of 45 passes
        /// 30 (leaving 15) and lands in 70, giving group 6. Returns -1 when no row matches.
        /// </summary>
        public int GetTalkGroupIDByBid(int _bid)
        {
            int tAll = 0;
            int tB = 0;
            int result = -1;
            foreach (CONFIG_TALKFUNCTION tKvp in TableMgr.inst.TalkFunctionArray.items)
            {
                if (tKvp.ID == this.mDicHadBuild[_bid].mId)
                {
                    string[] tTalkGroupArr = tKvp.talkgroup.Split(',');
                    string[] tGroupChangeArr = tKvp.chance.Split(',');
                    for (int i = 0; i < tGroupChangeArr.Length; i++)
                    {
                        tAll += UtilG.ConvertToInt32(tGroupChangeArr[i]);
                    }
                    // The roll is 0 to the total inclusive; a roll of 0 always selects the first
                    // group.
                    int tRandomInt = UnityEngine.Random.Range(0, tAll + 1);
                    for (int j = 0; j < tGroupChangeArr.Length; j++)
                    {
                        tB = UtilG.ConvertToInt32(tGroupChangeArr[j]);
                        // The roll drops through each weight it exceeds; the first weight that
                        // holds it wins.
                        if (tRandomInt > tB)
                        {
                            tRandomInt -= tB;
                        }
                        else
                        {
                            result = UtilG.ConvertToInt32(tTalkGroupArr[j]);
                            break;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the local position of a cell inside the plaza (config id 100002), taking the
        /// sixth cell that lies more than one cell inside its first and last footprint cells;
        /// without a plaza it returns zero.
        /// </summary>
        public Vector2 StaticNpcPos()
        {
            List<Vector2> tInnerGrids = new List<Vector2>();
            foreach (KeyValuePair<int, Build> kvp in this.mRt.newBoard.mDicHadBuild)
            {
                if (kvp.Value.mId == 100002)
                {
                    Build tPlaza = kvp.Value;
                    for (int i = 0; i < tPlaza.mUseGrids.Count; i++)
                    {
                        Vector2 tGrid = tPlaza.mUseGrids[i];
                        Vector2 tFirst = tPlaza.mUseGrids[0];
                        Vector2 tLast = tPlaza.mUseGrids[tPlaza.mUseGrids.Count - 1];
                        // Example: an 8 by 8 plaza from (1,1) keeps x and y from 3 to 6, in
                        // footprint order (3,3), (3,4), (3,5), (3,6), (4,3), (4,4), so the sixth
                        // is (4,4).
                        if (tGrid.x > tFirst.x + 1f && tGrid.x < tLast.x - 1f &&
                            tGrid.y > tFirst.y + 1f && tGrid.y < tLast.y - 1f)
                        {
                            tInnerGrids.Add(tGrid);
                        }
                    }
                    Vector3 tPos = this.mRt.newBoard.mDicGridsOffset[tInnerGrids[5]].transform.localPosition;
                    return (Vector2)tPos;
                }
            }
            return Vector2.zero;
        }
        #endregion

        #region 触摸相关
        /// <summary>
        /// Per-frame touch handler: keeps building tools and collect bubbles pinned to their cells,
        /// applies the input gates, then handles two-finger zoom, one-finger start of a building
        /// drag or map pan, release taps that move the building, and moves that drag the building
        /// or pan the camera.
        /// </summary>
        public void InputUpdate()
        {
            // While a maze runs on the player's own side, board input is off.
            if (MazeMgr.inst.mIsMazeStart && !MazeMgr.inst.mIsFriend)
            {
                return;
            }
            // On a friend visit, input stays off until the sixth guide field reaches 32.
            if (UMain.mr.uHomeInfo != null && UMain.mr.uHomeInfo.IsAskFriend)
            {
                //防止改变guide，lock 引导无法开启
                if (UtilG.ConvertToInt32(Dt.inst.mguide.Split(',')[5]) < 32)
                {
                    return;
                }
            }
            // These updates run before the gates so pinned UI follows the camera even while input
            // is blocked.
            if (this.tGetBgs != null && this.tGetBgs.Count > 0)
            {
                this.UpdatetGetBgs();
            }
            if (this.mCurMoveBuild != null)
            {
                this.UpdateBuildTool();
            }
            if (!this.m_canGetInputForLesson || !this.m_canGetInputForUi || !this.m_canGetInputForMenu)
            {
                // With only the menu gate closed, touch begin positions are still recorded so a
                // later move does not jump.
                if (!this.m_canGetInputForMenu && this.m_canGetInputForLesson)
                {
                    if (Input.touchCount > 0)
                    {
                        if (Input.touchCount < 2)
                        {
                            if (Input.GetTouch(0).phase == TouchPhase.Began)
                            {
                                this.mPreDragMousePos = Input.mousePosition;
                                this.mStartDragMousePos = Input.mousePosition;
                            }
                        }
                    }
                }
                return;
            }
            #region 缩放
            // Zoom: on a new touch the spread is recorded; on a move the size shrinks by spread
            // change * deltaTime * 0.03, then is clamped between 1.2 and mCamSizeLimit.
            if (Input.touchCount > 1)
            {
                if (Input.GetTouch(0).phase == TouchPhase.Began || Input.GetTouch(1).phase == TouchPhase.Began)
                {
                    Vector2 t1 = Input.GetTouch(0).position;
                    Vector2 t2 = Input.GetTouch(1).position;
                    oldPosition1 = Input.GetTouch(0).position;
                    oldPosition2 = Input.GetTouch(1).position;
                }
                if (Input.GetTouch(0).phase == TouchPhase.Moved || Input.GetTouch(1).phase == TouchPhase.Moved)
                {
                    Vector2 t1 = Input.GetTouch(0).position;
                    Vector2 t2 = Input.GetTouch(1).position;

                    float tOrthoSize = Cam.instance.cameraScene.orthographicSize;
                    float flag = isEnlarge(oldPosition1, oldPosition2, t1, t2);
                    // Example: fingers spreading by 100 pixels in a 0.016 second frame reduce the
                    // size by 0.048, which zooms in.
                    tOrthoSize -= flag * Time.deltaTime * 0.03f;
                    // The pan limits are worked out from the new size before the clamp below.
                    this.CameraLimit(Cam.instance.cameraScene.transform.position, tOrthoSize);
                    Cam.instance.cameraScene.orthographicSize = tOrthoSize;
                    if (Cam.instance.cameraScene.orthographicSize >= this.mCamSizeLimit)
                    {
                        Cam.instance.cameraScene.orthographicSize = this.mCamSizeLimit;
                    }
                    else
                    {
                        if (Cam.instance.cameraScene.orthographicSize <= 1.2f)
                        {
                            Cam.instance.cameraScene.orthographicSize = 1.2f;
                        }
                    }
                    oldPosition1 = t1;
                    oldPosition2 = t2;
                }
            }
            #endregion
            #region 拖动移动地图
            // One-finger touch begin: the scene camera raycast on Layer_UI decides between
            // dragging the building and panning the map.
            if (Input.touchCount > 0)
            {
                if (Input.touchCount < 2)
                {
                    if (Input.GetTouch(0).phase == TouchPhase.Began)
                    {
                        //获取手指点击屏幕的点
                        this.mPreDragMousePos = Input.mousePosition;
                        this.mStartDragMousePos = Input.mousePosition;
                        this.mCurDragMousePos = Input.mousePosition;
                        //创建射线(UI相机 用于判断建筑点击)
                        Vector3 vBegin1 = Cam.instance.cameraUI.ScreenToWorldPoint(Input.mousePosition);

                        //调用射向相机正前方的射线(场景相机，用于场景拖拽)

                        //射线捕获到的第一个碰撞体不为0,说明有碰撞体
                        Ray r = Cam.instance.cameraScene.ScreenPointToRay(Input.mousePosition);
                        RaycastHit rh;
                        // Only hits on Layer_UI count; with no hit the input type stays as it was.
                        if (Physics.Raycast(r, out rh, 10000f, 1 << LayerMask.NameToLayer("Layer_UI")))
                        {
                            if ((rh.collider).gameObject.CompareTag("MapUI"))
                            {
                                // A grid hit records the cell; a hit on the moving building's
                                // footprint while in Move mode starts a building drag.
                                mStartBuildGird = this.mDicGrids[(rh.collider).gameObject];
                                //触摸点选中建造中建筑
                                if (this.mCurMoveBuild != null)
                                {
                                    if (this.mCurMoveBuild.mUseGrids.Contains(mStartBuildGird))
                                    {
                                        if (this.mCurMoveBuild.mBuildInputType == BuildInputType.Move)
                                        {
                                            this.mCurInputType = InputType.Buildind;
                                        }
                                    }
                                }
                            }
                            // Any other hit starts a map pan.
                            if (this.mCurInputType == InputType.None)
                            {
                                this.mPreDragMousePos = Input.mousePosition;
                                this.mCurDragMousePos = Input.mousePosition;
                                this.mCurInputType = InputType.DragMap;
                            }
                        }
                    }
                }
            }
            if (Input.touchCount > 0)
            {
                // A release from either finger ends the gesture and, while a building is being
                // placed, shows its tool panel and hides the mini depot.
                if (Input.GetTouch(0).phase == TouchPhase.Ended || (Input.touchCount > 1 && Input.GetTouch(1).phase == TouchPhase.Ended))
                {
                    this.mCurInputType = InputType.None;
                    this.mPreDragMousePos = Input.mousePosition;
                    this.mCurDragMousePos = Input.mousePosition;
                    if (this.mCurMoveBuild != null)
                    {
                        if (this.mSetToolsCont == null || this.mSetToolsCont.go == null)
                        {
                            this.BuildSetTool();
                        }
                        this.mSetToolsCont.go.SetActive(true);
                        if (UMain.mr.uWinMiniDepot != null)
                        {
                            UMain.mr.uWinMiniDepot.Hide();
                        }
                    }
                    // Movement under 5 pixels since the touch began counts as a tap; a tap on a
                    // grid cell moves the building there unless a tool button has cleared
                    // m_canRay.
                    this.v3 = Input.mousePosition - this.mStartDragMousePos;
                    if (v3.magnitude < 5f && this.mCurMoveBuild != null)
                    {
                        Ray r = Cam.instance.cameraScene.ScreenPointToRay(Input.mousePosition);
                        RaycastHit rh;
                        if (Physics.Raycast(r, out rh, 10000f, 1 << LayerMask.NameToLayer("Layer_UI")))
                        {
                            #region 添加建筑框，可将建筑移动至手指点击格子
                            if ((rh.collider).gameObject.CompareTag("MapUI"))
                            {
                                if (this.m_canRay)
                                {
                                    this.ClickGrid(rh.collider.gameObject, false);
                                }
                            }
                            #endregion
                        }
                    }
                    // Re-arms tap handling for the next release.
                    this.m_canRay = true;
                    v3 = Vector3.zero;
                }
            }
            if (Input.touchCount > 0 && Input.touchCount < 2)
            {
                // One-finger move with an active gesture; tDis is the screen movement since the
                // last frame.
                if (Input.GetTouch(0).phase == TouchPhase.Moved && this.mCurInputType != InputType.None)
                {
                    //记录手指在屏幕上移动的向量
                    this.mCurDragMousePos = Input.mousePosition;
                    Vector3 tDis = this.mCurDragMousePos - this.mPreDragMousePos;
                    this.v3 = tDis;
                    if (this.mCurInputType == InputType.Buildind)
                    {
                        Ray r = Cam.instance.cameraScene.ScreenPointToRay(Input.mousePosition);
                        RaycastHit rh;
                        if (Physics.Raycast(r, out rh, 10000f, 1 << LayerMask.NameToLayer("Layer_UI")))
                        {
                            // The building moves only when the finger enters a different cell,
                            // then that cell becomes the reference.
                            if ((rh.collider).gameObject.CompareTag("MapUI") &&
                                this.mStartBuildGird != this.mDicGrids[(rh.collider).gameObject] &&
                                this.mCurMoveBuild != null)
                            {
                                this.ClickGrid(rh.collider.gameObject, true);
                                mStartBuildGird = this.mDicGrids[(rh.collider).gameObject];
                            }
                        }
                    }
                    else
                    {
                        Ray r = Cam.instance.cameraUI.ScreenPointToRay(Input.mousePosition);
                        RaycastHit rh;

                        bool isActiveMiniDepot = false;

                        // Panning stops while the UI raycast hits an object tagged Store.
                        if (Physics.Raycast(r, out rh, 10000f, 1 << LayerMask.NameToLayer("Layer_UI")) && (rh.collider).gameObject.tag == "Store")
                        {
                            isActiveMiniDepot = true;
                        }

                        if (!isActiveMiniDepot)
                        {
                            // Panning moves the camera against the finger by tDis * deltaTime *
                            // 0.1 world units, passed through CameraLimit.
                            this.CameraLimit(
                                Cam.instance.cameraScene.transform.position -
                                this.v3 * Time.deltaTime * 0.1f
                                , Cam.instance.cameraScene.orthographicSize);
                        }
                       
                    }
                    // Hides the tool panel when one frame moves more than a width-scaled
                    // threshold. Example: a screen 2272 pixels wide gives 20 pixels.
                    float tld = (float)Screen.width / 1136f * 10f;
                    if (this.mCurMoveBuild != null && tDis.magnitude > tld && mSetToolsCont!=null && mSetToolsCont.go != null)
                    {
                        this.mSetToolsCont.go.SetActive(false);
                    }
                    this.mPreDragMousePos = Input.mousePosition;
                }
            }
            #endregion
        }
        #region 建造工具   可移动 取消 收纳 确认
        /// <summary>
        /// 移动的工具
        /// </summary>
        //可移动旋转取消收纳确认
        public void BuildSetTool()
        {
            // Creates the tool panel at the moving building's origin cell with four buttons:
            // mirror, store or remove, close, and confirm. Every button first calls
            // CloseRay(false) so its tap does not also move the building.
            Vector2 v2 = new Vector2(this.mCurMoveBuild.mIndexX, this.mCurMoveBuild.mIndexY);
            Vector2 _bPos = (Vector2)UMain.mr.newBoard.mDicGridsOffset[v2].transform.localPosition;
            this.mSetToolsCont = UtilG.Destory<RgContainer>(this.mSetToolsCont);
            this.mSetToolsCont = RgCreator.CreateContainer((RgContainer)UMain.mr, "mSetToolsCont",
                _bPos.x, _bPos.y, 9, 0);
            RgSprite tRotation = RgCreator.CreateSprite(this.mSetToolsCont, "internalNGUI/Atlas/Base/Base", "sign_rotation",
                -147, -20, 1, Pivot.Center);
            // Mirror: flips the sprite and grid between Y rotation 0 and 180 by toggling f between
            // 1 and 2, mirrors the X offsets when f is 2, swaps width and height, then rebuilds
            // the footprint and rechecks overlap.
            tRotation.GetEventLis(true, false, true).onClick = delegate(GameObject _go)
            {
                UMain.mr.newBoard.CloseRay(false);
                string[] hOffsetArray = this.mCurMoveBuild.mData.buildoffset.Split(',');
                int hOffsetX = int.Parse(hOffsetArray[0]);
                int hOffsetY = int.Parse(hOffsetArray[1]);

                string[] aOffsetArray = this.mCurMoveBuild.mData.baseoffset.Split(',');
                int aOffsetX = int.Parse(aOffsetArray[0]);
                int aOffsetY = int.Parse(aOffsetArray[1]);
                // f == 1 becomes 2 with 180 degrees; any other value becomes 1 with 0 degrees.
                if (mCurMoveBuild.f == 1)
                {
                    this.mCurMoveBuild.mBuild.RY = 180f;
                    this.mCurMoveBuild.mGrids.RY = 180f;
                    mCurMoveBuild.f = 2;
                }
                else
                {
                    this.mCurMoveBuild.mBuild.RY = 0f;
                    this.mCurMoveBuild.mGrids.RY = 0f;
                    mCurMoveBuild.f = 1;
                }
                if (mCurMoveBuild.f == 2)
                {
                    hOffsetX = -hOffsetX;
                    aOffsetX = -aOffsetX;
                }
                this.mCurMoveBuild.mBuild.SetPos(new Vector3((int)hOffsetX, (int)hOffsetY, 0), false);
                this.mCurMoveBuild.mGrids.SetPos(new Vector3((int)aOffsetX, (int)aOffsetY, 0), false);
                // Example: a 3 by 2 building becomes 2 by 3 at the same origin, so its footprint
                // and overlap change.
                int tBW = this.mCurMoveBuild.mHeight;
                this.mCurMoveBuild.mHeight = this.mCurMoveBuild.mWidth;
                this.mCurMoveBuild.mWidth = tBW;
                this.GetNewBuildGrids(1, new Vector2(this.mCurMoveBuild.mIndexX, this.mCurMoveBuild.mIndexY), this.mCurMoveBuild);
                var isHit = UMain.mr.newBoard.IsHitBuild();
                if (isHit)
                {
                    Cf.BUILD_ISCANSET = false;
                    this.mCurMoveBuild.SetBuildColor(NGUIMath.HexToColor(0xff744fff));
                    this.mCurMoveBuild.mBuild.SetAlpha(0.7f);
                    this.mCurMoveBuild.SetGridsColor(Color.red);
                }
                else
                {
                    Cf.BUILD_ISCANSET = true;
                    this.mCurMoveBuild.SetBuildColor(Color.white);
                    this.mCurMoveBuild.mBuild.SetAlpha(0.7f);
                    this.mCurMoveBuild.SetGridsColor(Color.white);
                }
            };
            RgSprite tRubbish = RgCreator.CreateSprite(this.mSetToolsCont, "internalNGUI/Atlas/Base/Base", "sign_rubbish",
                -61, -20, 1, Pivot.Center);
            tRubbish.GetBoxCollider();
            // Store: not allowed while mCanPutInBag is false. A new building goes back to the open
            // mini depot, or closes its editor if there is none; an existing one sends a removal
            // request with its bid.
            tRubbish.GetEventLis(true, false, true).onClick = delegate(GameObject _go)
            {
                UMain.mr.newBoard.CloseRay(false);
                if (!this.mCurMoveBuild.mCanPutInBag)
                {
                    UWinTool.ShowTextPrompt(UMain.mr, "引导过程中无法收起建筑", 10, 0f);
                    return;
                }
                // New buildings are dropped locally with no request, since the server does not
                // have them yet.
                if (this.mCurMoveBuild.mBuildType == BuildType.New)
                {
                    if (UMain.mr.uWinMiniDepot != null)
                    {
                        this.mCurMoveBuild.CloseEdit(false);
                        UMain.mr.uWinMiniDepot.InsertBuildItem(UMain.mr.newBoard.mCurMoveBuild);
                    }
                    else
                    {
                        this.mCurMoveBuild.CloseEdit(true);
                    }
                    this.mCurMoveBuild.mCont = UtilG.Destory<RgContainer>(this.mCurMoveBuild.mCont);
                    this.mCurMoveBuild.mGrids.active = false;
                    UMain.mr.newBoard.mCurMoveBuild = null;
                    this.RecoverBuildAlpha();
                }
                else
                {
                    RgNetwork.SendHttp(UMain.mr, "action", "&key=b4&a=" + this.mCurMoveBuild.mBid, 4);
                }
            };
            RgSprite tClose = RgCreator.CreateSprite(this.mSetToolsCont, "internalNGUI/Atlas/Base/Base", "sign_close",
                33, -20, 1, Pivot.Center);
            tClose.GetBoxCollider();
            // Close: only allowed once mCanClose is true; with the mini depot open, a new building
            // is put back into it before the editor closes.
            tClose.GetEventLis(true, false, true).onClick = delegate(GameObject _go)
            {
                UMain.mr.newBoard.CloseRay(false);
                if (!this.mCurMoveBuild.mCanClose)
                {
                    UWinTool.ShowTextPrompt(UMain.mr, "请先成功摆放建筑", 10, 0f);
                    return;
                }
                if (UMain.mr.uWinMiniDepot != null)
                {
					if(UMain.mr.newBoard.mCurMoveBuild.mBuildType == BuildType.New)
					{
						UMain.mr.uWinMiniDepot.InsertBuildItem(this.mCurMoveBuild);
					}
                    this.mCurMoveBuild.CloseEdit(false);
                }
                else
                {
                    this.mCurMoveBuild.CloseEdit(true);
                }
                UMain.mr.newBoard.mCurMoveBuild = null;
                this.RecoverBuildAlpha();
            };
            // Confirm: the building's own ConfirmBuild runs on click.
            mCurMoveBuild.tHook = RgCreator.CreateSprite(this.mSetToolsCont, "internalNGUI/Atlas/Base/Base", "sign_hook1",
                120, -20, 1, Pivot.Center);
            mCurMoveBuild.tHook.GetBoxCollider();
            mCurMoveBuild.tHook.GetEventLis(true, false, true).onClick = delegate(GameObject _go)
            { 
                UMain.mr.newBoard.CloseRay(false);
                mCurMoveBuild.ConfirmBuild();
            };
            // The press handler also clears the ray flag as soon as the button is pressed.
            mCurMoveBuild.tHook.GetEventLis(true, false, true).onPress = delegate(GameObject _go, bool isPress)
            {
                if (isPress)
                {
                    UMain.mr.newBoard.CloseRay(false);
                }
            };
        }
        /// <summary>
        /// 建造工具位置自适应
        /// </summary>
        private void UpdateBuildTool()
        {
            // Keeps the tool panel next to the moving building. The anchor is the footprint's far
            // corner cell, mapped from the scene camera to screen and then into the UI camera,
            // shifted down by 0.4 / zoom; within 5 cells of the bottom corner it anchors at the
            // origin and shifts up instead, then clamps to screen bounds.
            float adjustX = this.mCurMoveBuild.mIndexX + this.mCurMoveBuild.mWidth - 1;
            float adjustY = this.mCurMoveBuild.mIndexY + this.mCurMoveBuild.mHeight - 1;
            // Example: zoom 1.6 gives a shift of 0.25 world units.
            Vector3 offset = Vector3.up * 0.4f / Cam.instance.cameraScene.orthographicSize;
            if (this.mCurMoveBuild.mIndexX >= this.mGridswidth - 5 && this.mCurMoveBuild.mIndexY >= this.mGridswidth - 5)
            {
                adjustX = this.mCurMoveBuild.mIndexX;
                adjustY = this.mCurMoveBuild.mIndexY;
                offset = -offset;                   //如果建筑底面格子坐标横纵坐标都超出一定值，工具的Y坐标零点和底面对齐
            }
            Vector2 v2 = new Vector2(adjustX, adjustY);
            GameObject go;
            if (this.mDicGridsOffset.TryGetValue(v2, out go))
            {
                // Scene world position to screen point, then below to UI world space, so the panel
                // follows both pan and zoom.
                Vector3 worldPos = Cam.instance.cameraScene.WorldToScreenPoint(go.transform.position);   //TransForm下的格子世界坐标
                if (this.mSetToolsCont != null && this.mSetToolsCont.tf != null)
                {
                    Vector3 pos = Cam.instance.cameraUI.ScreenToWorldPoint(worldPos);       //建造工具本地坐标
                    this.mSetToolsCont.tf.position = pos - offset;
                    // With the mini depot open, x is clamped to -380 to 280 and y to at least
                    // -117; without it, x to -380 to 400 and y to at least -260.
                    if (UMain.mr.uWinMiniDepot != null)
                    {
                        if (mSetToolsCont.tf.localPosition.x > 280)
                        {
                            Vector3 dos = mSetToolsCont.tf.localPosition;
                            mSetToolsCont.tf.localPosition = new Vector3(280, dos.y, dos.z);
                        }
                        if (mSetToolsCont.tf.localPosition.x < -380)
                        {
                            Vector3 doss = mSetToolsCont.tf.localPosition;
                            mSetToolsCont.tf.localPosition = new Vector3(-380, doss.y, doss.z);
                        }
                        if (mSetToolsCont.tf.localPosition.y < -117)
                        {
                            Vector3 dosss = mSetToolsCont.tf.localPosition;
                            mSetToolsCont.tf.localPosition = new Vector3(dosss.x, -117, dosss.z);
                        }
                    }
                    else
                    {
                        if (mSetToolsCont.tf.localPosition.x > 400)
                        {
                            Vector3 dos = mSetToolsCont.tf.localPosition;
                            mSetToolsCont.tf.localPosition = new Vector3(400, dos.y, dos.z);
                        }
                        if (mSetToolsCont.tf.localPosition.x < -380)
                        {
                            Vector3 doss = mSetToolsCont.tf.localPosition;
                            mSetToolsCont.tf.localPosition = new Vector3(-380, doss.y, doss.z);
                        }
                        if (mSetToolsCont.tf.localPosition.y < -260)
                        {
                            Vector3 dosss = mSetToolsCont.tf.localPosition;
                            mSetToolsCont.tf.localPosition = new Vector3(dosss.x, -260, dosss.z);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Pins each pending collect bubble in tGetBgs to its building's origin cell, using the
        /// same scene-to-screen-to-UI mapping as UpdateBuildTool.
        /// </summary>
        private void UpdatetGetBgs()
        {

            for (int i = 0; i < tGetBgs.Count; i++)
            {

                Vector2 v2 = new Vector2(tGetBgs[i].mIndexX, tGetBgs[i].mIndexY);
                GameObject go;
                if (this.mDicGridsOffset.TryGetValue(v2, out go))
                {
                    Vector3 worldPos = Cam.instance.cameraScene.WorldToScreenPoint(go.transform.position);   
                    if (tGetBgs[i].mGetBg != null)
                    {
                        tGetBgs[i].mGetBg.tf.position = Cam.instance.cameraUI.ScreenToWorldPoint(worldPos);

                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// Only waits for waitTime; targetGrid is not read.
        /// </summary>
        private IEnumerator MoveTime(Vector2 targetGrid, float waitTime)
        {
            yield return new _Wait(waitTime);
        }
        #region 相机限制
        /// <summary>
        /// Sets the scene camera to basePos clamped against the four border markers. Horizontal
        /// room is size / 2.69 * 4.8 - 0.5 and vertical room is size - 0.5. Example: size 1.6 gives
        /// about 2.36 and 1.1. z is set to 0 when a clamp applies.
        /// </summary>
        public void CameraLimit(Vector3 basePos, float size)
        {
            Vector3 aim = basePos;
            float distanceLeftBf = aim.x - this.borderLeft.transform.position.x;
            float distanceRightBf = aim.x - this.borderRight.transform.position.x;
            float distanceUpBf = aim.y - this.borderUp.transform.position.y;
            float distanceDownBf = aim.y - this.borderDown.transform.position.y;

            float lr = size/2.69f*4.8f-0.5f;

            float leftLimit = -lr;
            float rightLimit = lr;

            float ud = size-0.5f;
            float upLimit = -ud;
            float downLimit = ud;
            // Too close to the right marker: x is set to right - lr.
            if (distanceRightBf > leftLimit)
            {
                aim = new Vector3(this.borderRight.transform.position.x
                    + leftLimit, aim.y, 0f);
            }
            // Applied after the right clamp, so the left clamp wins if the board is narrower than
            // the view.
            if (distanceLeftBf < rightLimit)
            {
                aim = new Vector3(this.borderLeft.transform.position.x
                    + rightLimit, aim.y, 0f);
            }
            // Too close to the top marker: y is set to top - ud; the bottom check after it wins if
            // both apply.
            if (distanceUpBf > upLimit)
            {
                aim = new Vector3(aim.x, this.borderUp.transform.position.y
                    + upLimit, 0f);
            }
            if (distanceDownBf < downLimit)
            {
                aim = new Vector3(aim.x, this.borderDown.transform.position.y
                    + downLimit, 0f);
            }
            Cam.instance.cameraScene.transform.position = aim;
        }
        /// <summary>
        /// Change in distance between the two fingers since the last frame, in pixels: positive
        /// when they spread, negative when they pinch.
        /// </summary>
        private float isEnlarge(Vector2 oP1, Vector2 oP2, Vector2 nP1, Vector2 nP2)
        {
            float length1 = Mathf.Sqrt((oP1.x - oP2.x) * (oP1.x - oP2.x) + (oP1.y - oP2.y) * (oP1.y - oP2.y));
            float length2 = Mathf.Sqrt((nP1.x - nP2.x) * (nP1.x - nP2.x) + (nP1.y - nP2.y) * (nP1.y - nP2.y));
            return length2 - length1;
        }
        #endregion
        #endregion
        #region 特效
        /// <summary>
        /// Adds up frame time in EffectUpdate.
        /// </summary>
        private float time;
        /// <summary>
        /// Per-frame touch effects: a click effect on each one-finger touch begin, a trail effect
        /// that follows the finger while a gesture is active, and removal of the trail when a
        /// finger lifts.
        /// </summary>
        public void EffectUpdate()
        {
            this.time += Time.deltaTime;
            if (Input.touchCount > 0)
            {
                if (Input.touchCount < 2)
                {
                    if (Input.GetTouch(0).phase == TouchPhase.Began)
                    {
                        //播放闪烁动画
                        if (!MazeMgr.inst.mIsMazeStart || MazeMgr.inst.mIsFriend)
                        {
                            // Click effects are skipped while a maze runs on the player's own
                            // side, matching InputUpdate.
                            EffectMgr.inst.AddEffect(Cam.instance.cameraUI.ScreenToWorldPoint(Input.mousePosition), EffectType.InputClickEffect, "Click_eff");
                        }
                    }
                }
            }
            if (Input.touchCount > 0)
            {
                if (Input.touchCount < 2)
                {
                    if (Input.GetTouch(0).phase == TouchPhase.Moved && this.mCurInputType != InputType.None)
                    {
                        // Only one trail exists at a time; it is created on the first move of a
                        // gesture.
                        if (this.tDragEffect == null)
                        {	//播放拖拽闪烁
                            this.tDragEffect = EffectMgr.inst.AddEffect(Cam.instance.cameraUI.ScreenToWorldPoint(Input.mousePosition), EffectType.SceneEffect, "Click_effect_trail");
                        }
                    }
                }
            }
            if (this.tDragEffect != null)
            {
                Vector3 vBegin = Cam.instance.cameraUI.ScreenToWorldPoint(Input.mousePosition);
                // Kept 1 unit in front of the pointer in z.
                this.tDragEffect.Go.transform.position = new Vector3(vBegin.x, vBegin.y, vBegin.z - 1);
            }
            if (Input.touchCount > 0)
            {
                // The same release rule as InputUpdate removes the trail immediately.
                if (Input.GetTouch(0).phase == TouchPhase.Ended ||
                    (Input.touchCount > 1 && Input.GetTouch(1).phase == TouchPhase.Ended))
                {
                    if (this.tDragEffect != null)
                    {
                        this.tDragEffect.RemoveEffect(0f);
                        this.tDragEffect = null;
                    }
                }
            }
        }
        #endregion
        #region 新品展示
        /// <summary>
        /// Shows a full-screen overlay for a price event: event type "1" uses the up texture and
        /// "2" the down texture with a switched arrow sprite, plus the event name and description;
        /// a nearly transparent mask over the board closes it on click.
        /// </summary>
        public void ShowPriceFeedBack(int id)
        {
            RgContainer tCont = RgCreator.CreateContainer((RgContainer)this.mRt, "priceCont", 0, 0, 5, 0);
            tCont.SetPanel().depth = 10;
            // Dims the screen underneath at 0.3 alpha.
            UtilUI.CreateCoverLayer(tCont, 0x000000FFu, 0.3f, -1);
            CONFIG_EVENT tEventData = TableMgr.inst.GetEventData(id);
            RgTexture tBg = null;
            if (tEventData.eventtype == "1")
            {
                tBg = RgCreator.CreateTexture(tCont, "externalNGUI/Textures/price_up", "price_up", 0, 0, 10, Pivot.Center, false);
            }
            else if (tEventData.eventtype == "2")
            {
                tBg = RgCreator.CreateTexture(tCont, "externalNGUI/Textures/price_down", "price_down", 0, 0, 10, Pivot.Center, false);
            }
            RgSprite tArrow = RgCreator.CreateSprite(tBg.tf, "internalNGUI/Atlas/Base3/Base3", "pro_17", -350, 120, tBg.Depth + 1, Pivot.Center);
            if (tEventData.eventtype == "2")
            {
                tArrow.mUISprite.spriteName = "pro_18";
            }
            RgLabel tName = RgCreator.CreateText(tBg.tf, tEventData.name, 90, 50, tBg.Depth + 1, 30, Pivot.Center);
            tName.SetColor(Color.black);
            RgLabel tDesc = RgCreator.CreateText(tBg.tf, tEventData.desc, 90, 10, tBg.Depth + 1, 25, Pivot.Top);
            tDesc.SetColor(0x409B5EFFu);
            tDesc.SetMaxWidth(480);
            tDesc.SpacingY = 10;
            // The mask is 1136 by 600 at 0.01 alpha, so it stays invisible but still catches the
            // click.
            RgSprite tMask = RgCreator.CreateSprite(tBg.tf, "internalNGUI/Atlas/Base/Base", "white_bg", 0, 0, tBg.Depth + 10, Pivot.Center);
            tMask.SetWH(1136f, 600f);
            tMask.SetAlpha(0.01f);
            tMask.GetEventLis(true, false, true).onClick = delegate(GameObject go)
            {
                tCont = UtilG.Destory<RgContainer>(tCont);
            };
        }

        /// <summary>
        /// When rs is "1", opens the display board for the resource of the building in
        /// Dt.inst.dBuildReceive: icon from its mIcon and name and description from the item table.
        /// </summary>
        public void ShowNewItemInfo(string rs)
        {
            if (rs == "1")
            {
                // Set before AddNewItemStatic, which loads the board texture by this name.
                this.mNewItemBgName = "new_unlock03";
                this.AddNewItemStatic();
                this.mHeadLabel.Text = "新资源获得";
                // mIcon is "sprite,atlas suffix"; the suffix is added to the item atlas path.
                // Example: "wood,2" loads sprite wood from atlas Item2.
                string[] tIconArr = this.mDicHadBuild[Dt.inst.dBuildReceive.bid].mIcon.Split(',');
                this.tItem = RgCreator.CreateSprite(this.mNewItemBg.tf, "externalNGUI/Atlas/Item/Item" + tIconArr[1], tIconArr[0], 0, 0, this.mNewItemBg.Depth + 1, Pivot.Center);
                // Texts stay empty when no item row matches the full icon string.
                CONFIG_ITEM tItemData = TableMgr.inst.GetItemDataByName(this.mDicHadBuild[Dt.inst.dBuildReceive.bid].mIcon);
                if (tItemData != null)
                {
                    this.mOutPutTxt.Text = MultiLanguage.inst.Format(tItemData.name, null);
                    this.mNewItemMsg.Text = MultiLanguage.inst.Format(tItemData.desc, null);
                }
            }
        }

        /// <summary>
        /// When rs is "1" and the received building has a lvupunlock list, shows the first unlocked
        /// building's picture at 0.6 scale with its localized name and description.
        /// </summary>
        public void ShowNewBuildInfo(string rs)
        {
            if (rs == "1")
            {
                CONFIG_BUILD tData = this.mDicHadBuild[Dt.inst.dBuildReceive.bid].mData;
                string tUnlock = tData.lvupunlock;
                if (!string.IsNullOrEmpty(tUnlock))
                {
                    this.mNewItemBgName = "new_unlock04";
                    this.AddNewItemStatic();
                    this.mHeadLabel.Text = "新建筑解锁";
                    // Only the first comma field of the unlock list is shown.
                    int tUnlockId = int.Parse(tUnlock.Split(',')[0]);
                    this.tBuild = RgCreator.CreateTexture(this.mNewItemBg.tf, "externalNGUI/Textures/Build/build_" + tUnlockId, "build_" + tUnlockId, 0, 0, this.mNewItemBg.Depth + 1, Pivot.Center, false);
                    this.tBuild.SetScale(0.6f);
                    CONFIG_BUILD tUnlockData = TableMgr.inst.GetBuildData(tUnlockId);
                    RgLabel tName = RgCreator.CreateText(this.mNewItemBg.tf, MultiLanguage.inst.Format(tUnlockData.name, null), 0, 110, this.mNewItemBg.Depth + 1, 25, Pivot.Center);
                    tName.SetColor(0xFFF7A2FFu);
                    tName.SetOutline(0x8B6134FFu, 1f, 1f);
                    this.mNewItemMsg.Text = MultiLanguage.inst.Format(tUnlockData.desc, null);
                }
            }
        }

        /// <summary>
        /// Builds the display overlay: a dark cover, a firework effect, a spinning box that closes
        /// the overlay on click, a panel with a title label, the board texture named by
        /// mNewItemBgName, and empty labels that the callers fill in.
        /// </summary>
        private void AddNewItemStatic()
        {
            this.tNewItemCont = RgCreator.CreateContainer((RgContainer)this.mRt, "tNewItemCont", 0, 0, 0, 0);
            this.tNewItemCont.SetPanel().depth = 20;
            UtilUI.CreateCoverLayer(this.tNewItemCont, 0x000000FFu, 0.5f, -1);
            this.mFireEffect = EffectMgr.inst.AddEffect(new Vector3(0f, 0f, 1f), EffectType.SceneEffect, "Unlock_firework");
            RgTexture tBox = RgCreator.CreateTexture(this.tNewItemCont, "externalNGUI/Textures/choose_box", "choose_box", 0, 0, this.tNewItemCont.Depth + 1, Pivot.Center, false);
            tBox.SetScale(1.5f);
            // The box turns a full 360 degrees every 2 seconds in a loop.
            tBox.SetTweenRot(0, 0, 360, 2, UITweener.Style.Loop);
            RgTexture tPanel = RgCreator.CreateTexture(this.tNewItemCont, "externalNGUI/Textures/new_unlock01", "new_unlock01", 0, 0, tBox.Depth + 1, Pivot.Center, false);
            RgSprite tTop = RgCreator.CreateSprite(tPanel.tf, "internalNGUI/Atlas/Base2/Base2", "build_top", 0, 215, tPanel.Depth + 1, Pivot.Center);
            this.mHeadLabel = RgCreator.CreateText(tTop.tf, string.Empty, 0, 12, tTop.Depth + 1, 25, Pivot.Center);
            this.mHeadLabel.SetOutline(0xE34E76FFu, 1f, 1f);
            this.mNewItemBg = RgCreator.CreateTexture(tPanel.tf, "externalNGUI/Textures/" + this.mNewItemBgName, this.mNewItemBgName, 0, 25, tPanel.Depth + 1, Pivot.Center, false);
            this.mOutPutTxt = RgCreator.CreateText(this.mNewItemBg.tf, string.Empty, 132, -112, this.mNewItemBg.Depth + 2, 25, Pivot.Right);
            this.mOutPutTxt.SetColor(0xFFF7A2FFu);
            this.mOutPutTxt.SetOutline(0x8B6134FFu, 1f, 1f);
            this.mNewItemMsg = RgCreator.CreateText(tPanel.tf, string.Empty, -155, -137, tPanel.Depth + 1, 25, Pivot.TopLeft);
            this.mNewItemMsg.SetColor(0x1D4756FFu);
            this.mNewItemMsg.SetMaxWidth(310);
            // Clicking the spinning box closes the overlay.
            tBox.GetEventLis(false, false, true).onClick = delegate(GameObject go)
            {
                this.CloseNewItem();
            };
        }

        /// <summary>
        /// Removes the firework effect and destroys the overlay container; nothing happens when no
        /// overlay is open.
        /// </summary>
        public void CloseNewItem()
        {
            if (this.tNewItemCont != null)
            {
                if (this.mFireEffect != null)
                {
                    this.mFireEffect.RemoveEffect(0.1f);
                }
                this.tNewItemCont = UtilG.Destory<RgContainer>(this.tNewItemCont);
            }
        }
        #endregion
        #endregion
    }
}
