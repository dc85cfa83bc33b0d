/*
 * Skill kinds; Heal is an alias of Revive, so both equal two.
 */
namespace com.rg.VeldeTor
{
	public enum SkillType
	{
		Damage=1,
		Revive=2,
		Heal=Revive//回复
	}
}
