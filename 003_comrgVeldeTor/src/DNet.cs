/*
 * Empty abstract base type that RD.CombineNet and RD.Create take as input.
 */
namespace com.rg.VeldeTor
{
    public abstract class DNet
    {
		protected DNet()
		{
		}
    }
}
