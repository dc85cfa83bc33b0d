namespace com.rg.VeldeTor
{
	/// <summary>
	/// 建筑ID (Build.mId)
	/// </summary>
	public enum FarmBuilding
	{
		/// <summary>市场, 有它时仓库扩充界面显示"逛逛市场"</summary>
		BUILD_AUTO_MARKET = 300011,
	}
}
