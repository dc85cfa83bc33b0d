/*
 * Mirrors DNetMaze's t, a, b, o and k, though CombineNet copies none of them.
 */
namespace com.rg.VeldeTor
{
	public class RDMaze : com.rg.VeldeTor.RD
	{
		public int t;

		public int a;

		public string b;

		public string o;

		public string k;

		public RDMaze()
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
	}
}
