namespace com.rg.VeldeTor
{
	/// <summary>
	/// 界面层级的特殊值
	/// </summary>
	public static class UI_ID
	{
		/// <summary>不指定层级, UtilUI.CreateCoverLayer 保留默认层级</summary>
		public const int None = -1;
	}
}
