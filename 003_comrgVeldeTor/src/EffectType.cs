/*
 * Eight effect kinds numbered 0 to 7 in declared order.
 */
using UnityEngine;

namespace com.rg.VeldeTor
{
	public enum EffectType
	{
		InputClickEffect = 0,
		SceneEffect = 1,
		CrbEffect = 2,
		FrameEffect = 3,
		FeiTan = 4,
		BuildFrame = 5,
		BuildSceneEffect = 6,
		EyeFrame = 7
	}
}
