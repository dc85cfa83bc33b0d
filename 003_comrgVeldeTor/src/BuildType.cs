/*
 * Marks a build as New (zero, the default) or Old (one).
 */
namespace com.rg.VeldeTor
{
	public enum BuildType{
		/// <summary>新建造</summary>
		New = 0,
		/// <summary>旧建造</summary>
		Old = 1,
	}

}
