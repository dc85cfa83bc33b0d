/*
 * Switches an actor's model between the idle animation (index 0) and the walk animation (index 1)
 * from its config lists. Each switch removes the old model and builds the other one through
 * Actor.AddNpcModel, which resets the alpha and depth. It holds only the current state, so repeat
 * calls for the same state do nothing.
 */
using System;

namespace com.rg.VeldeTor
{

    public class AnimController
    {
        private Actor m_Actor;
        /// <summary>
        /// Starts at Idle whatever model AddNpc built, so the first SetWalk always rebuilds the
        /// model.
        /// </summary>
        private AnimState m_AnimState;

        public enum AnimState
        {
            Idle,
            Walk,
        }
        public AnimController(Actor actor)
        {
            m_Actor = actor;
        }

        public AnimState MyAnimState
        {
            get { return m_AnimState; }
            set { m_AnimState = value; }
        }

        public void SetWalk(int walk)
        {
            if (m_AnimState == AnimState.Walk)
            {
                return;
            }

            if (m_Actor.m_Model != null)
            {
                m_Actor.m_Model.RemoveEffect(true);
            }

            // Both NPC and seller data are checked. If both are set, the seller model is built
            // last and becomes m_Model.
            if (m_Actor.mNpcData != null)
            {
                m_Actor.AddNpcModel(m_Actor.mNpcData.animgroup.Split(',')[1],
                    UtilG.ConvertToInt32(m_Actor.mNpcData.frame.Split(',')[1]));
            }

            if (m_Actor.mEvtNpcData != null)
            {
                m_Actor.AddNpcModel(m_Actor.mEvtNpcData.animgroup.Split(',')[1],
                    UtilG.ConvertToInt32(m_Actor.mEvtNpcData.frame.Split(',')[1]));
            }

            m_AnimState = AnimState.Walk;
        }

        public void SetIdle(int idle)
        {
            if (m_AnimState == AnimState.Idle)
            {
                return;
            }

            if (m_Actor.m_Model != null)
            {
                m_Actor.m_Model.RemoveEffect(true);
            }

            if (m_Actor.mNpcData != null)
            {
                m_Actor.AddNpcModel(m_Actor.mNpcData.animgroup.Split(',')[0],
                    UtilG.ConvertToInt32(m_Actor.mNpcData.frame.Split(',')[0]));
            }

            if (m_Actor.mEvtNpcData != null)
            {
                m_Actor.AddNpcModel(m_Actor.mEvtNpcData.animgroup.Split(',')[0],
                    UtilG.ConvertToInt32(m_Actor.mEvtNpcData.frame.Split(',')[0]));
            }

            m_AnimState = AnimState.Idle;
        }

        public void SetAttack(int attack, bool isSkill = false)
        {
           
        }

        public void SetWin(int win)
        {
           
        }
        
        public void SetDie(int die)
        {
          
        }
    }
}
