/*
 * Two spawn patterns for effects; Random, at zero, is the default.
 */
using UnityEngine;

namespace com.rg.VeldeTor
{
	public enum EffectSpawnType  {
		//随机出现
		Random = 0,
		//规律出现
		Regular = 1
	}
}
