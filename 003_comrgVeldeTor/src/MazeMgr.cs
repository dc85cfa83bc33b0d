/*
 * Runs a square-grid maze session through one lazily created shared instance. StartMaze launches
 * LoadMaze, which builds the grid, applies the configured events, places the actor at the centre,
 * draws the tiles and sets up fog. Tick is polled for touch input: pinch zoom, drag panning
 * clamped by CameraLimit, and tap-to-walk through the maze window's auto-move. Each step calls
 * ActorMove, which clears fog ahead and widens the fog bounds, and MoveFinished re-runs CheckRound
 * to collect adjacent event parents and reveal the cells around them. MazeIsEnd clears the shared
 * grid state and restores the main-city UI.
 */
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using UnityEngine;
using obdelin;

namespace com.rg.VeldeTor {
	public class MazeMgr {
		#region 字段
		private static MazeMgr mInstance = null;
		/// <summary>
		/// The getter creates the instance on first read. Assigning null through the setter makes
		/// the next read create a fresh one.
		/// </summary>
		public static MazeMgr inst { get { if(mInstance == null) mInstance = new MazeMgr(); return mInstance; } set { mInstance = value; } }
		public static MazeMgr Init() { return inst; }

		private UWinMaze mWinMaze;
		public MazeGrid mNowEventGrid;
		/// <summary>
		/// Side length of the square grid. Keys run from 0 to mMapWidth-1 on both axes, and
		/// LoadMaze overwrites this value from the config's size string.
		/// </summary>
		public int mMapWidth = 25;

		public const int F_GRID_WIDTH = 100;
		/// <summary>
		/// AddGrid uses F_GRID_HEIGHT (50) as the horizontal step per cell, and InitFog uses it as
		/// the side margin of the outer fog. The vertical step is the separate value 25.
		/// </summary>
		public const int F_GRID_HEIGHT = 50;

		/// <summary>
		/// Keys are integer-valued Vector2s (x column, y row) created by AddGrid. Every lookup
		/// elsewhere builds keys from whole numbers so they match exactly.
		/// </summary>
		public Dictionary<Vector2, MazeGrid> mMazeGridDic = new Dictionary<Vector2, MazeGrid>();
		//事件格子
		List<MazeGrid> mHasEventGrids = new List<MazeGrid>() ;
		/// <summary>
		/// Holds every grid that CheckField left without an event. LoadMaze draws these as road
		/// tiles.
		/// </summary>
		List<MazeGrid> mRoadGrid = new List<MazeGrid>() ;
		//邻居
		public Dictionary<Vector2, MazeGrid> parentsDic ;

		//日志
		public List<MazeLogItem> mMazeLogs = new List<MazeLogItem>();

		public bool mIsMazeStart;
		public bool mIsReady2Battle;
		/// <summary>
		/// MazeIsEnd sets this flag. MoveFinished checks it so that a movement callback arriving
		/// after exit does not rerun CheckRound.
		/// </summary>
		private bool mIsMazeEnd ;
		public Vector2 mCurActorGrid = Vector2.zero;
		public bool mIsMoveFinished = true;
		public bool mIsGetOver = true;
		public bool mCanClickBuild = true;

		/// <summary>
		/// Seconds left before Tick raises mHasBattle. RefreshAnLei resets it to 15, and while it
		/// is at or below zero it never counts again.
		/// </summary>
		public float mBattleCountDown = 15f;
		public bool mIsClickBtn;
		public bool mIsAutoMoving;
		public bool mHasBattle;

		#region 点击屏幕解锁迷宫
		/// <summary>
		/// minX, maxX, minY and maxY bound the area where small fog is kept. LoadMaze resets them
		/// to an empty range (min = width, max = -1), CheckSmallFog widens them, and UpdateBigMove
		/// pushes them outward as the actor nears an edge.
		/// </summary>
		private int minX = -1;
		private int maxX = -1;
		private int minY = -1;
		private int maxY = -1;
		#endregion

		/// <summary>
		/// 事件结束对话
		/// </summary>
		private TalkGroup mFieldTalkGroup;

		public bool mIsFriend;

		public bool mCanInput = true;
		private InputType mCurInputType;
		/// <summary>
		/// Tick only pans the camera on drag while this is true.
		/// </summary>
		public bool mCanDrag = true;//在迷宫盒子内才能拖动
		#region 缩放视角
		private GameObject MazeUp;
		private GameObject MazeDown;
		private GameObject MazeRight;
		private GameObject MazeLeft;
		private Vector3 oldPosition1;//上一次触摸
		private Vector3 oldPosition2;
		#endregion
		/// <summary>
		/// Set when one frame of single-finger movement exceeds 15 pixels. A release while it is
		/// set is not treated as a tap, and every touch release clears it.
		/// </summary>
		bool isDrag = false;//滑动效果（点击 地图事件）
		#region 拖动画布
		private bool mPosIsRight = true;	//这次是否是上一次的方向
		private Vector3 mStartDragMousePos = Vector3.zero;
		private Vector3 mPreDragMousePos = Vector3.zero;
		private Vector3 mCurDragMousePos = Vector3.zero;
		private Vector3 v3 = Vector3.zero; //拖动速度
		#endregion

		public CONFIG_FIELD mFieldData;
		public CONFIG_ACT_FIELD mActFieldData;
		#endregion

		public int mTalkID = -1;
		public int mBreadNum;

		public ITask mCheckLastTalk;
		public TalkGroup mLastTalk;

		#region 迷宫加载

		public ITask mLoadTask;

		/// <summary>
		/// 每次进入迷宫都需要调用
		/// </summary>
		public void StartMaze(CONFIG_FIELD fieldData, CONFIG_ACT_FIELD actFieldData, int breadNum){
			// Loading is asynchronous: StartMaze returns straight away, while LoadMaze runs as
			// mLoadTask alongside the scene's load-end task.
			UMain.mr.UpdateWinLoad();
			mLoadTask = TaskManager.inst.RunSimpleTask(LoadMaze(fieldData, actFieldData, breadNum));
			TaskManager.inst.RunSimpleTask(SceneMgr.inst.LoadEnd());
		}

		private IEnumerator LoadMaze(CONFIG_FIELD fieldData, CONFIG_ACT_FIELD actFieldData, int breadNum) {

			// The short wait runs before the battle window content is destroyed and the maze is
			// built.
			yield return new _Wait(0.3f);

			UMain.mr.uWinBattle.isStarting = false;
			UMain.mr.uWinBattle.mWinCont = UtilG.Destory(UMain.mr.uWinBattle.mWinCont);

			// When an activity config is passed it takes priority. Its size string must parse as
			// an integer, or int.Parse throws and loading stops.
			if(actFieldData == null) {
				mFieldData = fieldData;
				mMapWidth = int.Parse(mFieldData.size);
			} else {
				mActFieldData = actFieldData;
				mMapWidth = int.Parse(mActFieldData.size);
			}

			// AddGrid has to run before anything below reads mMazeGridDic. That includes the limit
			// markers, the actor placement and CheckField.
			mMazeGridDic = new Dictionary<Vector2, MazeGrid>();
			mBreadNum = breadNum;
			
			//关闭主城交互
			UMain.mr.RemoveMenu();
			UMain.mr.RemoveHomeInfo();//移除上面的信息栏

			Cam.instance.CreateMazeCamera();//迷宫界面
			UMain.mr.UpdateWinMaze();
			if(UMain.mr.uWinMaze != null) {
				mWinMaze = UMain.mr.uWinMaze;
			}

			AddGrid();//添加迷宫块
			AddLimitPoint();//缩放视角边框

			// The start cell comes from integer division: width 25 gives (12,12), and width 24
			// also gives (12,12).
			mCurActorGrid = new Vector2(mMapWidth / 2, mMapWidth / 2);
			mWinMaze.AddActor(mMazeGridDic[mCurActorGrid].mCoordinate, mMazeGridDic[mCurActorGrid].mLocalPosition);//中间出发

			//关联事件等配置
			if(fieldData != null) {
				// Waits until CheckField has finished. CheckField yields a frame every 20 map
				// entries.
				yield return new _WaitTask(CheckField(fieldData, null));
			} else {
				yield return new _WaitTask(CheckField(null, actFieldData));
			}

			// Finds the event parents next to the start cell. Outside friend mode this also unfogs
			// the cells around them before ChangeField and InitFog run.
			CheckRound();//寻找邻居

			//服务器事件格子  事件图标（地皮已经添加了，事件居中没添加）
			for(int i=0;i<mHasEventGrids.Count;i++){
				// Grids with event type 9 get no icon here. The modulo check yields a frame at i =
				// 0, 10, 20 and so on, which spreads tile creation over several frames.
				if(mHasEventGrids[i].mData.type == 9)continue;
				mWinMaze.AddEventGrid(mHasEventGrids[i]);
				if(i%10 == 0){yield return null;}
			}

			for(int i=0;i<mRoadGrid.Count;i++){
				mWinMaze.AddRoadGrid(mRoadGrid[i]);
				if(i%10 == 0){yield return null;}
			}

			mIsMazeStart = true;
			mIsMoveFinished = true;
			mIsMazeEnd = false;
			mIsReady2Battle = false;
			mIsGetOver = true;
			isDrag = false;

			// Applies occupied cells, fog from config and saved unlocks, and the explored-event
			// state on top of the freshly parsed grid.
			ChangeField();

			mWinMaze.RefreshItemTip();

			// Resets the bounds to an empty range so that InitFog's CheckSmallFog calls can shrink
			// the minimums and grow the maximums from scratch.
			minX = mMapWidth;
			maxX = -1;
			minY = mMapWidth;
			maxY = -1;


			InitFog();//迷雾

			Cam.instance.mCameraMazeParentTf.position = mWinMaze.mActor.tf.position;
			// Reads the third comma-separated field of the guide progress string. At "25" the maze
			// camera gets a fixed local offset, and Tick ignores all input until this field is at
			// least 26.
			if(Dt.inst.mguide.Split(new char[] { ',' })[2] == "25")//迷宫引导
				Cam.instance.mCameraMaze.transform.localPosition = new Vector3(10000, 160);

			UMain.mr.uWinBattle.InitBag();

			if(!mIsFriend) {
				UMain.mr.uWinBattle.ShowMazeUI();
				if(fieldData != null) {
					AddMazeLogItem(1, fieldData.name);
				} else {
					AddMazeLogItem(1, actFieldData.name);
				}

				// mTalkID queues a talk to play once. It is consumed and reset to -1, and the
				// group's isFinish flag gates the battle countdown in Tick.
				if(mTalkID !=-1) {
					mFieldTalkGroup = TalkMgr.inst.AddTalkGroups(mTalkID, -1, false);
					mTalkID = -1;
				}
			}
			// The A* cache is built last, after events and walkability have been applied to the
			// grid.
			AStarMgr.inst.InitMazeCache();
		}
		/// <summary>
		/// 添加迷宫日志
		/// </summary>
		public void AddMazeLogItem(int id, string param){
			// Entries with id 1 are always kept. Any other id survives only when Random.Range(0,5)
			// returns 0; the integer overload excludes 5, so this is one chance in five.
			if(id!= 1&&UnityEngine.Random.Range(0,5)!=0)return;
			MazeLogItem item = new MazeLogItem(id, param);
			mMazeLogs.Add(item);
			if(UMain.mr.uWinBattle != null) {
				UMain.mr.uWinBattle.AddMazeLog(item);
			}
		}

		/// <summary>
		/// 好友迷宫添加
		/// </summary>
		public void StartMaze() {
			// The friend-home variant runs no LoadMaze coroutine. It only resets flags, picks the
			// actor start via ChangeForLesson and opens the friend-home window.
			mIsFriend = true;
			mIsMazeStart = true;

			UMain.mr.RemoveMenu();//关闭主城交互

			ChangeForLesson();

			mIsMazeEnd = false;
			mIsReady2Battle = false;
			mIsGetOver = true;
			mIsMoveFinished = true;
			isDrag = false;
			UMain.mr.UpdateWinFriendHome();
			inst.CanInput();
		}
		#endregion

		public void CanInput() { mCanInput = true; }
		public void CantInput() { mCanInput = false; }
		/// <summary>
		/// 最后一次对话时，在建筑都无法操作的状态下search
		/// 确定search无效请求（也就修改了任何事件isUsed true）后返回首页
		/// //服务器返回isUsed = 0 才继续返回房间
		/// </summary>
		public void CheckLastTalk()
		{
			// The task waits for the friend window's current talk to finish and then calls
			// BackHome.
			mCheckLastTalk = TaskManager.inst.RunSimpleTask(CheckTalk());
		}

		IEnumerator CheckTalk()
		{
			while(!UMain.mr.uWinFriendHome.mCurFriendTalk.isFinish)
			{
				yield return null;
			}
			UMain.mr.uWinFriendHome.BackHome();
		}

		IEnumerator CheckLastTalkOver()
		{
			// Keeps polling while mLastTalk is unassigned, so it waits for a talk to be set and
			// then finished.
			while(mLastTalk == null || !mLastTalk.isFinish)
				yield return null;
			UMain.mr.uWinFriendHome.BackHome();
		}

		public void ChangeForLesson()
		{
			//判断是否主基地连通
			UMain.mr.newBoard.CheckPlazeConectToMain();
			// If the plaza connects to the main base, the actor starts at the main building's
			// outPos. Otherwise it starts on a random cell of the A* road around the plaza
			// building.
			if (UMain.mr.newBoard.mConecting)
			{
				mCurActorGrid = UMain.mr.newBoard.mDicHadBuild[UMain.mr.newBoard.mainBid].outPos;
			} else
			{
				List<Vector2> posList = new List<Vector2>();
				posList = AStarMgr.inst.CalRoad(UMain.mr.newBoard.mDicHadBuild[UMain.mr.newBoard.plazeBid]);
				// Relies on CalRoad returning at least one cell; an empty list makes the index
				// lookup throw.
				int randomIndex = UnityEngine.Random.Range(0, posList.Count - 1);
				Vector2 temppos = posList[randomIndex];
				// The -1 on both axes is the same shift AddGridEvent applies to board coordinates
				// before using them as grid keys.
				mCurActorGrid = new Vector2(temppos.x - 1, temppos.y - 1);
			}
		}

		public void InitFog() {//初始化迷雾
			// Only cells whose mFogState is nonzero are passed on. CheckSmallFog then puts small
			// fog on their state-0 neighbours and grows the bounds over their other neighbours.
			foreach(KeyValuePair<Vector2, MazeGrid> item in mMazeGridDic) {
				if(item.Value.mFogState == 0) continue;//非迷雾块
				CheckSmallFog(item.Key);
			}

			//每次重新进入都检测0
			Vector2 smallLeft = new Vector2(minX, 0);
			// Each probe sits on one bound. A big fog edge is created only when its probe is a
			// real cell; if no neighbour widened minX, it stays at mMapWidth and (mMapWidth,0) is
			// absent.
			Vector2 smallUp = new Vector2(0, minY);
			Vector2 smallRight = new Vector2(maxX, 0);
			Vector2 smallDown = new Vector2(0, maxY);
			if(mMazeGridDic.ContainsKey(smallLeft))//X轴 最左边是否已经有迷雾了
				mWinMaze.CreateBigFog(MoveDirection.Left, mMazeGridDic[smallLeft].mLocalPosition);
			if(mMazeGridDic.ContainsKey(smallUp))//Y轴 最下边是否已经有迷雾了
				mWinMaze.CreateBigFog(MoveDirection.Up, mMazeGridDic[smallUp].mLocalPosition);
			if(mMazeGridDic.ContainsKey(smallRight))//X轴 最右边是否已经有迷雾了
				mWinMaze.CreateBigFog(MoveDirection.Right, mMazeGridDic[smallRight].mLocalPosition);
			if(mMazeGridDic.ContainsKey(smallDown))//Y轴 最上边是否已经有迷雾了
				mWinMaze.CreateBigFog(MoveDirection.Down, mMazeGridDic[smallDown].mLocalPosition);

			// Fills the whole bounds box: every state-0 cell without a small fog sprite gets one.
			// mHasSmallFog prevents duplicates.
			for(int i = minX; i <= maxX; i++) {
				for(int j = minY; j <= maxY; j++) {
					Vector2 coor = new Vector2(i, j);
					//生成所有需要生成的迷雾块
					if(mMazeGridDic.ContainsKey(coor) && mMazeGridDic[coor].mFogState == 0 && !mMazeGridDic[coor].mHasSmallFog) {
						mMazeGridDic[coor].mHasSmallFog = true;
						mWinMaze.AddSmallFog(coor, mMazeGridDic[coor].mLocalPosition);
					}
				}
			}

			int sizeH = F_GRID_HEIGHT;

			int offHBig = 25;

			Vector2 coorBigLeft;
			Vector2 coorBigUp;
			Vector2 coorBigRight;
			Vector2 coorBigDown;
			Vector2 localPosition;
			// The four corner cells are the screen extremes of the layout: (0,w-1) is leftmost,
			// (w-1,0) rightmost, (0,0) top and (w-1,w-1) bottom. Outer fog sits 50 units outside
			// horizontally and 25 units outside vertically.
			coorBigLeft = new Vector2(0, mMapWidth - 1);
			localPosition = mMazeGridDic[coorBigLeft].mLocalPosition;
			mWinMaze.CreateOtherBigFog(new Vector2(localPosition.x - sizeH, localPosition.y), UIWidget.Pivot.Right);

			coorBigRight = new Vector2(mMapWidth - 1, 0);
			localPosition = mMazeGridDic[coorBigRight].mLocalPosition;
			mWinMaze.CreateOtherBigFog(new Vector2(localPosition.x + sizeH, localPosition.y), UIWidget.Pivot.Left);

			coorBigUp = new Vector2(0, 0);
			localPosition = mMazeGridDic[coorBigUp].mLocalPosition;
			mWinMaze.CreateOtherBigFog(new Vector2(localPosition.x, localPosition.y + offHBig), UIWidget.Pivot.Bottom);

			coorBigDown = new Vector2(mMapWidth - 1, mMapWidth - 1);
			localPosition = mMazeGridDic[coorBigDown].mLocalPosition;
			mWinMaze.CreateOtherBigFog(new Vector2(localPosition.x, localPosition.y - offHBig), UIWidget.Pivot.Top);
		}

		#region 发送消息
		/// <summary>
		/// 退出或者失败
		/// 动作2 退出（没有事件解锁迷雾）
		/// 动作3 事件战斗失败（或者 事件条件未达到达到）
		/// </summary>
		public void CloseMaze(int actionCode = 0) {//Action 0胜利退出   1失败退出
			// The request key depends on the battle form, and actionCode is passed through
			// unchanged.
			if(BattleMgr.inst.mBattleForm == BattleMgr.BattleForm.Battle) {
				RgNetwork.SendHttp(UMain.mr, "action", "&key=k9", actionCode);
			} else {
				RgNetwork.SendHttp(UMain.mr, "action", "&key=j9", actionCode);
			}
		}
		/// <summary>
		/// 退出或者失败
		/// </summary>
		public void MazeIsEnd() {//离开迷宫
			// Resets session state so that a later StartMaze begins clean. Clearing mMazeGridDic
			// and mRoadGrid matters because LoadMaze and CheckField add to them without clearing.
			mTalkID = -1;
			TalkMgr.inst.mIsFriendReward = false;
			mIsMazeStart = false;
			mIsReady2Battle = false;
			mIsGetOver = true;

			mMazeGridDic.Clear();
			mHasEventGrids.Clear();
			mRoadGrid.Clear();
			mMazeLogs.Clear();
			mIsMazeEnd = true;
			inst.CanInput();
			isDrag = false;
			mIsMoveFinished = true;

			UMain.mr.RemoveWinFriendHome();

			// Only the normal maze tears down parentsDic, the maze camera and the maze window, and
			// only it restores the menu and home info. The friend path does not call LoadMaze,
			// which is what creates the maze camera and window.
			if(!mIsFriend) {
				parentsDic.Clear();
				UMain.mr.UpdateMenu(false, true);
				UMain.mr.UpdateHomeInfo(false);

				Cam.instance.DestroyMazeCamera();//迷宫界面
				mWinMaze.CloseWin(null);
			}

			// Clearing both configs and mIsFriend makes the next session default to a normal maze.
			inst.mFieldData = null;
			inst.mActFieldData = null;
			mIsFriend = false;
			if(UMain.mr.uWinBattle!=null)
				UMain.mr.uWinBattle.CloseWin(new GameObject());
		}
		#endregion

		#region 对配置表
		/// <summary>
		/// The map string holds entries separated by ';', each shaped "x,y|eventID|battleID". For
		/// example, "3,4|12|7" puts event 12 and battle 7 on cell (3,4). Entries whose coordinate
		/// is not in the grid are skipped, and each entry needs all three fields.
		/// </summary>
		public IEnumerator CheckField(CONFIG_FIELD data, CONFIG_ACT_FIELD actData) {
			string[] allEventGrid = null;
			if(data != null) {
				allEventGrid = data.map.Split(new char[] { ';' });
			} else {
				allEventGrid = actData.map.Split(new char[] { ';' });
			}
			for(int i = 0; i < allEventGrid.Length; i++) {
				string[] sp = allEventGrid[i].Split(new char[] { '|' });//坐标；事件id;战斗id
				string[] v2 = sp[0].Split(new char[] { ',' });//坐标
				Vector2 vec2 = new Vector2(int.Parse(v2[0]), int.Parse(v2[1]));//坐标
				if(mMazeGridDic.ContainsKey(vec2)) {
					int eventID = int.Parse(sp[1]);
					mMazeGridDic[vec2].SetEvent(eventID);//事件id赋值
					if(mMazeGridDic[vec2].mData != null) {
						// The event config's walk field must be exactly "1" for the cell to stay
						// walkable.
						mMazeGridDic[vec2].mCanWalk = mMazeGridDic[vec2].mData.walk == "1" ? true : false;
						// Events of the other types fill a 2x2 block. For (3,4), cells (3,5),
						// (4,4) and (4,5) get (3,4) as their parent, and (3,4) becomes the parent
						// grid that CheckRound looks for.
						if(mMazeGridDic[vec2].mData.type != 7
							&& mMazeGridDic[vec2].mData.type != 6
							&& mMazeGridDic[vec2].mData.type != 9) {
							//事件范围和是否可以行走
							for(int j = 0; j < 2; j++){
								for(int k = 0; k < 2; k++) {
									if(j == 0 && k == 0) continue;
									Vector2 round = new Vector2(vec2.x + j, vec2.y + k);
									if(mMazeGridDic.ContainsKey(round)) {
										mMazeGridDic[round].SetParent(mMazeGridDic[vec2]);
									}
								}
							}
							mMazeGridDic[vec2].mIsParent = true;
						}
					}
					// The battle id is stored and the grid is registered as an event even when
					// SetEvent left mData null.
					mMazeGridDic[vec2].mBattleID = int.Parse(sp[2]);
					mHasEventGrids.Add(mMazeGridDic[vec2]);
					mMazeGridDic[vec2].mHasEvent = true;
				}
				// Yields at i = 0, 20, 40 and so on to keep long maps from stalling a frame.
				if(i%20 == 0)yield return null;
			}

			// Every grid whose mHasEvent is still false after parsing counts as road.
			foreach(KeyValuePair<Vector2, MazeGrid> item in mMazeGridDic) {
				if(item.Value.mHasEvent == false) {
					mRoadGrid.Add(item.Value);
				}
			}
		}
		/// <summary>
		/// 开局是否已经被占领
		/// </summary>
		public void ChangeField(){
			//已经占领了的
			if(!string.IsNullOrEmpty(Dt.inst.dMaze.b)) {
				// dMaze.b lists occupied cells as "x,y" separated by ';'. These are looked up
				// without a ContainsKey check, so each one must lie inside the grid.
				string[] heros = Dt.inst.dMaze.b.Split(new char[] { ';' });
				for(int i = 0; i < heros.Length; i++) {
					Vector2 coord = new Vector2(UtilG.ConvertToInt32(heros[i].Split(new char[] { ',' })[0]), UtilG.ConvertToInt32(heros[i].Split(new char[] { ',' })[1]));
					mMazeGridDic[coord].SetEvent(1004);
				}
			}

			//迷宫开局已经探索过了的
			if(mFieldData != null && !string.IsNullOrEmpty(mFieldData.fog)) {
				// Cells listed in the field config's fog string start at state 0. The PlayerPrefs
				// unlock pass below runs afterwards and overrides them with state 1.
				string[] _fWign = mFieldData.fog.Split(new char[] { ';' });
				for(int i = 0; i < _fWign.Length; i++) {
					string[] _fDian = _fWign[i].Split(new char[] { ',' });//迷雾
					Vector2 coord = new Vector2(UtilG.ConvertToInt32(_fDian[0]), UtilG.ConvertToInt32(_fDian[1]));
					if(mMazeGridDic.ContainsKey(coord)) {
						mMazeGridDic[coord].mFogState = 0;
					}
				}
			}

			//高温迷宫开局已经探索过的
			if(mActFieldData != null && !string.IsNullOrEmpty(mActFieldData.fog)) {
				string[] _fWign = mActFieldData.fog.Split(new char[] { ';' });
				for(int i = 0; i < _fWign.Length; i++) {
					string[] _fDian = _fWign[i].Split(new char[] { ',' });//迷雾
					Vector2 coord = new Vector2(UtilG.ConvertToInt32(_fDian[0]), UtilG.ConvertToInt32(_fDian[1]));
					if(mMazeGridDic.ContainsKey(coord)) {
						mMazeGridDic[coord].mFogState = 0;
					}
				}
			}

			//中间主基地已经探索过的
			string _fUnlockNew = string.Empty;
			// The default unlock is an 8x8 block around the centre. For width 25, CeilToInt(12.5)
			// = 13, so x and y run from 9 to 16, giving 64 "x,y" entries. The trailing ';' is
			// removed.
			int _lCenter = Mathf.CeilToInt(mMapWidth / 2f);
			for(int i = _lCenter-4; i <= _lCenter+3; i++) {
				for(int j = _lCenter-4; j <= _lCenter + 3; j++) {
					_fUnlockNew += i + "," + j + ";";
				}
			}
			if(!string.IsNullOrEmpty(_fUnlockNew)) {
				_fUnlockNew = _fUnlockNew.Substring(0, _fUnlockNew.Length - 1);
			}

			string _fUnlock = string.Empty;
			if(mFieldData != null) {
				// Unlocked cells are saved per field id under "MAZE_UNLOCK". When nothing is saved
				// yet, the centre block is used, so a first visit reveals the middle of the map.
				_fUnlock = PlayerPrefs.GetString("MAZE_UNLOCK" + mFieldData.id, _fUnlockNew);
			} else if(mActFieldData != null) {
				_fUnlock = PlayerPrefs.GetString("MAZE_UNLOCK" + mActFieldData.id, _fUnlockNew);
			}

			if(!string.IsNullOrEmpty(_fUnlock)) {
				// Every saved or default coordinate that exists in the grid becomes state 1, which
				// is the state tap-to-walk accepts.
				string[] _fWign = _fUnlock.Split(new char[] { ';' });
				if(_fWign.Length > 0) {
					for(int i = 0; i < _fWign.Length; i++) {
						Vector2 coord = new Vector2(UtilG.ConvertToInt32(_fWign[i].Split(new char[] { ',' })[0]), UtilG.ConvertToInt32(_fWign[i].Split(new char[] { ',' })[1]));
						if(mMazeGridDic.ContainsKey(coord)) {
							mMazeGridDic[coord].mFogState = 1;
						}
					}
				}
			}

			//已经探索迷宫数组
			if(!string.IsNullOrEmpty(Dt.inst.dMaze.o)) {
				// dMaze.o lists explored event cells. Each one switches to its config's afterwar
				// event unless it holds event 1004, so the cell must exist and have mData.
				string[] _fWign = Dt.inst.dMaze.o.Split(new char[] { ';' });
				for(int i = 0; i < _fWign.Length; i++) {
					Vector2 coord = new Vector2(UtilG.ConvertToInt32(_fWign[i].Split(new char[] { ',' })[0]), UtilG.ConvertToInt32(_fWign[i].Split(new char[] { ',' })[1]));
					if(mMazeGridDic[coord].mEventID != 1004)
						mMazeGridDic[coord].SetEvent(UtilG.ConvertToInt32(mMazeGridDic[coord].mData.afterwar));
				}
			}
		}


		/// <summary>
		/// 添加MazeGrid类的数组
		/// </summary>
		public void AddGrid() {
			int sizeW = F_GRID_HEIGHT;
			int offH = 25;

			int mapWidth;
			int offY;
			// A friend home takes its width from dFhome.fxy and shifts the layout down by 240.
			// mMapWidth is left unchanged.
			if(mIsFriend) {
				mapWidth = Dt.inst.dFhome.fxy;
				offY = 240;
			}else {
				mapWidth = mMapWidth;
				offY = 0;
			}

			mMazeGridDic.Clear();
			// Cells are numbered row by row, and i is decoded as x = i % w, y = i / w.
			for(int i = 0; i < mapWidth * mapWidth; i++) {
				Vector2 key = new Vector2(i % mapWidth, i / mapWidth);
				// The formula reduces to screenX = 50(x - y) and screenY = offY - 25(x + y) - 25,
				// an isometric diamond. Cell (2,1) with offY 0 lands at (50, -100).
				Vector2 pos = new Vector3(i % mapWidth * sizeW - i / mapWidth * sizeW, 	offY - i * offH + i / mapWidth * offH * (mapWidth - 1) - offH);
				mMazeGridDic.Add(key, new MazeGrid(key, pos));
			}
		}
		/// <summary>
		/// 基地范围
		/// </summary>
		public void AddGridEvent() {
			// With no fstr, canOpenBid stays null and every building goes through the event and
			// parent setup.
			string[] canOpenBid = null;
			if(!string.IsNullOrEmpty(Dt.inst.dFhome.fstr)) {
				canOpenBid = Dt.inst.dFhome.fstr.Split(new char[] { ',' });
			}
			for(int i = 0; i < Dt.inst.dCsb.ts.Count; i++) {
				DNetCsb.CsbTs build = Dt.inst.dCsb.ts[i];
				Build target = UMain.mr.newBoard.mDicHadBuild[Dt.inst.dCsb.ts[i].bid];
				// Buildings with id 100002 or buildtype 5 are left out entirely. For the rest, the
				// entry cell comes from the 1-based "x,y" in build.z, shifted by -1.
				if(target.mData.id != 100002 && target.mData.buildtype != 5) {
					Vector2 coord = new Vector2(UtilG.ConvertToInt32(build.z.Split(new char[] { ',' })[0]) - 1, UtilG.ConvertToInt32(build.z.Split(new char[] { ',' })[1]) - 1);
					for(int j = 0; j < target.mUseGrids.Count; j++) {
						//主城不是父类
						if(target.mData.id != 100001 && target.mData.id != 100003) {//除去交易...
							// Buildings whose bid appears in fstr get no parent links and no entry
							// event, but their cells are still made unwalkable below.
							if(canOpenBid == null || canOpenBid != null && !canOpenBid.Contains(build.bid.ToString())) {
								//非入口格子是父类
								if(target.mUseGrids[j] != coord) {
									mMazeGridDic[new Vector2(target.mUseGrids[j].x - 1, target.mUseGrids[j].y - 1)].SetParent(mMazeGridDic[coord]);
								}
								else {
									mMazeGridDic[coord].mIsParent = true;
								}
							}
						}
						// Every cell the building uses becomes unwalkable, after the same 1-based
						// to 0-based shift.
						mMazeGridDic[new Vector2(target.mUseGrids[j].x - 1, target.mUseGrids[j].y - 1)].mCanWalk = false;
					}
					// Building 100001 gets no entry event. 100001 and 100003 also skip the parent
					// linking above.
					if(target.mData.id != 100001) {//入口格子添加事件
						if(canOpenBid == null || canOpenBid != null && !canOpenBid.Contains(build.bid.ToString())) {
							mMazeGridDic[coord].SetEvent(1001);
						}
					}
					// The entry cell is always blocked and records the building id.
					mMazeGridDic[coord].mCanWalk = false;
					mMazeGridDic[coord].mBid = Dt.inst.dCsb.ts[i].bid;
				}
			}
		}
		#endregion

		#region 触摸输入
		public void Tick() {
			// Nothing runs until the maze has started and the guide step is at least 26.
			if(!mIsMazeStart || UtilG.ConvertToInt32(Dt.inst.mguide.Split(new char[] { ',' })[2]) < 26)return;
			#region 战斗条件
			// The countdown only runs in a normal maze with no battle pending, and only while no
			// field talk is playing. At 60 fps, 15 seconds is about 900 frames.
			if(mBattleCountDown > 0 && !mHasBattle && !mIsFriend) {
				if(mFieldTalkGroup == null || mFieldTalkGroup.isFinish) {
					mBattleCountDown -= UnityEngine.Time.deltaTime;
					if(mBattleCountDown <= 0) {
						mHasBattle = true;
					}
				}
			}
			#endregion
			// Input is blocked when it is disabled and no auto-move is running, or when a battle
			// has started. While blocked, only the touch start is recorded, so a later release
			// measures distance from a fresh point.
			if(!mCanInput && !mIsAutoMoving || BattleMgr.inst.mIsStartBattle) {
				if(Input.touchCount > 0 && Input.touchCount < 2) {
					if(Input.GetTouch(0).phase == TouchPhase.Began) {         //记录2次位置的差
						mPreDragMousePos = Input.mousePosition;
						mStartDragMousePos = Input.mousePosition;
					}
				}
				return;
			}

			#region 缩放视角(好友迷宫禁止)
			// Zoom is handled only with two fingers and never in a friend maze. The starting
			// positions are captured on Began so that the first Moved frame compares against them.
			if(!mIsFriend&&Input.touchCount > 1) {
				Vector2 nPosition1;
				Vector2 nPosition2;
				if(Input.GetTouch(0).phase == TouchPhase.Began || Input.GetTouch(1).phase == TouchPhase.Began) {
					nPosition1 = Input.GetTouch(0).position;
					nPosition2 = Input.GetTouch(1).position;
					oldPosition1 = Input.GetTouch(0).position;
					oldPosition2 = Input.GetTouch(1).position;
				}
				if(Input.GetTouch(0).phase == TouchPhase.Moved || Input.GetTouch(1).phase == TouchPhase.Moved) {
					nPosition1 = Input.GetTouch(0).position;
					nPosition2 = Input.GetTouch(1).position;
					float size = Cam.instance.mCameraMaze.orthographicSize;

					float abc = isEnlarge(oldPosition1, oldPosition2, nPosition1, nPosition2);
					// Size drops by the change in finger spread times deltaTime times 0.03.
					// Spreading 100 pixels in a 0.016 s frame gives 0.048, so the view shrinks and
					// zooms in.
					size -= abc * Time.deltaTime * 0.03f;

					CameraLimit(Cam.instance.mCameraMaze.transform.position, size);//最大缩小视角到外边框

					Cam.instance.mCameraMaze.orthographicSize = size;
					// The camera is clamped with the unclamped size, and only then is the size
					// limited to the range 0.8 to 1.6.
					if(Cam.instance.mCameraMaze.orthographicSize >= 1.6f) {
						Cam.instance.mCameraMaze.orthographicSize = 1.6f;
					} else if(Cam.instance.mCameraMaze.orthographicSize <= 0.8f) {
						Cam.instance.mCameraMaze.orthographicSize = 0.8f;
					}
					oldPosition1 = nPosition1;
					oldPosition2 = nPosition2;
				}
			}
			#endregion

			#region //点击
			// A single-finger touch start resets all drag positions and, if no input mode is
			// active, begins a map drag.
			if(Input.touchCount > 0 && Input.touchCount < 2) {
				if(Input.GetTouch(0).phase == TouchPhase.Began) {         //记录2次位置的差
					mPreDragMousePos = Input.mousePosition;
					mStartDragMousePos = Input.mousePosition;
					mCurDragMousePos = Input.mousePosition;
					if(mCurInputType == InputType.None) {
						mPreDragMousePos = Input.mousePosition;
						mCurDragMousePos = Input.mousePosition;
						mCurInputType = InputType.DragMap;
					}
				}
			}
			#endregion

			#region 物品点击自动行走

			// Runs when either finger lifts. It ends the drag mode and decides whether the release
			// was a tap.
			if(Input.touchCount > 0) {
				if(Input.GetTouch(0).phase == TouchPhase.Ended || (Input.touchCount > 1 &&Input.GetTouch(1).phase == TouchPhase.Ended)) {
					mCurInputType = InputType.None;
					mCurDragMousePos = Input.mousePosition;
					float dis = Vector2.Distance(mCurDragMousePos, mPreDragMousePos);
					// Counts as a tap only when the pointer is within 15 pixels of the last
					// recorded drag position, no drag was flagged, input is allowed and the maze
					// camera exists.
					if(mIsGetOver&& dis <= 15f && !isDrag && mCanInput && Cam.instance.mCameraMaze != null) { //墙壁有遮挡关系，所以点击无事件
						Ray ray = Cam.instance.mCameraMaze.ScreenPointToRay(Input.mousePosition);
						RaycastHit hit;
						// Only colliders on Layer_UI tagged MapUI count. The maze window maps each
						// collider back to its grid.
						if(Physics.Raycast(ray, out hit, 10000f, 1 << LayerMask.NameToLayer("Layer_UI")) && hit.collider.gameObject.CompareTag("MapUI")) {
							MazeGrid grid = mWinMaze.mGridDic[hit.collider.gameObject];
							// Only state-1 (unlocked) cells start a walk. During an auto-move, the
							// tap is queued as the window's next target instead.
							if(grid.mFogState == 1) {
								if(!inst.mIsAutoMoving) {
									mWinMaze.AutoMoveToTargetPos(grid.mCoordinate, false);
								}else{
									mWinMaze.movingToBuild = false;
									mWinMaze.mHasNext = true;
									mWinMaze.mNextTarget = grid.mCoordinate;
								}
							}
						}
						if(!mIsAutoMoving && mIsClickBtn) {//自动寻路不设置这个
							SetClickBtn(false);
						}
					}
					// A release also restores mIsGetOver, which BattleWinBack cleared, unless a
					// battle is being prepared.
					if(!mIsReady2Battle && !mIsGetOver) {
						mIsGetOver = true;
					}
					isDrag = false;
				}
			}
			#endregion

			#region 地图拖动
			// Pans only with one finger, an active drag mode, outside friend mode and while
			// mCanDrag is set.
			if(Input.touchCount > 0 && Input.touchCount < 2) {
				if(Input.GetTouch(0).phase == TouchPhase.Moved && mCurInputType != InputType.None && !mIsFriend && mCanDrag) {
					mCurDragMousePos = Input.mousePosition;
					Vector3 un_delta = (mCurDragMousePos - mPreDragMousePos);

					float dis = Vector2.Distance(mCurDragMousePos, mPreDragMousePos);

					#region 匀速的拖动，优化拖动手感
					v3 = un_delta;
					#endregion

					// The camera moves opposite to the finger by delta × deltaTime × 0.06. A
					// 100-pixel move in 0.016 s shifts it about 0.096 units, and CameraLimit then
					// clamps the result.
					CameraLimit(Cam.instance.mCameraMaze.transform.position - un_delta * Time.deltaTime * 0.06f, Cam.instance.mCameraMaze.orthographicSize);

					mPreDragMousePos = Input.mousePosition;

					// The check uses only the distance moved since the previous frame, so a slow
					// drag may never set isDrag.
					if(dis > 15f) {
						isDrag = true;
						mPosIsRight = !true;
					}
				}
			}
			#endregion

			// The pending battle fires only when the actor is idle, no battle is running and no
			// auto-move is active.
			if(mHasBattle && !mIsFriend && mIsMoveFinished && !BattleMgr.inst.mIsStartBattle && !mIsAutoMoving) {
				//战斗引导
				if(UtilG.ConvertToInt32(Dt.inst.mguide.Split(new char[] { ',' })[2]) > 26) {
					if(BattleMgr.inst.mBattleForm == BattleMgr.BattleForm.Battle) {
						RgNetwork.SendHttp(UMain.mr, "action", "&key=k5&b=" + mCurActorGrid.x + "," + mCurActorGrid.y + "&a=1", 1);
					}else {
						RgNetwork.SendHttp(UMain.mr, "action", "&key=j5&b=" + mCurActorGrid.x + "," + mCurActorGrid.y + "&a=1", 1);
					}
				}
				// The flag is cleared even when the guide step skips the request. The countdown
				// stays at zero until RefreshAnLei resets it.
				mHasBattle = false;
			}
		}
		public void SetClickBtn(bool click) {
			mIsClickBtn = click;
		}

		#region 保底

		/// <summary>
		/// Result "4" ends the event at once. Any other value blocks input and passes the parsed
		/// number to the battle UI.
		/// </summary>
		public void StartAnLei(string rs) {
			if(rs == "4") {//获得保底事件
				AnLeiIsOver();
			} else {
				//通知UI
				inst.CantInput();
				UMain.mr.uWinBattle.StartAnLei(UtilG.ConvertToInt32(rs));
			}
		}

		/// <summary>
		/// Restarts the 15-second countdown, drops any pending battle and clears the UI's flag for
		/// this event.
		/// </summary>
		public void AnLeiIsOver() {
			RefreshAnLei();
			mHasBattle = false;
			if(UMain.mr.uWinBattle.mIsAnLei) {
				UMain.mr.uWinBattle.SetBattleIsAnLei(false);
			}
		}

		public void RefreshAnLei() {
			mBattleCountDown = 15f;
		}

		#endregion

		/// <summary>
		/// 检测那个格子是否可已移动过去
		/// 人物上下左右移动格子，判断是否移动，否则更改移动方向或者停止移动
		/// </summary>
		public void CheckNextGrid(Vector2 nextGrid) {
			// Targets outside the grid, and the actor's own cell, are ignored.
			if(mMazeGridDic.ContainsKey(nextGrid) && nextGrid != mCurActorGrid) {
				if(mMazeGridDic[nextGrid].mCanWalk && mCanInput) {
					MoveDirection nextMoveDir = MoveDirection.Left;
					// Direction checks run in order: larger x means Right, then smaller y means
					// Up, then larger y means Down, and anything else stays Left.
					if(nextGrid.x > mCurActorGrid.x) {
						nextMoveDir = MoveDirection.Right;
					} else if(nextGrid.y < mCurActorGrid.y) {
						nextMoveDir = MoveDirection.Up;
					} else if(nextGrid.y > mCurActorGrid.y) {
						nextMoveDir = MoveDirection.Down;
					}
					if(!mIsFriend) {
						ActorMove(nextGrid, nextMoveDir);
					}
				}else if(!mIsFriend && !mMazeGridDic[nextGrid].mCanWalk){
					AddMazeLogItem(3, string.Empty);
				}
			}
		}

		/// <summary>
		/// Fog is cleared and the bounds are updated for the target cell before the actor starts
		/// moving.
		/// </summary>
		public void ActorMove(Vector2 nextGrid, MoveDirection dir) {
			UpdateSmallFog(nextGrid, dir);//Tile破坏
			UpdateBigMove(nextGrid);//视角移动+边界移动+迷雾生成

			// mIsMoveFinished stays false until MoveFinished runs. Tick will not fire a pending
			// battle while it is false.
			mIsMoveFinished = false;
			mWinMaze.MoveActor(nextGrid, dir);
		}

		/// <summary>
		///检测是否放大了
		/// </summary>
		private float isEnlarge(Vector2 oP1, Vector2 oP2, Vector2 nP1, Vector2 nP2) {
			// Returns the new finger distance minus the old one. Going from 100 to 130 pixels
			// apart returns 30, which is positive when the fingers spread.
			float oldLen = Mathf.Sqrt((oP1.x - oP2.x) * (oP1.x - oP2.x) + (oP1.y - oP2.y) * (oP1.y - oP2.y));
			float newLen = Mathf.Sqrt((nP1.x - nP2.x) * (nP1.x - nP2.x) + (nP1.y - nP2.y) * (nP1.y - nP2.y));
			return newLen - oldLen;
		}

		/// <summary>
		/// Clamps the camera so that a view of half-extent size stays inside the four marker
		/// objects from AddLimitPoint, which must already exist. If both checks on one axis fire,
		/// the later one wins. Example: left marker at x = -3, size 1 and pos.x = -2.5 gives _a =
		/// 0.5 &lt; 1, so x becomes -2.
		/// </summary>
		public void CameraLimit(Vector3 basePos, float size) {//basePos传入的基础坐标 size是视野大小
			Vector3 pos = basePos;
			float _a = pos.x - MazeLeft.transform.position.x;
			float _b = pos.x - MazeRight.transform.position.x;
			float _c = pos.y - MazeUp.transform.position.y;
			float _d = pos.y - MazeDown.transform.position.y;

			float _a0 = size;
			float _b0 = -size;
			float _c0 = size;
			float _d0 = -size;

			#region 将视野边界对齐迷宫边界
			if(_b > _b0) {
				pos = new Vector3(MazeRight.transform.position.x + _b0, pos.y, 0);
			}
			if(_a < _a0) {
				pos = new Vector3(MazeLeft.transform.position.x + _a0, pos.y, 0);

			}
			if(_c > _d0) {
				pos = new Vector3(pos.x, MazeUp.transform.position.y + _d0, 0);

			}
			if(_d < _c0) {
				pos = new Vector3(pos.x, MazeDown.transform.position.y + _c0, 0);

			}
			#endregion
			Cam.instance.mCameraMaze.transform.position = pos;
		}
		/// <summary>
		/// Places four empty markers under the maze background at the diamond's extreme cells. They
		/// are padded 50 units sideways and 75 units vertically, and CameraLimit clamps against
		/// them.
		/// </summary>
		public void AddLimitPoint() {
			MazeUp = new GameObject();
			Vector2 v2 = mMazeGridDic[new Vector2(0, 0)].mLocalPosition;
			MazeUp.transform.parent = mWinMaze.tBg.tf;
			MazeUp.transform.localPosition = new Vector3(v2.x, v2.y + 25 + 50);

			MazeLeft = new GameObject();
			v2 = mMazeGridDic[new Vector2(0, mMapWidth - 1)].mLocalPosition;
			MazeLeft.transform.parent = mWinMaze.tBg.tf;
			MazeLeft.transform.localPosition = new Vector3(v2.x - 50, v2.y);

			MazeRight = new GameObject();
			v2 = mMazeGridDic[new Vector2(mMapWidth - 1, 0)].mLocalPosition;
			MazeRight.transform.parent = mWinMaze.tBg.tf;
			MazeRight.transform.localPosition = new Vector3(v2.x + 50, v2.y);

			MazeDown = new GameObject();
			v2 = mMazeGridDic[new Vector2(mMapWidth - 1, mMapWidth - 1)].mLocalPosition;
			MazeDown.transform.parent = mWinMaze.tBg.tf;
			MazeDown.transform.localPosition = new Vector3(v2.x, v2.y - 25 - 50);
		}

		#endregion

		#region 迷雾

		public void UpdateBigMove(Vector2 coor) {
			bool needUpdate = false;//判断发根战斗出过4为引导战斗的时候，小迷雾块被单独刷新了也更新迷雾
			// Only one edge moves per call, checked left, right, up, then down. For example, minX
			// = 5 and coor.x = 6 gives 1 < 2, so the fog moves left and minX becomes 4.
			if(coor.x - minX < 2 && minX >= 0) {
				needUpdate = true;
				mWinMaze.MoveBigFog(MoveDirection.Left);//屏幕迷雾移动块
				minX -= 1;//迷雾循环块
				if(minX <= 0) {
					mWinMaze.ChangeBigFogAlpha(MoveDirection.Left);
				}
			} else if(maxX - coor.x < 2 && maxX < mMapWidth) {
				needUpdate = true;
				mWinMaze.MoveBigFog(MoveDirection.Right);
				maxX += 1;
				if(maxX >= mMapWidth - 1) {
					mWinMaze.ChangeBigFogAlpha(MoveDirection.Right);
				}
			} else if(coor.y - minY < 2 && minY >= 0) {
				needUpdate = true;
				mWinMaze.MoveBigFog(MoveDirection.Up);
				minY -= 1;
				if(minY <= 0) {
					mWinMaze.ChangeBigFogAlpha(MoveDirection.Up);
				}
			} else if(maxY - coor.y < 2 && maxY < mMapWidth) {
				needUpdate = true;
				mWinMaze.MoveBigFog(MoveDirection.Down);//地图屏幕上看到的下循环迷雾移动
				maxY += 1;
				if(maxY >= mMapWidth - 1) {
					mWinMaze.ChangeBigFogAlpha(MoveDirection.Down);
				}
			}
			// When no bound moved, the fill below is skipped.
			if(!needUpdate) {
				return;
			}

			// Gives small fog to any newly covered state-0 cell inside the enlarged box.
			for(int i = minX; i <= maxX; i++) {
				for(int j = minY; j <= maxY; j++) {
					Vector2 coord = new Vector2(i, j);
					if(mMazeGridDic.ContainsKey(coord) && mMazeGridDic[coord].mFogState == 0 && !mMazeGridDic[coord].mHasSmallFog) {
						mMazeGridDic[coord].mHasSmallFog = true;
						mWinMaze.AddSmallFog(coord, mMazeGridDic[coord].mLocalPosition);
					}
				}
			}
		}

		public void UpdateSmallFog(Vector2 coor, MoveDirection dir) {
			int dirSize = 2;//方向
			string tempUnLockStr = string.Empty;
			// Rebuilds the same default centre block as ChangeField. That block is used when no
			// unlock string is saved for this field yet.
			int _lCenter = Mathf.CeilToInt(mMapWidth / 2f);
			for(int i = _lCenter - 4; i <= _lCenter + 3; i++) {
				for(int j = _lCenter - 4; j <= _lCenter + 3; j++) {
					tempUnLockStr += i + "," + j + ";";
				}
			}
			if(!string.IsNullOrEmpty(tempUnLockStr))
				tempUnLockStr = tempUnLockStr.Substring(0, tempUnLockStr.Length - 1);
			string _fUnlock = string.Empty;
			if(mFieldData != null) {
				_fUnlock = PlayerPrefs.GetString("MAZE_UNLOCK" + mFieldData.id, tempUnLockStr);
			} else if(mActFieldData != null) {
				_fUnlock = PlayerPrefs.GetString("MAZE_UNLOCK" + mActFieldData.id, tempUnLockStr);
			}
			// Parsing the saved list lets only coordinates not already in it be appended.
			List<Vector2> fs = new List<Vector2>();
			string[] _fWign = _fUnlock.Split(new char[] { ';' });
			for(int i = 0; i < _fWign.Length; i++) {
				fs.Add(new Vector2(UtilG.ConvertToInt32(_fWign[i].Split(new char[] { ',' })[0]), UtilG.ConvertToInt32(_fWign[i].Split(new char[] { ',' })[1])));
			}
			// Reveals a line of five cells two steps ahead, across the direction of travel. Moving
			// Right onto (10,7) reveals (12,5) through (12,9). No line is revealed at the map edge
			// in the direction of travel.
			if(dir == MoveDirection.Left && coor.x > 0) {//X--
				for(int y = (int)(coor.y - dirSize); y <= coor.y + dirSize; y++) {
					Vector2 coorFoward = new Vector2(coor.x - dirSize, y);
					if(mMazeGridDic.ContainsKey(coorFoward)) {
						mMazeGridDic[coorFoward].mFogState = 1;
						if(!fs.Contains(coorFoward)) {
							_fUnlock += ";" + coorFoward.x + "," + coorFoward.y;
						}
					}
					// The fog sprite is removed even for coordinates outside the grid.
					mWinMaze.DestroySmallFog(coorFoward);
				}
			} else if(dir == MoveDirection.Right && coor.x < mMapWidth - 1) {//X++
				for(int y = (int)(coor.y - dirSize); y <= coor.y + dirSize; y++) {
					Vector2 coorFoward = new Vector2(coor.x + dirSize, y);
					if(mMazeGridDic.ContainsKey(coorFoward)) {
						mMazeGridDic[coorFoward].mFogState = 1;
						if(!fs.Contains(coorFoward)) {
							_fUnlock += ";" + coorFoward.x + "," + coorFoward.y;
						}
					}
					mWinMaze.DestroySmallFog(coorFoward);
				}
			} else if(dir == MoveDirection.Up && coor.y > 0) {//Y--
				for(int x = (int)(coor.x - dirSize); x <= coor.x + dirSize; x++) {
					Vector2 coorFoward = new Vector2(x, coor.y - dirSize);
					if(mMazeGridDic.ContainsKey(coorFoward)) {
						mMazeGridDic[coorFoward].mFogState = 1;
						if(!fs.Contains(coorFoward)) {
							_fUnlock += ";" + coorFoward.x + "," + coorFoward.y;
						}
					}
					mWinMaze.DestroySmallFog(coorFoward);
				}
			} else if(dir == MoveDirection.Down && coor.y < mMapWidth - 1) {//Y++
				for(int x = (int)(coor.x - dirSize); x <= coor.x + dirSize; x++) {
					Vector2 coorFoward = new Vector2(x, coor.y + dirSize);
					if(mMazeGridDic.ContainsKey(coorFoward)) {
						mMazeGridDic[coorFoward].mFogState = 1;
						if(!fs.Contains(coorFoward)) {
							_fUnlock += ";" +  coorFoward.x + "," + coorFoward.y;
						}
					}
					mWinMaze.DestroySmallFog(coorFoward);
				}
			}
			// The extended list is saved under the field id, or under the activity field id when
			// no field config is set.
			if(!string.IsNullOrEmpty(_fUnlock)) {
				if(mFieldData != null) {
					PlayerPrefs.SetString("MAZE_UNLOCK" + mFieldData.id, _fUnlock);
				} else {
					PlayerPrefs.SetString("MAZE_UNLOCK" + mActFieldData.id, _fUnlock);
				}
			}
		}

		/// <summary>
		/// 检查规定范围内的格子，需要生成迷雾块
		/// </summary>
		public void CheckSmallFog(Vector2 coor) {
			// Checks the eight neighbours, skipping any outside the map.
			for(int x = (int)(coor.x - 1); x <= (int)(coor.x + 1); x++) {
				for(int y = (int)(coor.y - 1); y <= (int)(coor.y + 1); y++) {
					if(x < 0 || y < 0 || x > mMapWidth - 1 || y > mMapWidth - 1) {
						continue;
					}
					if(x == coor.x && y == coor.y) {
						continue;
					}
					Vector2 coord = new Vector2(x, y);
					// Neighbours that got no new sprite, because they are unlocked or already
					// fogged, widen the bounds to include them.
					if(!AddSmallFog(coord)) {
						if(coord.x < minX) {
							minX = (int)coord.x;
						}
						if(coord.x > maxX) {
							maxX = (int)coord.x;
						}
						if(coord.y < minY) {
							minY = (int)coord.y;
						}
						if(coord.y > maxY) {
							maxY = (int)coord.y;
						}
					}
				}
			}
		}

		/// <summary>
		/// 设置生成小迷雾块
		/// </summary>
		private bool AddSmallFog(Vector2 coor) {
			// A sprite is added at most once per cell, and only to state-0 cells. The return value
			// is true only when a sprite was actually created.
			if(mMazeGridDic.ContainsKey(coor) && mMazeGridDic[coor].mFogState == 0 && !mMazeGridDic[coor].mHasSmallFog) {
				mMazeGridDic[coor].mHasSmallFog = true;
				mWinMaze.AddSmallFog(coor, mMazeGridDic[coor].mLocalPosition);
				return true;//需要更新
			}
			return false;
		}
		#endregion

		public void BattleWinBack(bool isFriendBattleEnd = false) {
			// Friend battles restore the scene camera and refresh the friend window's event
			// markers. A normal maze shows the maze UI again.
			if(mIsFriend) {
				UMain.mr.uWinBattle.SetSceneCam(true);
				UMain.mr.uWinBattle.mWinCont = UtilG.Destory(UMain.mr.uWinBattle.mWinCont);
				UMain.mr.uWinBattle.mWinCont = null;
				if(UMain.mr.uWinFriendHome != null && isFriendBattleEnd) {
					UMain.mr.uWinFriendHome.BuildEventSign(true);
					UMain.mr.uWinFriendHome.UpdateEventNum();
				}

			}else{
				UMain.mr.uWinBattle.ShowMazeUI();
			}

			// Resets the countdown, then recomputes the adjacent parents because the event just
			// played may have changed them.
			AnLeiIsOver();
			CheckRound();
			mIsReady2Battle = false;
			// Tick sets this back to true on the next touch release.
			mIsGetOver = false;
			inst.CanInput();
			if(mTalkID != -1) {
				mFieldTalkGroup = TalkMgr.inst.AddTalkGroups(mTalkID, -1, false);
				mTalkID = -1;
			}
		}

		public void MoveFinished(Vector2 targetGrid) {
			// The position is updated even after the maze has ended. Only the neighbour check and
			// re-enabling input are skipped.
			mCurActorGrid = targetGrid;
			if(mIsMazeEnd) {
				return;//防止timerOut后再退出再更新
				
			}
			CheckRound();
			mIsMoveFinished = true;
			inst.CanInput();
		}

		/// <summary>
		/// 查找周围的父节点
		/// </summary>
		public void CheckRound() {
			// Keeps the previous parents so that those no longer adjacent can be made unclickable
			// afterwards.
			Dictionary<Vector2, MazeGrid> _ll = new Dictionary<Vector2, MazeGrid>();
			if(parentsDic!=null)
			foreach(KeyValuePair<Vector2, MazeGrid> item in parentsDic) {
				_ll.Add(item.Key, item.Value);
			}

			if(parentsDic != null) {
				parentsDic.Clear();
				parentsDic = null;
			}
			parentsDic = new Dictionary<Vector2, MazeGrid>();

			for(int x = -1; x < 2; x++) {
				for(int y = -1; y < 2; y++) {
					Vector2 coord = new Vector2(mCurActorGrid.x + x, mCurActorGrid.y+y);
					if(mMazeGridDic.ContainsKey(coord)) {
						// Each of the eight neighbours contributes its parent grid, or itself if
						// it is a parent. ContainsValue stops a 2x2 event from being added twice.
						if(x == 0 && y == 0)continue;
						 MazeGrid parent = null;
						if(mMazeGridDic[coord].mParentGrid != null) {
							parent = mMazeGridDic[coord].mParentGrid;
						} else if(mMazeGridDic[coord].mIsParent) {
							parent = mMazeGridDic[coord];
						}
						if(parent != null && !parentsDic.ContainsValue(parent)) {
							//日志添加
							if(parent.mData != null && !mIsFriend) {
								// Event types 1, 2, 3, 5 and 8 log ids 5 to 9 respectively, and
								// other types log nothing. These log ids are kept only one time in
								// five.
								switch(parent.mData.type) {
									case 1:
										AddMazeLogItem(5, parent.mData.name);
										break;
									case 2:
										AddMazeLogItem(6, parent.mData.name);
										break;
									case 3:
										AddMazeLogItem(7, parent.mData.name);
										break;
									case 5:
										AddMazeLogItem(8, parent.mData.name);
										break;
									case 8:
										AddMazeLogItem(9, parent.mData.name);
										break;
								}
							}

							parentsDic.Add(parent.mCoordinate,parent);
						}
					}
				}
			}

			// Friend mode skips click toggling and fog reveal.
			if(!mIsFriend) {
				foreach(KeyValuePair<Vector2, MazeGrid> item in _ll) {
					if(!parentsDic.ContainsKey(item.Key)) {
						item.Value.mCanClick = false;
					}
				}

				if(parentsDic.Count > 0) {
					foreach(KeyValuePair<Vector2, MazeGrid> item in parentsDic) {
						// Unlocks a 4x4 block from -1 to +2 around each parent, which is its 2x2
						// event plus a one-cell ring. A parent at (3,4) reveals x 2..5 and y 3..6,
						// 16 cells, and each of them may push a fog bound out.
						for(int x = -1; x <3; x++) {
							for(int y = -1; y <3; y++) {
								Vector2 coord = new Vector2(item.Key.x + x, item.Key.y + y);
								if(mMazeGridDic.ContainsKey(coord)) {
									mMazeGridDic[coord].mFogState = 1;//解锁迷雾
									mWinMaze.DestroySmallFog(coord);
									UpdateBigMove(coord);//视角移动+边界移动+迷雾生成
								}
							}
						}
						item.Value.mCanClick = true;
					}
				}
			}
		}

		/// <summary>
		/// 寻找路径到目标点
		/// </summary>
		/// <param name="targetGrid"></param>
		/// <returns></returns>
		public List<Vector2> FindRoad(Vector2 targetGrid) {
			List<List<Vector2>> rsList = new List<List<Vector2>>();
			// Unless the window is walking to a building, this is a plain A* path to the target
			// cell.
			if(UMain.mr.uWinMaze != null && !UMain.mr.uWinMaze.movingToBuild) {
				return AStarMgr.inst.GetPathByEnd(new Point((int)mCurActorGrid.x, (int)mCurActorGrid.y), new Point((int)targetGrid.x, (int)targetGrid.y), true, false);
			}
			// For a building, looks for walkable cells in the 4x4 area around the target.
			for(int x = -1; x < 3; x++) {
				for(int y = -1; y < 3; y++) {
					Vector2 nullTargetGrid = new Vector2(targetGrid.x + x, targetGrid.y + y);
					if(mMazeGridDic.ContainsKey(nullTargetGrid)) {
						if(mMazeGridDic[nullTargetGrid].mCanWalk) {
							// If the actor already stands on such a cell, the result is null,
							// meaning no walk is needed.
							if(nullTargetGrid == mCurActorGrid) {
								return null;
							}
							List<Vector2> path = AStarMgr.inst.GetPathByEnd(new Point((int)mCurActorGrid.x, (int)mCurActorGrid.y), new Point((int)nullTargetGrid.x, (int)nullTargetGrid.y), true, false);
							if(path != null) {
								rsList.Add(path);
							}
						}
					}
				}
			}
			if(rsList.Count == 0) {
				return null;
			}
			int index = 0;
			// Picks the shortest path. On equal lengths the later path wins because of the <=
			// comparison. The result is null when no path was found.
			for(int i = 0; i < rsList.Count; i++) {
				if(rsList[i].Count <= rsList[index].Count) {
					index = i;
				}
			}
			return rsList[index];
		}

		/// <summary>
		///这个是战斗迷宫的事件启动  星球探索
		/// </summary>
		public void StartEvent(Vector2 vec2) {
			// When building clicks are disabled, nothing is stored and no request is sent.
			if(!mCanClickBuild) {
				return;
			}
			mNowEventGrid = mMazeGridDic[vec2];
			// Input stays blocked until CanInput is called, as BattleWinBack and MoveFinished do.
			inst.CantInput();
			UnityEngine.Debug.Log("事件点击K5/j5");
			if(BattleMgr.inst.mBattleForm == BattleMgr.BattleForm.Battle) {
				RgNetwork.SendHttp(UMain.mr, "action", "&key=k5&b=" + mCurActorGrid.x + "," + mCurActorGrid.y + "&d=" + vec2.x + "," + vec2.y, 0);
			}else {
				RgNetwork.SendHttp(UMain.mr, "action", "&key=j5&b=" + mCurActorGrid.x + "," + mCurActorGrid.y + "&d=" + vec2.x + "," + vec2.y, 0);
			}

		}

		public void ShowBattleEvent() {
			// Requires mNowEventGrid from StartEvent. For type 11 the battle id comes from the
			// first field of dMaze.g instead of the map config.
			if(mNowEventGrid.mData.type == 11) {
				mNowEventGrid.mBattleID = int.Parse(Dt.inst.dMaze.g.Split(new char[] { ',' })[0]);
			}
			UMain.mr.uWinBattle.ShowMazeEvent(mNowEventGrid.mBattleID);
		}
	}
}
