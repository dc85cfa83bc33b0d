/*
 * Three meat kinds with implicit values 0 to 2.
 */
namespace com.rg.VeldeTor
{
	public enum MeatType{
		bear,beef,pig
	}
}
