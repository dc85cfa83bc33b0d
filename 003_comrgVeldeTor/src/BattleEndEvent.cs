namespace com.rg.VeldeTor
{
	/// <summary>
	/// Payload for Battle:End, carrying the battle result (true is a win).
	/// </summary>
	public class BattleEndEvent : EventArgs
	{
		public bool mResult;
	}
}
