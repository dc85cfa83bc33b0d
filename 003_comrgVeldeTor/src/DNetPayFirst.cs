/*
 * Holds an integer f and three strings: r, t and c.
 */
namespace com.rg.VeldeTor
{
	public class DNetPayFirst : com.rg.VeldeTor.DNet
	{
		public int f;

		public string r;

		public string t;

		public string c;

		public DNetPayFirst()
		{
		}
	}
}
