namespace com.rg.VeldeTor{
	/// <summary>
	/// Explicit contiguous values 0 to 8; only the first five carry documentation comments.
	/// </summary>
	public enum NumType{
		/// <summary>
		/// 天数
		/// </summary>
		PerNum = 0,
		/// <summary>
		/// 等级
		/// </summary>
		LvNum = 1,
		/// <summary>
		/// 金币
		/// </summary>
		GoldNum = 2,
		/// <summary>
		/// 血量
		/// </summary>
		RedNum = 3,
		/// <summary>
		/// 战力
		/// </summary>
		PowNum = 4,
		MonsterPowerNum = 5,
		AtkNum = 6,
		HpNum = 7,
		mapNum = 8
			
	}
}
