/*
 * Declares Ts with two string arrays, ser and cdn, and a notice string, all null until assigned;
 * CombineNet changes nothing.
 */
namespace com.rg.VeldeTor
{
	public class RDNetwork : com.rg.VeldeTor.RD
	{
		public RDNetwork()
		{
		}

		public override void CombineNet(com.rg.VeldeTor.DNet _data)
		{
			if (_data == null)
			{
				return;
			}
			return;
		}

		public class Ts
		{
			public string[] ser;

			public string[] cdn;

			public string notice;

			public Ts()
			{
			}
		}
	}
}
