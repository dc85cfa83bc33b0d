using System.Collections.Generic;
using UnityEngine;

namespace com.rg.VeldeTor
{
	/// <summary>
	/// 天气和转盘的配置, 挂在 VeldeTor 物件上, 场景里配置.
	/// mTimeEffects 按 mTime 从早到晚排列, 6点到18点之间按时段取, 其余时间用最后一个(夜晚);
	/// mTimeCurve 是 6点(0) 到 18点(1) 的光照曲线; mRoundPanCurve 是转盘转动的曲线.
	/// </summary>
	public class TimeEffectConfig : MonoBehaviour
	{
		// 场景没有配置时的默认: 上午, 下午, 夜晚三个时段, 没有特效
		public List<TimeEffect> mTimeEffects = new List<TimeEffect>
		{
			new TimeEffect { mTime = 6 },
			new TimeEffect { mTime = 12 },
			new TimeEffect { mTime = 18 },
		};

		public AnimationCurve mTimeCurve = AnimationCurve.Linear(0f, 0f, 1f, 1f);

		// 先快后慢地停下
		public AnimationCurve mRoundPanCurve = new AnimationCurve(new Keyframe(0f, 0f, 0f, 2f), new Keyframe(1f, 1f, 0f, 0f));
	}
}
