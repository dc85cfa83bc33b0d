namespace com.rg.VeldeTor
{
	/// <summary>
	/// 扩充哪个仓库 (key=h8 的 a), 与 DNetBag 的 n1/u1 (资源) 和 n2/u2 (道具) 同号
	/// </summary>
	public enum ActionExpend
	{
		Res = 1,
		Item = 2,
	}
}
