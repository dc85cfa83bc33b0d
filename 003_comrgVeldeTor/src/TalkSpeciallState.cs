/*
 * Internal talk special states numbered 0 to 3 in order.
 */
namespace com.rg.VeldeTor
{
	enum TalkSpeciallState
	{
		Feel = 0,
		FeelIcon = 1,
		Action = 2,
		Effect = 3,
	}
}
