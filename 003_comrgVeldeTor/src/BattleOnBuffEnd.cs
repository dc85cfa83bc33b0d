namespace com.rg.VeldeTor
{
	/// <summary>
	/// Payload for Battle:OnBuffEnd, carrying the buff whose time has run out.
	/// </summary>
	public class BattleOnBuffEnd : EventArgs
	{
		public Buff mBuff;
	}
}
