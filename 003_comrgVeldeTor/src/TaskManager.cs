/*
 * Runs coroutines as tasks kept in two lists: new tasks wait in mNewTasks, Tick moves them into
 * mTasks and steps each unfinished one, and PostTick drops finished tasks from both lists. Each
 * SimpleTask keeps a stack of nested enumerators and the object it last yielded. Its Tick returns
 * early while that wait is pending and otherwise calls Step, which drives the top enumerator until
 * it yields something to wait on or the stack empties. StopTask only flags a task through OnStop,
 * so the task is removed at the next PostTick.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace com.rg.VeldeTor
{
	/// <summary>
	/// 协程任务管理器. RunSimpleTask 开的任务从下一帧的 Tick 起执行 (调用者可以先把任务要用的
	/// 东西建好), VeldeTor.Update 每帧 Tick 推进一次, LateUpdate 的 PostTick 移除已结束的任务.
	/// yield return null 等一帧, new _Wait(秒) 按帧时间等待, new _WaitTask(任务或协程) 等它结束.
	/// </summary>
	public class TaskManager
	{
		public static TaskManager inst;

		/// <summary>
		/// Creates the single instance on the first call; later calls return the same one.
		/// </summary>
		public static TaskManager Init()
		{
			if (inst == null)
			{
				inst = new TaskManager();
			}
			return inst;
		}

		//运行中的任务
		List<ITaskRun> mTasks = new List<ITaskRun>();
		//新开的任务, 下一次Tick开头并入mTasks(Tick中开任务不改动正在遍历的列表)
		List<ITaskRun> mNewTasks = new List<ITaskRun>();

		/// <summary>
		/// 开一个协程任务. _userData 由调用者自定, 从 ITask.UserData 读回.
		/// </summary>
		public ITask RunSimpleTask(IEnumerator _routine, uint _userData = 0)
		{
			SimpleTask tTask = new SimpleTask(_routine, _userData);
			mNewTasks.Add(tTask);
			// Start records the current frame, so a task started before this frame's Tick is still
			// skipped until the next frame.
			tTask.Start();
			return tTask;
		}

		/// <summary>
		/// 停止任务: 不再推进, 协程的 finally 照常执行, 等它的 _WaitTask 随即结束.
		/// </summary>
		public void StopTask(ITask _task, object _reason = null)
		{
			ITaskRun tTask = _task as ITaskRun;
			if (tTask == null || tTask.IsFinished)
			{
				return;
			}
			tTask.OnStop(_reason);
		}

		public void Tick()
		{
			if (mNewTasks.Count > 0)
			{
				mTasks.AddRange(mNewTasks);
				mNewTasks.Clear();
			}
			// 只推进本次Tick开始时已有的任务, 推进中新开的任务留到下一帧
			int tCount = mTasks.Count;
			for (int i = 0; i < tCount; i++)
			{
				if (!mTasks[i].IsFinished)
				{
					mTasks[i].Tick();
				}
			}
		}

		public void PostTick()
		{
			// Removal waits until after the frame's ticks so list indices stay stable during Tick;
			// a task stopped in mNewTasks before it ever ran is dropped here too.
			mTasks.RemoveAll(IsTaskFinished);
			mNewTasks.RemoveAll(IsTaskFinished);
		}

		static bool IsTaskFinished(ITaskRun _task)
		{
			return _task.IsFinished;
		}

		/// <summary>
		/// 推进一个协程. 协程里 yield 出的 IEnumerator 或 new _WaitTask(IEnumerator) 当作子协程
		/// 同帧开始执行, 结束后同帧回到上一层.
		/// </summary>
		class SimpleTask : ITaskRun
		{
			Stack<IEnumerator> mRoutines = new Stack<IEnumerator>();
			//当前的等待: _Wait, _WaitTask(任务), 其余(含null)等一帧
			object mWait;
			bool mIsFinished;
			bool mIsStepping;
			object mUserData;
			//开始的那一帧不推进, 下一帧起执行
			int mStartFrame;

			public SimpleTask(IEnumerator _routine, object _userData)
			{
				if (_routine != null)
				{
					mRoutines.Push(_routine);
				}
				mUserData = _userData;
			}

			public float Progress
			{
				get { return mIsFinished ? 1f : 0f; }
			}

			public bool IsFinished
			{
				get { return mIsFinished; }
			}

			public object UserData
			{
				get { return mUserData; }
			}

			public void Start()
			{
				mStartFrame = Time.frameCount;
			}

			public void Tick()
			{
				if (mIsFinished || Time.frameCount == mStartFrame)
				{
					return;
				}
				_Wait tWait = mWait as _Wait;
				if (tWait != null && tWait.Waiting())
				{
					return;
				}
				_WaitTask tWaitTask = mWait as _WaitTask;
				if (tWaitTask != null && !tWaitTask.mTask.IsFinished)
				{
					return;
				}
				Step();
			}

			/// <summary>
			/// 执行到下一个等待点; 协程全部走完则结束.
			/// </summary>
			void Step()
			{
				mWait = null;
				mIsStepping = true;
				while (mRoutines.Count > 0)
				{
					IEnumerator tRoutine = mRoutines.Peek();
					bool tHasNext = false;
					try
					{
						tHasNext = tRoutine.MoveNext();
					}
					catch (Exception e)
					{
						// 同Unity的协程: 出错的任务记日志后结束, 不影响其他任务
						Debug.LogError("TaskManager: " + e);
						mIsFinished = true;
					}
					if (mIsFinished)
					{
						// 协程里停止了自己, 或出错
						break;
					}
					if (!tHasNext)
					{
						mRoutines.Pop();
						continue;
					}
					object tYield = tRoutine.Current;
					_WaitTask tWaitTask = tYield as _WaitTask;
					if (tWaitTask != null)
					{
						// A _WaitTask that wraps a routine runs it as a child on the stack in the
						// same frame; one that wraps a null or finished task is skipped without
						// waiting.
						if (tWaitTask.mRoutine != null)
						{
							mRoutines.Push(tWaitTask.mRoutine);
							continue;
						}
						if (tWaitTask.mTask == null || tWaitTask.mTask.IsFinished)
						{
							continue;
						}
					}
					else if (tYield is IEnumerator)
					{
						mRoutines.Push((IEnumerator)tYield);
						continue;
					}
					// Anything else, including _Wait, null and a _WaitTask on an unfinished task,
					// becomes the pending wait and ends this step.
					mWait = tYield;
					mIsStepping = false;
					return;
				}
				mIsStepping = false;
				Finish();
			}

			public void Finish()
			{
				mIsFinished = true;
				mWait = null;
				while (mRoutines.Count > 0)
				{
					// Disposing each popped enumerator runs the pending finally blocks of iterator
					// methods that were still suspended.
					IDisposable tDisposable = mRoutines.Pop() as IDisposable;
					if (tDisposable != null)
					{
						tDisposable.Dispose();
					}
				}
			}

			public void OnStop(object reason)
			{
				mIsFinished = true;
				// 正在执行的协程不能当场Dispose, 由Step在它返回后收尾
				if (!mIsStepping)
				{
					Finish();
				}
			}
		}
	}
}
