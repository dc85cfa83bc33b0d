/*
 * Four battle head picture variants, with ATK at zero as the default value.
 */
using UnityEngine;

namespace com.rg.VeldeTor
{
	public enum BattleHeadTpye
	{
		ATK = 0,//攻击头像0
		GirlQ = 1,
		Rare = 2,//满好感度
		HP = 3,
	}
}
