/*
 * Event payload naming a skill type, attacker, target and damage amount.
 */
namespace com.rg.VeldeTor
{
	using System;

	public class BattleOnDamageEvent : EventArgs
	{
		public SkillType mSkillType;
		public Fighter mAttacker;
		public Fighter mTarget;
		public int mDamage;
	}
}
