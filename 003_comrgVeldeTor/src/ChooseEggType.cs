/*
 * Three egg slots with implicit values 0, 1 and 2 in order.
 */
namespace com.rg.VeldeTor{
	public enum ChooseEggType{
		First,Second,Third
	}
}
