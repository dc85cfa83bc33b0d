/*
 * Unity component exposing arrays of idle, walk, attack, die and win animation clips.
 */
namespace com.rg.VeldeTor
{
	using UnityEngine;

	public class ActorConfig : MonoBehaviour
	{
		public AnimationClip [] m_idle;
		public AnimationClip [] m_walk;
		public AnimationClip [] m_attack;
		public AnimationClip [] m_die;
		public AnimationClip [] m_win;
	}
}
