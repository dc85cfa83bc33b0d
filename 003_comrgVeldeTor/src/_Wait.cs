using UnityEngine;

namespace com.rg.VeldeTor
{
	/// <summary>
	/// 任务里 yield return new _Wait(秒): 按帧时间(Time.deltaTime)等待这么多秒再继续.
	/// _Wait(Time.deltaTime) 即等一帧.
	/// </summary>
	public class _Wait
	{
		float mTime;

		public _Wait(float _time)
		{
			mTime = _time;
		}

		/// <summary>
		/// 每帧调用一次, 扣除本帧时间; 还需等待时返回true.
		/// </summary>
		public bool Waiting()
		{
			mTime -= Time.deltaTime;
			return mTime > 0f;
		}
	}
}
