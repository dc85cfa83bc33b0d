/*
 * Actor states from Stand to Die; Idle is an alias of Stand, so both compare equal as zero.
 */
using UnityEngine;

namespace com.rg.VeldeTor
{
		public enum ActorStatus
		{
				Stand = 0,
				Walk = 1,
				Run = 2,
				/** 去敌人 */
				GoEnemy = 3,
				/** 战斗等待 */
				WaitFight = 4,
				/** 战斗 */
				Fight = 5,
				Die = 6,
				/** 待机, 与Stand相同(默认状态显示待机动画) */
				Idle = Stand
		}
}
