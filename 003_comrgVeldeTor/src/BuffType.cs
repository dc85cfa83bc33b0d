using UnityEngine;

namespace com.rg.VeldeTor
{
	/// <summary>
	/// Values run 1 to 8; zero is no buff type.
	/// </summary>
	public enum BuffType
	{
		DotDamage = 1,//Dot伤害
		Stun = 2,//眩晕
		Decrease = 3,//属性减益
		Shield = 4,//护盾
		Dedication = 5,//献祭
		Fighting = 6,//战意
		SpeedUp = 7,//加速
		Inspire = 8,//鼓舞
		Speed = SpeedUp//加速(表中7)
	}
}
