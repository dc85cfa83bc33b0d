using System;
using System.Collections.Generic;

namespace com.rg.VeldeTor
{
	/// <summary>
	/// 一个时段的天气: 从 mTime 点开始, 到下一个时段为止, 显示 mEffectData 里的特效.
	/// </summary>
	[Serializable]
	public class TimeEffect
	{
		public int mTime;
		public List<TimeEffectData> mEffectData = new List<TimeEffectData>();
	}
}
