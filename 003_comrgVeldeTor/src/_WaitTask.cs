using System.Collections;

namespace com.rg.VeldeTor
{
	/// <summary>
	/// 任务里 yield return new _WaitTask(...): 等一个 RunSimpleTask 开出的任务结束(或被停止),
	/// 或把一个协程当子协程同帧执行完再继续.
	/// </summary>
	public class _WaitTask
	{
		public ITask mTask;
		public IEnumerator mRoutine;

		public _WaitTask(ITask _task)
		{
			mTask = _task;
		}

		public _WaitTask(IEnumerator _routine)
		{
			mRoutine = _routine;
		}
	}
}
