using System.Collections;
using UnityEngine;

namespace com.rg.VeldeTor
{
	/// <summary>
	/// 场景载入管理: UWinLoad 打开时 StartLoading, 载入中 Tick 推进进度条, 场景的载入任务
	/// 结束后 LoadEnd 关闭载入界面, 标记载入完成, 让暂停的新手引导继续, 建自己主页的菜单按钮, 再打开载入前要求的窗口.
	/// </summary>
	public class SceneMgr
	{
		// VeldeTor 不单独初始化, 第一次用到时即有
		private static SceneMgr mInstance = null;
		public static SceneMgr inst { get { if(mInstance == null) mInstance = new SceneMgr(); return mInstance; } }

		/// <summary>
		/// 载入进度满格的值, UWinLoad 按它换算进度条.
		/// </summary>
		public const float LOAD_FULL = 8f;
		/// <summary>
		/// 载入完成后的进度值, 新手引导等它才开始.
		/// </summary>
		public const float LOAD_FINISHED = 101f;

		/// <summary>
		/// 载入中从 0 涨到 LOAD_FULL, 载入完成为 LOAD_FINISHED.
		/// </summary>
		public float progress = 0f;
		//场景已载入完成
		public bool isFinished = false;
		//载入完成后打开: 卡册, 宿舍, 素材背包, 道具背包, 登录后的签到
		public bool isShowCard;
		public bool isShowDorm;
		public bool isShowResBag;
		public bool isShowItemBag;
		public bool isLogin;

		bool mIsLoading = false;

		public void StartLoading()
		{
			mIsLoading = true;
			isFinished = false;
			progress = 0f;
		}

		/// <summary>
		/// 载入中每秒进度加1, 到满格为止(载入界面最多显示99%, 等LoadEnd收尾).
		/// </summary>
		public void Tick()
		{
			if (!mIsLoading)
			{
				return;
			}
			if (progress < LOAD_FULL)
			{
				progress = Mathf.Min(progress + Time.deltaTime, LOAD_FULL);
			}
			if (UMain.mr != null && UMain.mr.uWinLoad != null)
			{
				UMain.mr.uWinLoad.UpdateProgress();
			}
		}

		/// <summary>
		/// 由任务运行: 等场景的载入任务(迷宫为 MazeMgr.mLoadTask, 主页为 newBoard.mLoadTask)
		/// 结束, 关闭载入界面, 然后打开载入前要求的窗口.
		/// </summary>
		public IEnumerator LoadEnd(bool _isMaze = true)
		{
			// 调用者开任务后才设置 isShowXX 等标记, 先等一帧
			yield return null;
			ITask tLoadTask = null;
			if (_isMaze)
			{
				tLoadTask = MazeMgr.inst.mLoadTask;
			}
			else if (UMain.mr.newBoard != null)
			{
				tLoadTask = UMain.mr.newBoard.mLoadTask;
			}
			if (tLoadTask != null)
			{
				yield return new _WaitTask(tLoadTask);
			}

			progress = LOAD_FULL;
			if (UMain.mr.uWinLoad != null)
			{
				UMain.mr.uWinLoad.UpdateProgress();
				UMain.mr.uWinLoad.CloseWin();
			}
			mIsLoading = false;
			progress = LOAD_FINISHED;
			isFinished = true;
			// 等场景载入的新手引导步骤(进迷宫, 进好友家)继续
			if (LessonMgr.inst.mCurLesson != null && LessonMgr.inst.mCurLesson.mCurStep != null && LessonMgr.inst.mCurLesson.mCurStep.mPause)
			{
				LessonMgr.inst.mCurLesson.SetPause(false);
			}

			// 自己主页的菜单按钮: SetHome 建 Menu 时建筑未载入, 引导进度(mguide)也还没存, 载入完成后再建
			if (!_isMaze && Cf.MINE_OR_FRIEND)
			{
				UMain.mr.menu.AddMenuBtns();
			}

			ShowAfterLoad();
		}

		void ShowAfterLoad()
		{
			if (isShowCard)
			{
				isShowCard = false;
				RgNetwork.SendHttp(UMain.mr, "gacha", "", 0);
			}
			else if (isShowDorm)
			{
				isShowDorm = false;
				RgNetwork.SendHttp(UMain.mr, "dorm", "", 1);
			}
			else if (isShowResBag)
			{
				isShowResBag = false;
				RgNetwork.SendHttp(UMain.mr, "bag", "", 3);
			}
			else if (isShowItemBag)
			{
				isShowItemBag = false;
				RgNetwork.SendHttp(UMain.mr, "bag", "", 0);
			}
			else if (isLogin)
			{
				isLogin = false;
				// 登录后弹出签到(新手引导进行中不弹)
				if (LessonMgr.inst.mCurLesson == null)
				{
					RgNetwork.SendHttp(UMain.mr, "signin", "", 0);
				}
			}

			// 载入中到达的升级提示, 载入完成且没有对话时补上
			if (Dt.inst.dlevelup > 1 && TalkMgr.inst.mCurTalkGroup == null && UMain.mr.newBoard != null)
			{
				RgDataGet.LevelUp(UMain.mr, Dt.inst.dlevelpl);
			}
		}
	}
}
