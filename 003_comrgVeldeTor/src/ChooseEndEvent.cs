namespace com.rg.VeldeTor
{
	/// <summary>
	/// Payload for Choose:End, carrying the choice's getbattle value (1 starts the battle).
	/// </summary>
	public class ChooseEndEvent : EventArgs
	{
		public int mChoose;
	}
}
