/*
 * Finds grid paths with A* over two walkable sets: home-screen road and plaza cells collected by
 * InitRoad, and maze cells copied by InitMazeCache. For the home screen the order is InitCache or
 * ClearCache, then InitRoad for each building, then CalRoadPath per building, which needs the
 * finished mRoads and stores each found path by bid. RandomNewPath then hands a new walker either
 * one of those stored paths or a fresh route to a random plaza cell. FindPath searches eight
 * neighbours at cost 10 straight and 14 diagonal, and returns cells end first, start last.
 */
using System.Collections.Generic;
using UnityEngine;

namespace com.rg.VeldeTor
{
	/// <summary>
	/// 寻路管理器(A*).
	/// 主页: 道路建筑(road == 1)和广场的格子可走, 每个建筑从本部出入口 mMainBuildOrigin 到自己
	/// 门口 outPos 算一条路, 走不到的建筑不能收获; 小人沿这些路走.
	/// 迷宫: mCanWalk 的格子可走.
	/// 路径的终点在前, 起点在最后(Actor 从最后一个点出发).
	/// </summary>
	public class AStarMgr
	{
		private static AStarMgr mInstance = null;
		public static AStarMgr inst
		{
			get
			{
				// Created on first access; the setter can replace or clear it, after which the
				// next get makes a new one.
				if (mInstance == null) mInstance = new AStarMgr();
				return mInstance;
			}
			set { mInstance = value; }
		}

		public static AStarMgr Init()
		{
			return inst;
		}

		//直走一格的代价, 斜走一格的代价
		private const int COST_STRAIGHT = 10;
		private const int COST_DIAGONAL = 14;
		//广场
		private const int PLAZA_ID = 100002;

		/// <summary>
		/// 本部的出入口格子, 各建筑的路都从这里出发.
		/// </summary>
		public Vector2 mMainBuildOrigin = Vector2.zero;
		/// <summary>
		/// 广场上的格子.
		/// </summary>
		public List<Vector2> mPlazaRoad = new List<Vector2>();

		//主页可走的格子: 道路和广场
		private HashSet<Vector2> mRoads = new HashSet<Vector2>();
		//bid -> 本部到该建筑门口的路
		private Dictionary<int, List<Vector2>> mBuildPaths = new Dictionary<int, List<Vector2>>();
		//迷宫可走的格子
		private HashSet<Vector2> mMazeGrids = new HashSet<Vector2>();

		/// <summary>
		/// 至少有一个建筑和本部连通.
		/// </summary>
		public bool HasBuildPath
		{
			get { return mBuildPaths.Count > 0; }
		}

		#region 主页
		/// <summary>
		/// 载入主页前清空主页的寻路数据.
		/// </summary>
		public void InitCache()
		{
			ClearCache();
			mMainBuildOrigin = Vector2.zero;
		}

		/// <summary>
		/// 清空道路和已算好的路, 之后重新 InitRoad, CalRoadPath.
		/// </summary>
		public void ClearCache()
		{
			mRoads.Clear();
			// Replaced rather than cleared, so a list a caller already took keeps its cells.
			mPlazaRoad = new List<Vector2>();
			mBuildPaths.Clear();
		}

		/// <summary>
		/// 道路和广场的格子记为可走.
		/// </summary>
		public void InitRoad(Build _build)
		{
			// Only road buildings (road == 1) and the plaza add cells; any other building leaves
			// the walkable set unchanged.
			if (_build.mData.road != 1 && _build.mData.id != PLAZA_ID)
			{
				return;
			}
			List<Vector2> tRoad = CalRoad(_build);
			for (int i = 0; i < tRoad.Count; i++)
			{
				mRoads.Add(tRoad[i]);
			}
			if (_build.mData.id == PLAZA_ID)
			{
				mPlazaRoad = tRoad;
			}
		}

		/// <summary>
		/// 建筑上可走的格子(主页坐标, 从1开始).
		/// </summary>
		public List<Vector2> CalRoad(Build _build)
		{
			return new List<Vector2>(_build.mUseGrids);
		}

		/// <summary>
		/// 配置的 "x,y" 偏移(如 refresh1), 空则为0.
		/// </summary>
		public Vector2 GetBuildRoad(string _refresh)
		{
			// A comma is needed: "3" gives zero, and "3,4,5" uses only the first two parts.
			if (string.IsNullOrEmpty(_refresh) || !_refresh.Contains(","))
			{
				return Vector2.zero;
			}
			string[] tXY = _refresh.Split(',');
			return new Vector2(tXY[0].ConvertToInt32(), tXY[1].ConvertToInt32());
		}

		/// <summary>
		/// 从 _origin 沿道路到建筑门口找路; 找到则记下, 建筑可收获, 否则标记为走不到.
		/// 没有门口(walkfield 为空)的建筑不需要路.
		/// </summary>
		public void CalRoadPath(Build _build, Vector2 _origin, bool _isIgnoreCorner)
		{
			// An empty walkGrid gets the same CantReachBuild(true) call as a found path, and no
			// entry is stored or removed.
			if (string.IsNullOrEmpty(_build.walkGrid))
			{
				_build.CantReachBuild(true);
				return;
			}
			// Casting truncates the float coordinates; start and end need not be in mRoads,
			// because IsWalk always admits them.
			List<Vector2> tPath = FindPath(new Point((int)_origin.x, (int)_origin.y),
				new Point((int)_build.outPos.x, (int)_build.outPos.y), mRoads, _isIgnoreCorner);
			if (tPath != null)
			{
				mBuildPaths[_build.mBid] = tPath;
			}
			else
			{
				// Removing the entry on failure keeps a path from an earlier calculation out of
				// RandomNewPath.
				mBuildPaths.Remove(_build.mBid);
			}
			_build.CantReachBuild(tPath != null);
		}

		/// <summary>
		/// 给新小人一条路. _aim 为0时取一个随机连通建筑的路; 否则(或没有连通的建筑时)
		/// 从 _aim(或本部出入口)走到广场上随机一格.
		/// </summary>
		public BuildPathKvp RandomNewPath(Vector2 _aim)
		{
			if (_aim == Vector2.zero && mBuildPaths.Count > 0)
			{
				// Random.Range with ints excludes the upper bound; counting down the enumeration
				// picks entry tIndex, so tIndex 1 of 3 picks the second entry.
				int tIndex = Random.Range(0, mBuildPaths.Count);
				foreach (KeyValuePair<int, List<Vector2>> kvp in mBuildPaths)
				{
					if (tIndex-- == 0)
					{
						BuildPathKvp tBuildKvp = new BuildPathKvp(kvp.Key, kvp.Value);
						tBuildKvp.mIsRandomBuild = true;
						return tBuildKvp;
					}
				}
			}
			Vector2 tStart = _aim == Vector2.zero ? mMainBuildOrigin : _aim;
			List<Vector2> tPath = null;
			if (mPlazaRoad.Count > 0)
			{
				// 终点不取起点所在的格子
				Vector2 tEnd = mPlazaRoad[Random.Range(0, mPlazaRoad.Count)];
				if (tEnd == tStart && mPlazaRoad.Count > 1)
				{
					// Shifts by 1 to Count-1 places so the start cell is skipped: with 5 cells and
					// the start at index 3, an offset of 4 gives (3+4)%5 = 2.
					tEnd = mPlazaRoad[(mPlazaRoad.IndexOf(tEnd) + Random.Range(1, mPlazaRoad.Count)) % mPlazaRoad.Count];
				}
				tPath = FindPath(new Point((int)tStart.x, (int)tStart.y), new Point((int)tEnd.x, (int)tEnd.y), mRoads, false);
			}
			if (tPath == null)
			{
				tPath = new List<Vector2>();
				// This path has the start as its only point, and AIController.Arrive sets an actor
				// on such a path Idle.
				tPath.Add(tStart);
			}
			return new BuildPathKvp(UMain.mr.newBoard != null ? UMain.mr.newBoard.plazeBid : -1, tPath);
		}
		#endregion

		#region 迷宫
		/// <summary>
		/// 迷宫载入完成后记下可走的格子.
		/// </summary>
		public void InitMazeCache()
		{
			mMazeGrids.Clear();
			foreach (KeyValuePair<Vector2, MazeGrid> item in MazeMgr.inst.mMazeGridDic)
			{
				if (item.Value.mCanWalk)
				{
					mMazeGrids.Add(item.Key);
				}
			}
		}
		#endregion

		/// <summary>
		/// 起点到终点的路, 终点在前, 起点在最后; 走不到返回null.
		/// _isMaze 在迷宫格子上找, 否则在主页道路上找; _isIgnoreCorner 允许斜走时擦过不可走的格子.
		/// </summary>
		public List<Vector2> GetPathByEnd(Point _start, Point _end, bool _isMaze, bool _isIgnoreCorner)
		{
			return FindPath(_start, _end, _isMaze ? mMazeGrids : mRoads, _isIgnoreCorner);
		}

		/// <summary>
		/// A*: 每次从开启列表取F最小的点, 周围8格中可到达的点加入开启列表或更新为更近的路.
		/// 起点和终点本身不要求可走.
		/// </summary>
		private List<Vector2> FindPath(Point _start, Point _end, HashSet<Vector2> _walk, bool _isIgnoreCorner)
		{
			List<Point> tOpenList = new List<Point>();
			List<Point> tCloseList = new List<Point>();
			// The caller's start Point is reset so GetPath stops at it; a leftover ParentPoint
			// would extend the path past the start.
			_start.ParentPoint = null;
			_start.G = 0;
			_start.H = CalcH(_start.X, _start.Y, _end);
			_start.CalcF();
			tOpenList.Add(_start);
			while (tOpenList.Count > 0)
			{
				Point tPoint = tOpenList.MinPoint();
				tOpenList.Remove(tPoint);
				tCloseList.Add(tPoint);
				// The goal is tested when it is taken off the open list, not when first seen, so a
				// cheaper route found later can still replace it.
				if (tPoint.X == _end.X && tPoint.Y == _end.Y)
				{
					return GetPath(tPoint);
				}
				for (int dx = -1; dx <= 1; dx++)
				{
					for (int dy = -1; dy <= 1; dy++)
					{
						if (dx == 0 && dy == 0)
						{
							continue;
						}
						int x = tPoint.X + dx;
						int y = tPoint.Y + dy;
						// Closed points are never reopened; CanReach applies the walkable and
						// corner rules.
						if (tCloseList.Exists(x, y) || !CanReach(_walk, _start, _end, tPoint, x, y, _isIgnoreCorner))
						{
							continue;
						}
						int tG = tPoint.G + ((dx != 0 && dy != 0) ? COST_DIAGONAL : COST_STRAIGHT);
						Point tNext = tOpenList.Get(new Point(x, y));
						if (tNext == null)
						{
							tNext = new Point(x, y);
							tNext.ParentPoint = tPoint;
							tNext.G = tG;
							tNext.H = CalcH(x, y, _end);
							tNext.CalcF();
							tOpenList.Add(tNext);
						}
						else if (tG < tNext.G)
						{
							tNext.ParentPoint = tPoint;
							tNext.G = tG;
							tNext.CalcF();
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// 斜走时两侧的直走格子都要可走, 除非 _isIgnoreCorner.
		/// </summary>
		private bool CanReach(HashSet<Vector2> _walk, Point _start, Point _end, Point _from, int x, int y, bool _isIgnoreCorner)
		{
			if (!IsWalk(_walk, _start, _end, x, y))
			{
				return false;
			}
			if (x != _from.X && y != _from.Y && !_isIgnoreCorner)
			{
				// Stepping from (2,2) to (3,3) also needs (3,2) and (2,3) to be walkable, so a
				// diagonal cannot cut between two blocked corners.
				return IsWalk(_walk, _start, _end, x, _from.Y) && IsWalk(_walk, _start, _end, _from.X, y);
			}
			return true;
		}

		private bool IsWalk(HashSet<Vector2> _walk, Point _start, Point _end, int x, int y)
		{
			return (x == _start.X && y == _start.Y) || (x == _end.X && y == _end.Y) || _walk.Contains(new Vector2(x, y));
		}

		/// <summary>
		/// 到终点的估计代价: 能斜走的步数按斜走算, 其余直走.
		/// </summary>
		private int CalcH(int x, int y, Point _end)
		{
			int tDx = Mathf.Abs(_end.X - x);
			int tDy = Mathf.Abs(_end.Y - y);
			// Octile estimate: dx 3 and dy 1 give 14*1 + 10*(3-1) = 34, never more than the real
			// cost on an open grid.
			return COST_DIAGONAL * Mathf.Min(tDx, tDy) + COST_STRAIGHT * (Mathf.Max(tDx, tDy) - Mathf.Min(tDx, tDy));
		}

		/// <summary>
		/// 从终点沿来时的点回到起点.
		/// </summary>
		private List<Vector2> GetPath(Point _end)
		{
			List<Vector2> tPath = new List<Vector2>();
			for (Point p = _end; p != null; p = p.ParentPoint)
			{
				tPath.Add(new Vector2(p.X, p.Y));
			}
			return tPath;
		}
	}
}
