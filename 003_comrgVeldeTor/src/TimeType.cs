/*
 * Times of day numbered 0 to 2; DAY_TIME is the default.
 */
namespace com.rg.VeldeTor
{
	public enum TimeType
	{
		DAY_TIME = 0,
		AFTERNOON_TIME = 1,
		NIGHT_TIME = 2
	}
	
}
