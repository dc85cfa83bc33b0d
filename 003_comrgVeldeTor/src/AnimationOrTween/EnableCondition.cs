/*
 * Chooses between enabling then playing (1) and doing nothing (0, the default).
 */
namespace AnimationOrTween
{
	public enum EnableCondition
	{
		DoNothing = 0,
		EnableThenPlay = 1,
	}
}
