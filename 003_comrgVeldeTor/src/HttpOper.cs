namespace com.rg.VeldeTor
{
	/// <summary>
	/// 请求的动作码 (RgNetwork.SendHttp 的 actionCode), 回复处理按它决定刷新哪个界面
	/// </summary>
	public enum HttpOper
	{
		/// <summary>海报: 打开海报界面 (RgDataGet.SetAdData)</summary>
		Poster1 = 0,
		/// <summary>仓库扩充 (key=h8, RgDataGet.SetRefreshBagData)</summary>
		BagExtend = 0,
		/// <summary>单个出售 (key=a3, RgDataGet.SetBagItemsData)</summary>
		BagSell = 3,
		/// <summary>批量出售 (key=a3)</summary>
		BagLotSell = 4,
	}
}
