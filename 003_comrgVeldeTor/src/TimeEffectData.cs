using System;
using UnityEngine;

namespace com.rg.VeldeTor
{
	/// <summary>
	/// 一个场景特效: 出现方式, 位置和特效名(EffectMgr.AddEffect 的 name).
	/// </summary>
	[Serializable]
	public class TimeEffectData
	{
		public EffectSpawnType mSpawnType = EffectSpawnType.Regular;
		public Vector3 mSpawnPoint;
		public string mEffectPrefab;
	}
}
