/*
 * Empty DNet subtype; RDBuildItem.CombineNet casts its input to this type.
 */
namespace com.rg.VeldeTor
{
    public class DNetBBuild : DNet
    {
    }
}
