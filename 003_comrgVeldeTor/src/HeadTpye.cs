/*
 * Three head picture variants whose values match BattleHeadTpye's first three members.
 */
using UnityEngine;

namespace com.rg.VeldeTor
{
	public enum HeadTpye
	{
		Defult = 0,
		GirlQ = 1,
		Rare = 2,//满好感度
	}
}
