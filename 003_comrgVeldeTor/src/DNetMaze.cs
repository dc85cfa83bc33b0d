/*
 * Holds integers t and a and five strings; RDMaze mirrors all of them but g and d.
 */
namespace com.rg.VeldeTor
{
	public class DNetMaze : com.rg.VeldeTor.DNet
	{
		public int t;

		public int a;

		public string b;

		public string o;

		public string k;

		public string g;

		public string d;

		public DNetMaze()
		{
		}
	}
}
