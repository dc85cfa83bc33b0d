/*
 * Three build input modes numbered zero to two; Move is the default.
 */
using UnityEngine;

namespace com.rg.VeldeTor
{
	public enum BuildInputType
	{
		//构建的的可以移动
		Move = 0,
		// 构建用建的可以建造
		Listenner = 1,
		//特效监听
		EffectListenner = 2
	}
}
