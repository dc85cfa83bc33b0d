/*
 * Builds a tutorial lesson that collects from the building whose data id is 300001. Init stores
 * the first match from UMain.mr.newBoard.mDicHadBuild in SS. It queues a step that closes
 * newBoard's new-item container only when that container exists, has a tf and is active. It then
 * queues the collect step bound to SS through IsGet and calls RunLesson.
 */
using UnityEngine;
using System.Collections.Generic;

namespace com.rg.VeldeTor
{
    public class MLesson_GetSS : Lesson
    {
        /// <summary>
        /// SS stays null if newBoard is null or holds no building with id 300001. GetSSMoney then
        /// skips collection.
        /// </summary>
        Build SS;
        public MLesson_GetSS(int id, bool hasNext)
        {
            mid = id;
            mHasNext = hasNext;
        }
        public override void Init()
        {
            base.Init();
            if (UMain.mr.newBoard != null)
            {
                foreach (KeyValuePair<int, Build> kv in UMain.mr.newBoard.mDicHadBuild)
                {
                    if (kv.Value.mData.id == 300001)
                    {
                        SS = kv.Value;
                        break;
                    }
                }
            }
            // newBoard is checked for null here, as in the search above.
            if (UMain.mr.newBoard != null && UMain.mr.newBoard.tNewItemCont != null && UMain.mr.newBoard.tNewItemCont.tf != null && UMain.mr.newBoard.tNewItemCont.active)
            {
                Vector2 n = new Vector2(0f, 0f);
                Step s = new Step(n, 10000, 10000, new MDele.MCallback(CloseNew), -1, -1);
                mSteps.Add(s);
            }
            Step s2;
            Vector2 n2 = new Vector2(0f, 0f);
			s2 = new Step(n2, 1000, 1000, new MDele.MCallback(GetSSMoney), 1824, -1);
            s2.IsGet(SS);
            mSteps.Add(s2);
            RunLesson();
        }
        public void CloseNew()
        {
            // This runs only from the step that Init adds when the new-item container is active.
            UMain.mr.newBoard.CloseNewItem();
        }
        public void GetSSMoney()
        {
            if (SS != null)
            {
                if (SS.mCanCollect)
                {
                    SS.GetBuildMoney();
                }
            }
        }
        public override void RunLesson()
        {
            base.RunLesson();

        }

        public override void Tick()
        {
            base.Tick();

        }

    }
}
