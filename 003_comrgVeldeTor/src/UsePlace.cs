/*
 * Two use places, Teach at zero by default and Dorm at one.
 */
namespace com.rg.VeldeTor{
	public enum UsePlace
	{
		Teach = 0,
		Dorm = 1, 
	}
}
