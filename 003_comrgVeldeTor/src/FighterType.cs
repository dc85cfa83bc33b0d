/*
 * Two sides: Fighter and My are aliases of MagicGirl at zero, and Enemy is one.
 */
namespace com.rg.VeldeTor
{
	public enum FighterType
	{
		MagicGirl=0,
		Enemy=1,
		Fighter=MagicGirl,//我方
		My=MagicGirl
	}
}
