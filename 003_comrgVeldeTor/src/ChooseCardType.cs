/*
 * Values are implicit from zero, so inserting a member renumbers every later one.
 */
namespace com.rg.VeldeTor
{
	public enum ChooseCardType
	{
		ACT_CARD_ONE,
		ACT_CARD_TWO,
		ACT_CARD_THREE,
		LOW_GACHA,
		HIGH_GACHA,
		GEM_SINGLE,
		GEM_TEN
	}
}
