/*
 * Declares no fields beyond those of DNet; RDNews.CombineNet requires its argument to be this
 * type.
 */
namespace com.rg.VeldeTor
{
	public class DNetNews : com.rg.VeldeTor.DNet
	{
		public DNetNews()
		{
		}
	}
}
