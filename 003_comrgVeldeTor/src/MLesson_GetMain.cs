/*
 * Builds a tutorial lesson that collects from the building whose data id is 100001. Init searches
 * UMain.mr.newBoard.mDicHadBuild for the first match and keeps it in MainBuild. When uUnlockTip is
 * present, it queues a step that removes that tip first. The collect step is then tied to
 * MainBuild through IsGet, and RunLesson starts the lesson.
 */
using UnityEngine;
using System.Collections.Generic;

namespace com.rg.VeldeTor
{
    public class MLesson_GetMain : Lesson
    {

        /// <summary>
        /// MainBuild stays null when newBoard is null or no building has id 100001. GetMain then
        /// does nothing.
        /// </summary>
        Build MainBuild;

        public MLesson_GetMain(int id, bool hasNext)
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
                    if (kv.Value.mData.id == 100001)
                    {
                        MainBuild = kv.Value;
                        break;
                    }
                }
            }
            if (UMain.mr.uUnlockTip != null)
            {
                Vector2 n = new Vector2(0f, -260f);
                Step s = new Step(n, 200, 80, new MDele.MCallback(CloseUnlock), -1, -1);
                mSteps.Add(s);
            }
            Step s2;
            Vector2 n2 = new Vector2(0f, 0f);
			s2 = new Step(n2, 1000, 1000, new MDele.MCallback(GetMain), -1, -1);
            s2.IsGet(MainBuild);
            mSteps.Add(s2);
            RunLesson();
        }
        public void CloseUnlock()
        {
            UMain.mr.RemoveUnlockTip();
        }
        public void GetMain()
        {
            // Both checks let the step complete quietly when no building was found or nothing can
            // be collected yet.
            if (MainBuild != null)
            {
                if (MainBuild.mCanCollect)
                {
                    MainBuild.GetBuildMoney();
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
