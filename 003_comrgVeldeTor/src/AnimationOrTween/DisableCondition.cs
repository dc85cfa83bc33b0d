/*
 * Disables after forward (1) or reverse (-1), matching Direction's signs; zero never disables.
 */
namespace AnimationOrTween
{
	public enum DisableCondition
	{
		DoNotDisable = 0,
		DisableAfterForward = 1,
		DisableAfterReverse = -1,
	}
}
