/*
 * Seven menu button uses numbered 0 to 6 in order.
 */
namespace com.rg.VeldeTor
{
	public enum MenuBtnUse
	{
		Build = 0,
		Move = 1,
		Friend = 2,
		Make = 3,
		Bag = 4,
		Choose = 5,
		Dorm = 6,
	}
}
