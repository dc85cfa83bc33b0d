using System;
using UnityEngine;

namespace com.rg.VeldeTor
{
    /// <summary>
    /// Drives an actor on the board every frame. A walking actor moves one grid of its road path
    /// per GRID_TIME seconds, from the last point (where it starts) toward index 0 and back. At
    /// either end it fades out and stands for STAY_TIME, as if going into the building, then fades
    /// in and walks back; a Once actor stops at the first end it reaches. An enemy clicked into
    /// WaitFight stands until mEneyWaitTime runs out, then walks on.
    /// </summary>
    public class AIController
    {
        private const float GRID_TIME = 1f;
        private const float STAY_TIME = 2f;

        private Actor m_Actor;
        /// <summary>
        /// Index of mNowGrid in the actor's road path.
        /// </summary>
        private int m_PathIndex;
        /// <summary>
        /// -1 walks toward index 0, 1 walks back toward the last point.
        /// </summary>
        private int m_Dir = -1;
        private float m_MoveTime;
        private float m_StayTime;
        private bool m_IsStarted;

        public AIController(Actor actor)
        {
            m_Actor = actor;
            m_PathIndex = Math.Max(0, actor.mRoadPath.IndexOf(actor.mNowGrid));
        }

        public void Tick()
        {
            if (m_Actor == null || m_Actor.mNpcCont == null || UMain.mr.newBoard == null)
            {
                return;
            }
            if (!m_IsStarted)
            {
                Start();
            }
            switch (m_Actor.mActorStatus)
            {
                case ActorStatus.Walk:
                    Walk();
                    break;
                case ActorStatus.WaitFight:
                    m_Actor.mEneyWaitTime -= Time.deltaTime;
                    if (m_Actor.mEneyWaitTime <= 0)
                    {
                        m_Actor.mActorStatus = ActorStatus.Walk;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// AddNpc built the model for the starting status, so the animation state is matched to it
        /// once, and the actor fades in.
        /// </summary>
        private void Start()
        {
            m_IsStarted = true;
            if (m_Actor.mActorStatus == ActorStatus.Walk && m_Actor.AnimController != null)
            {
                m_Actor.AnimController.MyAnimState = AnimController.AnimState.Walk;
            }
            m_Actor.SetAlpha(1);
        }

        private void Walk()
        {
            if (m_StayTime > 0)
            {
                m_StayTime -= Time.deltaTime;
                if (m_StayTime > 0)
                {
                    return;
                }
                // The walk model is built first so it is the one that fades in.
                m_Actor.AnimController.SetWalk(0);
                m_Actor.SetAlpha(1);
            }
            int tNextIndex = m_PathIndex + m_Dir;
            if (tNextIndex < 0 || tNextIndex >= m_Actor.mRoadPath.Count)
            {
                Arrive();
                return;
            }
            Vector2 tNext = m_Actor.mRoadPath[tNextIndex];
            GameObject tFrom, tTo;
            if (!UMain.mr.newBoard.mDicGridsOffset.TryGetValue(m_Actor.mNowGrid, out tFrom) ||
                !UMain.mr.newBoard.mDicGridsOffset.TryGetValue(tNext, out tTo))
            {
                return;
            }
            Vector3 tFromPos = tFrom.transform.localPosition;
            Vector3 tToPos = tTo.transform.localPosition;
            // Facing follows the screen direction: moving right shows positive x scale.
            if (tToPos.x != tFromPos.x)
            {
                m_Actor.SetRotate(tToPos.x > tFromPos.x);
            }
            m_MoveTime += Time.deltaTime;
            float t = Mathf.Clamp01(m_MoveTime / GRID_TIME);
            Vector3 tPos = Vector3.Lerp(tFromPos, tToPos, t);
            // The same +30 offset that AddNpc places the container with.
            m_Actor.mNpcCont.tf.localPosition = new Vector3(tPos.x + 30, tPos.y + 30, 0);
            if (t < 1f)
            {
                return;
            }
            m_MoveTime = 0;
            m_PathIndex = tNextIndex;
            m_Actor.mNowGrid = tNext;
            if (m_Actor.m_Model != null)
            {
                m_Actor.SetRendererQueue(tNext.x, tNext.y);
            }
            if (m_Actor.mNpcType == ActorType.Enemy)
            {
                m_Actor.EnemyGrid();
            }
        }

        /// <summary>
        /// At an end of the path: a Once actor stops there, the others stay a moment and turn back.
        /// </summary>
        private void Arrive()
        {
            m_Actor.AnimController.SetIdle(0);
            if (m_Actor.mNpcMove == ActorMoveType.Once || m_Actor.mRoadPath.Count <= 1)
            {
                m_Actor.mActorStatus = ActorStatus.Idle;
                return;
            }
            m_Actor.SetAlpha(0);
            m_StayTime = STAY_TIME;
            m_Dir = -m_Dir;
        }

        public void Dispose()
        {
            m_Actor = null;
        }
    }
}
