using System;
using UnityEngine;

namespace com.rg.VeldeTor
{
	/// <summary>
	/// 半屏撞击(TalkMgr.ScreenHit)的时间, 挂在 VeldeTor 物件上, 场景里配置.
	/// 每个模式一组: 立绘冲出的时间和退回的时间(秒).
	/// </summary>
	public class HalfScreenHitTime : MonoBehaviour
	{
		[Serializable]
		public class Model
		{
			public float timeForward;
			public float timeBack;
		}

		// 场景没有配置时的默认: 快速冲出, 慢一点退回
		public Model[] models = new Model[] { new Model { timeForward = 0.1f, timeBack = 0.2f } };
	}
}
